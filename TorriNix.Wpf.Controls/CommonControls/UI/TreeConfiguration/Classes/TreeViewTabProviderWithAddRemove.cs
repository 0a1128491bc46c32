/*
 * Builds a tab's add and remove commands from weak callbacks. Running a command passes this tab to
 * the matching WeakAction. The command can execute only when that action was given and the
 * matching WeakFunc check, if any, returns true. Because the references are weak, a collected
 * target makes the action do nothing and makes the check return false.
 */
using System.Windows.Input;
using TorriNix.Wpf.Extensions.Base;
using TorriNix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TorriNix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab that can add another tab like itself or remove itself: its commands hand the tab to
    /// the add and remove actions, when the can-add and can-remove checks allow it.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;

        public TreeViewTabProviderWithAddRemove(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
            // The command parameter is ignored; the tab itself is passed. With canAddTab null, the
            // check falls back to true through ?? true, so only a missing addTabAction disables
            // adding.
            AddTabCommand = new RelayCommand(_ => _addTabAction.Execute(this), _ => _addTabAction != null && (_canAddTab?.Execute() ?? true));
            RemoveTabCommand = new RelayCommand(_ => _removeTabAction.Execute(this), _ => _removeTabAction != null && (_canRemoveTab?.Execute() ?? true));
        }

        /// <summary>
        /// These are plain RelayCommand, not RelayCommandWithRS, so CanExecuteChanged fires only
        /// through RaiseCanExecuteChanged and not on WPF requery suggestions.
        /// </summary>
        public ICommand AddTabCommand { get; }

        public ICommand RemoveTabCommand { get; }
    }
}
