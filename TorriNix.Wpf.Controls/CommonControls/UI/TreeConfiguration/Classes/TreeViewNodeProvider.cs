/*
 * A settings-tree node whose name, tag and tab collection are fixed at construction, while only
 * the image resource name can change later and notify bound views. The node stores the caller's
 * tab collection by reference, so tabs added to or removed from that collection are the node's
 * tabs too.
 */
using TorriNix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TorriNix.Wpf.Extensions.Base;
using TorriNix.Wpf.Extensions.ObservableCollections;

namespace TorriNix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of a settings tree: its name, tag, icon and tabs.
    /// </summary>
    public class TreeViewNodeProvider : BindableBase
    {
        private string _imageResourceName;

        public TreeViewNodeProvider(string name, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            Name = name;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string Name { get; }

        public string TAG { get; }

        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

        public string ImageResourceName
        {
            get => _imageResourceName;
            set { _imageResourceName = value; OnPropertyChanged(); }
        }
    }
}
