using TorriNix.Revit.FramingExtensions4D.Classes.Mark;

namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// What every settings tab of a framing tree node holds.
    /// </summary>
    public class RuleParameterExtendedProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
    }
}
