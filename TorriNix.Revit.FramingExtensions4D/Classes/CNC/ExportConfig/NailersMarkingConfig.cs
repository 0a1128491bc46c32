/*
 * Groups the nailer marking settings as a list with one NailersMarkingConfigItem per marking
 * layer.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using TorriNix.Wpf.Extensions.Base;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class NailersMarkingConfig : UiGroupCaption
	{
		private List<NailersMarkingConfigItem> _configItems = new List<NailersMarkingConfigItem>();

		public List<NailersMarkingConfigItem> ConfigItems
		{
			get { return _configItems; }
			set { _configItems = value; }
		}

		#region Init

		public static NailersMarkingConfig InitNew()
		{
			// The collection initializer adds to the list the field already created. It gives one
			// enabled item per layer, vertical first, each with control code 1121 and tilt 0;
			// MarkingSide keeps its enum default.
			return new NailersMarkingConfig()
			{
				ConfigItems =
				{
					new NailersMarkingConfigItem(MarkingLayerType.VerticalNailers_Nr1, true, 1121, 0),
					new NailersMarkingConfigItem(MarkingLayerType.HorizontalNailers_Nr2, true, 1121, 0),
				}
			};
		}

		#endregion
	}
}
