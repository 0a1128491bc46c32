/*
 * Sets up a tree-view tab for point end faces. The base class receives the add and remove actions
 * and their enabling checks, and the constructor then gives the tab its tag and image.
 */
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using TorriNix.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
	public class PointEndFacesTab : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);
		public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
		{
			TAG = "PointEndFacesTab";
			// Builds a pack URI into this assembly's resource images. The file name first goes
			// through LocalizedFileNameProvider, so the image shown can differ by language.
			TabInnerImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png")}";
		}
	}
}
