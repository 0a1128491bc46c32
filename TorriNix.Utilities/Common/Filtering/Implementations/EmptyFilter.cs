using TorriNix.Common.Filtering.Interfaces;

namespace TorriNix.Common.Filtering.Implementations
{
    /// <summary>
    /// The filter of a rule set that holds no rules.
    /// </summary>
    public class EmptyFilter<T> : IFilter<T>
    {
    }
}
