/*
 * Bindable state for one tab. Each setter stores the value in its backing field and then raises
 * PropertyChanged with the property's own name, such as "TAG", through CallerMemberName. No setter
 * compares against the old value, so assigning the same value still notifies. TAG and DisplayName
 * satisfy ITreeViewTabProvider; the other properties add a caption, pictures and an untyped data
 * object.
 */
using TorriNix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A settings-tree tab: its tag, captions, inner (2D) and outer (3D) pictures and the data it
    /// edits; every change is notified to the view.
    /// </summary>
    public class TreeViewTabProviderBase : BindableBase, ITreeViewTabProvider
    {
        private string _tag;
        private string _displayName;
        private string _groupBoxDisplayName;
        private string _tabInnerImage;
        private string _tabOutterImage;
        /// <summary>
        /// The outer picture starts shown; views see it hidden only once this is set to false.
        /// </summary>
        private bool _tabOutterImageVisible = true;
        private object _data;

        public string TAG
        {
            get => _tag;
            set { _tag = value; OnPropertyChanged(); }
        }

        public string DisplayName
        {
            get => _displayName;
            set { _displayName = value; OnPropertyChanged(); }
        }

        public string GroupBoxDisplayName
        {
            get => _groupBoxDisplayName;
            set { _groupBoxDisplayName = value; OnPropertyChanged(); }
        }

        public string TabInnerImage
        {
            get => _tabInnerImage;
            set { _tabInnerImage = value; OnPropertyChanged(); }
        }

        public string TabOutterImage
        {
            get => _tabOutterImage;
            set { _tabOutterImage = value; OnPropertyChanged(); }
        }

        public bool TabOutterImageVisible
        {
            get => _tabOutterImageVisible;
            set { _tabOutterImageVisible = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Held as object, so whoever reads Data casts it back to the type that was stored.
        /// </summary>
        public object Data
        {
            get => _data;
            set { _data = value; OnPropertyChanged(); }
        }
    }
}
