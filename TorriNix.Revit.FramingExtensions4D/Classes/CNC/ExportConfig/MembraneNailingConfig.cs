/*
 * Keeps the membrane nailing rows and builds a default pair: the top edge row is on, the vertical
 * edge row is off, and both use device 10.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using TorriNix.Revit.UnitUtilities;
using TorriNix.Wpf.Extensions.Base;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Membrane nailing settings, one item for each edge position.
    /// </summary>
    public class MembraneNailingConfig : UiGroupCaption
	{
		/// <summary>
		/// Starts as an empty list, so a new instance holds no rows until some are added.
		/// </summary>
		private List<MembraneNailingConfigItem> _configItems = new List<MembraneNailingConfigItem>();

		public List<MembraneNailingConfigItem> ConfigItems
		{
			get { return _configItems; }
			set { _configItems = value; }
		}

		#region Init

		public static MembraneNailingConfig InitNew()
		{
			// 25 mm in Revit internal feet. The spacing is twice that, 50 mm.
			double minOffset = UnitsToApiConversionExtensionMethods.DUT_MILLIMETERS_ToApi(25d);
			double spacing = 2 * minOffset;
			// The collection initializer calls Add on the existing list through the getter, so the
			// setter is not used.
			return new MembraneNailingConfig()
			{
				ConfigItems =
				{
					new MembraneNailingConfigItem(MembraneNailingOffsetType.FromTopEdge_Nr1, true, minOffset, spacing, 10),
					new MembraneNailingConfigItem(MembraneNailingOffsetType.VerticalEdge_Nr2, false, minOffset, spacing, 10)
			    }
			};
		}

		#endregion
	}
}
