/*
 * Nailing settings for rotated plates: an on/off flag, an axis layout and a device index, each
 * raising change notification. It matches NailingSettingsXAxis in shape but has a default device
 * index of 20. It gets its default layout from that class, so both start with the same layout.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.WorkShop;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.View;
using TorriNix.Wpf.Extensions.Base;
using Autodesk.Revit.DB;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	public class RotatedPlatesNailingConfiguration : BindableBase
	{
		private bool _perform;
		public bool Perform
		{
			get { return _perform; }
			set
			{
				_perform = value;
				OnPropertyChanged(nameof(Perform));
			}
		}

		private XAxisSettings _layoutSettings = CreateDefaultLayout();
		public XAxisSettings LayoutSettings
		{
			// Returns the stored value as it is, including null if null was assigned.
			get { return _layoutSettings; }
			set
			{
				_layoutSettings = value;
				OnPropertyChanged(nameof(LayoutSettings));
			}
		}

		private int _nailingDeviceIndex = 20;

		public int NailingDeviceIndex
		{
			get { return _nailingDeviceIndex; }
			set
			{
				_nailingDeviceIndex = value;
				OnPropertyChanged(nameof(NailingDeviceIndex));
			}
		}

		#region Utils

		/// <summary>
		/// Creates the default layout, the same as NailingSettingsXAxis's.
		/// </summary>
		public static XAxisSettings CreateDefaultLayout()
		{
			// Builds a new XAxisSettings on each call, so the two classes never share one layout
			// object.
			return NailingSettingsXAxis.CreateDefaultLayout();
		}

		#endregion
	}
}
