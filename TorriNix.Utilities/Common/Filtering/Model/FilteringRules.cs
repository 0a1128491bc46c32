using System.Collections.Generic;

namespace TorriNix.Common.Filtering.Model
{
    public enum BooleanOperation
    {
        And,
        Or
    }

    /// <summary>
    /// One persisted rule: the parameter to look at and the value it must have.
    /// </summary>
    public class FilteringRule
    {
        public string ParameterName { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Persisted filter: its rules, joined by one boolean operation.
    /// </summary>
    public class FilteringRules
    {
        public BooleanOperation Operation { get; set; }
        public List<FilteringRule> Rules { get; set; } = new List<FilteringRule>();
    }
}
