namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// Settings tab of one nogging block; Index is the block's place, from 0.
    /// </summary>
    public class NoggingBlockVm : RuleParameterExtendedProviderBase
    {
        public int Index { get; set; }

        /// <summary>
        /// The block's number, counted from 1, after a space.
        /// </summary>
        public string GetIndexString()
        {
            return " " + (Index + 1);
        }
    }
}
