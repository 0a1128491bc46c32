/*
 * Collects tab settings through chained setters and turns them into one
 * TreeViewTabProviderWithAddRemove in Build. Each setter stores its value and returns the same
 * builder, so the calls can follow InitNew in any order. Build reads the fields only at the moment
 * it is called.
 */
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;
using TorriNix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Used when SetTabInnerImage is never called; it is a pack URI for an image embedded in
        /// this assembly.
        /// </summary>
        private string _tabInnerImage = @"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                        @"component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";
        /// <summary>
        /// No setter assigns this field or _groupBoxDisplayName, so Build always passes false and
        /// null for them.
        /// </summary>
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;

        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;

        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        } 
        
        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        } 
        
        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Each call creates a new provider, hands the add and remove actions to its constructor
        /// and copies the stored fields into it; unset fields, such as the tag or data context, go
        /// through as null.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction){
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible= _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}
