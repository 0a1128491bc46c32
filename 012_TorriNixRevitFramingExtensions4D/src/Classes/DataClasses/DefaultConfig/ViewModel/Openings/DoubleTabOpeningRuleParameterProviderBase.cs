using System.Collections.Generic;
using TorriNix.Revit.FramingExtensions4D.Classes.Mark;
using TorriNix.Revit.FramingExtensions4D.Forms.RP;

namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// Opening settings tab whose parameters may hold further tabs.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
        public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
    }
}
