/*
 * Creates a plain tree tab without hover images; its caption and tag come from the caller, with
 * the caption passed first.
 */
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
        {
            TAG = tag;
            DisplayName = displayName;
        }
    }
}
