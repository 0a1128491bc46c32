/*
 * Holds the X-axis layout options as bindable properties: a count, a maximal distance, an integer
 * count, the start direction and the layout rule. Each setter stores the value and raises change
 * notification, even when the value is unchanged.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.WorkShop
{
    /// <summary>
    /// Layout of items along a member's X axis. Distances are in feet.
    /// </summary>
    public class XAxisSettings : BindableBase
    {
        private double _fixedNumber;
        private double _fixedMaximalDistance;
        /// <summary>
        /// Stored apart from FixedNumber, and setting either one leaves the other as it was, so the
        /// two can differ.
        /// </summary>
        private int _fixedNumberInteger;
        private LayoutDirection _layoutDirection;
        private LayoutRule _layoutRule;

        public double FixedNumber
        {
            get => _fixedNumber;
            set { _fixedNumber = value; OnPropertyChanged(); }
        }

        public double FixedMaximalDistance
        {
            get => _fixedMaximalDistance;
            set { _fixedMaximalDistance = value; OnPropertyChanged(); }
        }

        public int FixedNumberInteger
        {
            get => _fixedNumberInteger;
            set { _fixedNumberInteger = value; OnPropertyChanged(); }
        }

        public LayoutDirection LayoutDirection
        {
            get => _layoutDirection;
            set { _layoutDirection = value; OnPropertyChanged(); }
        }

        public LayoutRule LayoutRule
        {
            get => _layoutRule;
            set { _layoutRule = value; OnPropertyChanged(); }
        }
    }
}
