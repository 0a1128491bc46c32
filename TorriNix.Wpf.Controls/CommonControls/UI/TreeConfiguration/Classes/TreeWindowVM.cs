using TorriNix.Wpf.Extensions.Base;
using TorriNix.Wpf.Extensions.ObservableCollections;

namespace TorriNix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// View model of a settings window laid out as a tree of nodes, each with its tabs, all
    /// editing one settings object.
    /// </summary>
    public class TreeWindowVM : BindableBase
    {
        public TreeWindowVM(object settings)
        {
            Settings = settings;
        }

        public object Settings { get; }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
