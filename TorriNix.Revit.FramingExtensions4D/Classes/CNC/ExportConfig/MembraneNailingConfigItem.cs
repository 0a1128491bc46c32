/*
 * Describes one membrane nailing pass for CNC export: its offset type, whether it runs, the edge
 * offset, the spacing and the nailing device index. The parameterless constructor lets
 * XmlSerializer rebuild items, and the other constructor sets every stored value at once.
 * MembraneNailingOffsetTypePosition passes the offset type through the GetPossition extension to
 * get a short position label for display, and XML serialization skips it.
 */
using TorriNix.BimWordConstants;
using TorriNix.BimWordConstants.Definitions;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using TorriNix.Wpf.Extensions.Base;
using System.Xml.Serialization;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class MembraneNailingConfigItem
    {
        private MembraneNailingOffsetType _nailingOffsetType;

        public MembraneNailingOffsetType NailingOffsetType
        {
            get { return _nailingOffsetType; }
            set { _nailingOffsetType = value; }
        }

        public bool Perform { get; set; }

        public double OffsetFromEdge { get; set; }

        public double NailingSpacing { get; set; }

        public int NailingDeviceIndex { get; set; }
		

		/**********************************/
		#region Utils

		[XmlIgnore]
		public string MembraneNailingOffsetTypeCaption
		{
			get
			{
				return "";
			}
		}

		[XmlIgnore]
		public string MembraneNailingOffsetTypePosition
		{
			get
			{
				return NailingOffsetType.GetPossition();
			}
		}

		#endregion


		/**********************************/

		#region Constructors

		public MembraneNailingConfigItem() 
		{ }

		public MembraneNailingConfigItem(MembraneNailingOffsetType nailingOffsetType, bool perform, double offsetFromEdge, double nailingSpacing,int nailingDeviceIndex)
		{
			this._nailingOffsetType = nailingOffsetType;
			this.Perform = perform;
			this.OffsetFromEdge = offsetFromEdge;
			this.NailingSpacing = nailingSpacing;
			this.NailingDeviceIndex = nailingDeviceIndex;
		}

		#endregion
	}


	public static class MembraneNailingOffsetTypeUtils
	{
		public static string GetPossition(this MembraneNailingOffsetType offsetType)
		{
			// Only FromTopEdge_Nr1 and VerticalEdge_Nr2 have labels, "1" and "2". Any other value,
			// including an undefined number cast to the enum, yields "-".
			switch (offsetType)
			{
				case MembraneNailingOffsetType.FromTopEdge_Nr1:
					return "1";
				case MembraneNailingOffsetType.VerticalEdge_Nr2:
					return "2";
				default:
					return "-";
			}
		}
	}
}
