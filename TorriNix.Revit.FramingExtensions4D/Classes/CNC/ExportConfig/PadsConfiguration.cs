/*
 * Defines two settings groups for pads. PadsConfiguration chooses how bottom and top pads are
 * treated through two enum values, and PadsNailingConfiguration adds an incremental nailing
 * spacing to the inline nailing settings. All setters raise change notification for binding. Each
 * InitNew returns a plain new instance, so the enums start at their zero value and the spacing at
 * 0.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using TorriNix.Wpf.Extensions.Base;
using System.Xml.Serialization;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class PadsConfiguration : UiGroupCaption
    {
        #region Fields

        private BottomPadType _bottomPadsAs;
        private TopPadType _topPadsAs;

        #endregion

        #region Properties

        public BottomPadType BottomPadsAs
        {
            get { return _bottomPadsAs; }

            set
            {
                _bottomPadsAs = value;

                this.OnPropertyChanged(nameof(BottomPadsAs));
            }
        }

        public TopPadType TopPadsAs
        {
            get { return _topPadsAs; }

            set
            {
                _topPadsAs = value;

                this.OnPropertyChanged(nameof(TopPadsAs));
            }
        }

        #endregion


        #region Init

        public static PadsConfiguration InitNew()
        {
            return new PadsConfiguration();
        }

        #endregion
    }

	public class PadsNailingConfiguration : NailingSettingInline
	{
		#region Fields
		private double _incrementalNailingSpacing;
		#endregion

		#region Properties

		public double IncrementalNailingSpacing
		{
			get { return _incrementalNailingSpacing; }
			set
			{
				_incrementalNailingSpacing = value;
				OnPropertyChanged(nameof(IncrementalNailingSpacing));
			}
		}

		#endregion

		/// <summary>
		/// Has the same signature as NailingSettingInline.InitNew and hides it, so this call
		/// returns the derived type. A call to InitNew(double) through this class still reaches the
		/// base method and returns a base instance.
		/// </summary>
		public static PadsNailingConfiguration InitNew()
		{
			return new PadsNailingConfiguration();
		}
	}
}
