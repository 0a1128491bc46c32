using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One editable rule parameter; its value may be of any type, a collection of tabs included.
    /// </summary>
    public class RuleParameterExtended : BindableBase
    {
        private object _valueObject;

        public object ValueObject
        {
            get => _valueObject;
            set { _valueObject = value; OnPropertyChanged(); }
        }
    }
}
