/*
 * Sets up a tree-view tab for point side faces. The constructor passes the add and remove actions
 * and their can-add and can-remove checks to the base class, then sets the tab's tag and image.
 */
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using TorriNix.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
	public class PointSideFacesTab : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);
		public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
		{
			TAG = "PointSideFacesTab";
			// Builds a pack URI into this assembly's resource images. LocalizedFileNameProvider
			// resolves the file name, so the picture can change with the language.
			TabInnerImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png")}";
		}
	}
}
