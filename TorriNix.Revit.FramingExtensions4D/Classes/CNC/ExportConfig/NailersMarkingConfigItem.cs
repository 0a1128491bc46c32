/*
 * Describes how one nailer layer is marked for CNC export: its layer type, marking side, on/off
 * flag, control code and tilt angle. Display properties that XML serialization skips turn the
 * layer type into a localized caption, a position label and the list of sides a user may pick.
 * MarkingLayerTypeUtils holds the two switch mappings those properties call.
 */
using TorriNix.BimWordConstants;
using TorriNix.BimWordConstants.Definitions;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using TorriNix.Wpf.Extensions.Base;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class NailersMarkingConfigItem
    {
        private MarkingLayerType _layerType;

        public MarkingLayerType LayerType
        {
            get { return _layerType; }
            set { _layerType = value; }
        }

		private NailerMarkingSide _markingSide;

		public NailerMarkingSide MarkingSide
		{
			get { return _markingSide; }
			set { _markingSide = value; }
		}

		public bool Perform { get; set; }

        public int ControlCode { get; set; }

		public double TiltAngle { get; set; } = 0;


		/**********************************/
		#region Utils

		[XmlIgnore]
		public string MarkingLayerTypeCaption
		{
			get
			{
				return MarkingLayerTypeUtils.GetCaption(this.LayerType);
			}
		}

		[XmlIgnore]
		public string MarkingLayerTypePosition
		{
			get
			{
				return MarkingLayerTypeUtils.GetPossition(this.LayerType);
			}
		}

		[XmlIgnore]
		public List<NailerMarkingSide> AvailableMarkingSides
		{
			get
			{
				// Both is always first. A vertical layer adds Left and Right, and every other
				// layer type adds Bottom and Top, so HorizontalNailers_Nr2 gives Both, Bottom,
				// Top. A new list is built on each read.
				var items = new List<NailerMarkingSide> { NailerMarkingSide.Both };
				if (LayerType == MarkingLayerType.VerticalNailers_Nr1)
				{
					items.Add(NailerMarkingSide.Left);
					items.Add(NailerMarkingSide.Right);
				}
				else
				{
					items.Add(NailerMarkingSide.Bottom);
					items.Add(NailerMarkingSide.Top);
				}
				return items;
			}
		}

		#endregion


		/**********************************/

		#region Constructors

		public NailersMarkingConfigItem() 
		{ }

		/// <summary>
		/// MarkingSide is not set here.
		/// </summary>
		public NailersMarkingConfigItem(MarkingLayerType layerType, bool perform, int controlCode, double tiltAngle)
		{
			this._layerType = layerType;
			this.Perform = perform;
			this.ControlCode = controlCode;
			this.TiltAngle = tiltAngle;
		}

		#endregion
	}


	public static class MarkingLayerTypeUtils
	{
		public static string GetCaption(this MarkingLayerType layerType)
		{
			switch (layerType)
			{
				case MarkingLayerType.VerticalNailers_Nr1:
					return FramingLocalizationUtils.GetString("globalCaptionCncVerticalNailers_Nr1", "Vertical Nailers");

				case MarkingLayerType.HorizontalNailers_Nr2:
					return FramingLocalizationUtils.GetString("globalCaptionCncHorizontalNailers_Nr2", "Horizontal Nailers");
				// A layer type with no case gets this fixed placeholder instead of a looked-up
				// caption.
				default:
					return "--No Translation--";
			}
		}

		public static string GetPossition(this MarkingLayerType layerType)
		{
			switch (layerType)
			{
				// The two known layer types map to "1" and "2"; any other value gives "-".
				case MarkingLayerType.VerticalNailers_Nr1:
					return "1";

				case MarkingLayerType.HorizontalNailers_Nr2:
					return "2";
				default:
					return "-";
			}
		}
	}
}
