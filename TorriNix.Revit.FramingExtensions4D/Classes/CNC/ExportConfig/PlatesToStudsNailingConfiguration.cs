/*
 * Nailing settings for joining plates to studs: all axis nailing values inherited from
 * NailingSettingsXAxis, plus a MembersFilter held as StudsFilter.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.WorkShop;
using TorriNix.Revit.UnitUtilities;
using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	public class PlatesToStudsNailingConfiguration : NailingSettingsXAxis
	{

		// Studs Filter
		
		private MembersFilter _studsFilter = new MembersFilter();
		public MembersFilter StudsFilter
		{
			get
			{
				// A null filter is replaced with a new empty one on read, so callers can use it
				// without a null check.
				if (_studsFilter == null)
				{
					_studsFilter = new MembersFilter();
				}

				return _studsFilter;
			}

			set
			{
				_studsFilter = value;
			}
		}
	}
}
