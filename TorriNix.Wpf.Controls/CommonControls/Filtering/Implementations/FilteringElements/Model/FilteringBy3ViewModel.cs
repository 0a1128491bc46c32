using System.Collections.Generic;
using TorriNix.Common.Filtering.Model;
using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.CommonControls.Filtering.Implementations.FilteringElements.Model
{
    /// <summary>
    /// One editable row of the three-filter window.
    /// </summary>
    public class FilterRowViewModel : BindableBase
    {
        private bool _isActive;
        private string _parameterName;
        private string _value;

        public bool IsActive
        {
            get => _isActive;
            set { _isActive = value; OnPropertyChanged(); }
        }

        public string ParameterName
        {
            get => _parameterName;
            set { _parameterName = value; OnPropertyChanged(); }
        }

        public string Value
        {
            get => _value;
            set { _value = value; OnPropertyChanged(); }
        }
    }

    /// <summary>
    /// View model of the three-filter window: three rows joined by one boolean operation, over
    /// elements of TElement read through their TParameter values.
    /// </summary>
    public class FilteringBy3ViewModel<TElement, TParameter, TValue> : BindableBase
    {
        private BooleanOperation _operation;

        public BooleanOperation Operation
        {
            get => _operation;
            set { _operation = value; OnPropertyChanged(); }
        }

        public IReadOnlyList<FilterRowViewModel> Rows { get; } = new[] { new FilterRowViewModel(), new FilterRowViewModel(), new FilterRowViewModel() };
    }
}
