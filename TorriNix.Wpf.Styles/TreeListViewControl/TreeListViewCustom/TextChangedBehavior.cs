namespace TorriNix.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Behaviour attached to a tree list view's text boxes.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
