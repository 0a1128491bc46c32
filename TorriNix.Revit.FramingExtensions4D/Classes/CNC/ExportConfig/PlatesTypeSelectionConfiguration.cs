/*
 * Holds the chosen bottom and top plate types as two bindable enum values. Each setter stores its
 * value and raises change notification, with no checks and no link between the two.
 */
using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class PlatesTypeSelectionConfiguration : BindableBase
    {
        private BottomPlateType _bottomPlateAs;

        public BottomPlateType BottomPlateAs
        {
            get { return _bottomPlateAs; }
            set
            {
                _bottomPlateAs = value;
                OnPropertyChanged(nameof(BottomPlateAs));
            }
        }
        
        
        private TopPlateType _topPlateAs;

        public TopPlateType TopPlateAs
        {
            get { return _topPlateAs; }
            set
            {
                _topPlateAs = value;
                OnPropertyChanged(nameof(TopPlateAs));
            }
        }        
        
    }
}
