using TorriNix.Common.Filtering.Model;
using TorriNix.CommonControls.Filtering.Implementations.FilteringElements.Model;

namespace TorriNix.CommonControls.Filtering.Implementations.Persistance
{
    /// <summary>
    /// Moves filter rules between their persisted form and the three-filter window.
    /// </summary>
    public static class PersitedFilterWithBooleanOperationManager<TElement, TParameter>
    {
        /// <summary>
        /// Fills the rows from the first three rules; rows without a rule are cleared.
        /// </summary>
        public static void SetValuesByConfig<TValue>(FilteringBy3ViewModel<TElement, TParameter, TValue> viewModel, FilteringRules rules)
        {
            viewModel.Operation = rules?.Operation ?? BooleanOperation.And;
            for (int i = 0; i < viewModel.Rows.Count; i++)
            {
                var rule = rules != null && i < rules.Rules.Count ? rules.Rules[i] : null;
                viewModel.Rows[i].IsActive = rule != null;
                viewModel.Rows[i].ParameterName = rule?.ParameterName;
                viewModel.Rows[i].Value = rule?.Value;
            }
        }

        /// <summary>
        /// The active rows that name a parameter become the rules.
        /// </summary>
        public static FilteringRules Convert<TValue>(FilteringBy3ViewModel<TElement, TParameter, TValue> viewModel)
        {
            var rules = new FilteringRules { Operation = viewModel.Operation };
            foreach (var row in viewModel.Rows)
            {
                if (row.IsActive && !string.IsNullOrWhiteSpace(row.ParameterName))
                {
                    rules.Rules.Add(new FilteringRule { ParameterName = row.ParameterName, Value = row.Value });
                }
            }
            return rules;
        }
    }
}
