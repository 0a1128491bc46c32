using System.Collections.Generic;
using TorriNix.Revit.FramingExtensions4D.Forms.RP;

namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// Opening settings tab whose parameters may hold further tabs.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProviderBase
    {
        public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
    }
}
