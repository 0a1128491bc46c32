/*
 * Holds nailing settings laid out along an axis for CNC export: an on/off flag, an XAxisSettings
 * layout, a nailing device index and a nail length, each raising change notification when set.
 * PlatesToStudsNailingConfiguration inherits all of these. RotatedPlatesNailingConfiguration
 * reuses CreateDefaultLayout.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.WorkShop;
using TorriNix.Revit.UnitUtilities;
using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	public class NailingSettingsXAxis : BindableBase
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


		#region Layout Settings

		private XAxisSettings _layoutSettings = NailingSettingsXAxis.CreateDefaultLayout();
		public XAxisSettings LayoutSettings
		{
			get
			{
				// A null layout, for example after a caller assigns null, is replaced with the
				// default on the next read, so readers never get null. This replacement raises no
				// change notification.
				if (_layoutSettings == null)
				{
					_layoutSettings = CreateDefaultLayout();
				}
				return _layoutSettings;
			}
			set
			{
				_layoutSettings = value;
				base.OnPropertyChanged(nameof(LayoutSettings));
			}
		}

		#endregion

		/// <summary>
		/// New instances start with device index 12, the same default as NailingSettingInline.
		/// </summary>
		private int _nailingDeviceIndex = 12;

		public int NailingDeviceIndex
		{
			get { return _nailingDeviceIndex; }
			set
			{
				_nailingDeviceIndex = value;
				OnPropertyChanged(nameof(NailingDeviceIndex));
			}
		}

		/// <summary>
		/// The default nail length is 100 passed through DUT_MILLIMETERS_ToApi, the same conversion
		/// the default layout uses for its 10.
		/// </summary>
		private double _nailLength = UnitsToApiConversionExtensionMethods.DUT_MILLIMETERS_ToApi(100d);

		public double NailLength
		{
			get { return _nailLength; }
			set { _nailLength = value; OnPropertyChanged(nameof(NailLength)); }
		}


		#region Utils

		/// <summary>
		/// Creates the default layout.
		/// </summary>
		public static XAxisSettings CreateDefaultLayout()
		{
			// 10 mm; the default places 2 nails from the center.
			return new XAxisSettings()
			{
				FixedNumber = UnitsToApiConversionExtensionMethods.DUT_MILLIMETERS_ToApi(10d),
				FixedMaximalDistance = UnitsToApiConversionExtensionMethods.DUT_MILLIMETERS_ToApi(10d),
				FixedNumberInteger = 2,
				LayoutDirection = LayoutDirection.Center,
				LayoutRule = LayoutRule.fixednumberAndfixeddistance
			};
		}

		#endregion
	}
}
