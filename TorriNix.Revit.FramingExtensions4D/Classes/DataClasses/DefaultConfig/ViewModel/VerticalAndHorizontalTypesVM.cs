using TorriNix.Revit.FramingExtensions4D.Forms.RP;

namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// Groups the default framing settings into one vertical-element group and one
    /// horizontal-element group, each held in a separate TypeSettingsVM.
    /// </summary>
    public class VerticalAndHorizontalTypesVM
    {
        public TypeSettingsVM VerticalElementsSettings { get; set; }
        public TypeSettingsVM HorizontalElementsSettings { get; set; }
    }

    /// <summary>
    /// Holds five settings that are each kept as an editable RuleParameterExtended rather than a
    /// plain value: type, width, depth, depth-by-layer and use-for-all.
    /// </summary>
    public class TypeSettingsVM
    {
        /// <summary>
        /// Primer valor
        /// </summary>
        public RuleParameterExtended SelectedType { get; set; }

        /// <summary>
        /// Segundo valor
        /// </summary>
        public RuleParameterExtended Width { get; set; }

        /// <summary>
        /// Tercer valor
        /// </summary>
        public RuleParameterExtended Depth { get; set; }

        /// <summary>
        /// Cuarto valor
        /// </summary>
        public RuleParameterExtended DepthByLayer { get; set; }

        /// <summary>
        /// Quinto valor
        /// </summary>
        public RuleParameterExtended UseForAll { get; set; }

    }
}
