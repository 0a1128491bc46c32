/*
 * Describes one node of the framing settings tree for data binding. The caption, icon key and
 * visibility raise change notification when set. The tag and the tab collection are plain
 * properties, so bindings do not see it when either is replaced with a new object.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TorriNix.Wpf.Extensions.Base;
using TorriNix.Wpf.Extensions.ObservableCollections;

namespace TorriNix.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A real node of the framing settings tree: its tag, caption, icon, visibility and tabs.
    /// </summary>
    public class NameIRuleParameterProviderExtended : BindableBase
    {
        private string _name;
        private string _imageResourceName;
        /// <summary>
        /// A new node is visible until something hides it.
        /// </summary>
        private bool _isVisible = true;

        public string TAG { get; set; }

        public string Name
        {
            get => _name;
            set { _name = value; OnPropertyChanged(); }
        }

        public string ImageResourceName
        {
            get => _imageResourceName;
            set { _imageResourceName = value; OnPropertyChanged(); }
        }

        public bool IsVisible
        {
            get => _isVisible;
            set { _isVisible = value; OnPropertyChanged(); }
        }

        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }
}
