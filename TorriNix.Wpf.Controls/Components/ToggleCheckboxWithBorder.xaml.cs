/*
 * Checkbox-style user control that exposes a caption and a checked state as dependency properties
 * for its XAML and callers to bind. Both default to empty and false.
 */
using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Wpf.Controls.Components
{
    /// <summary>
    /// Lógica de interacción para ToggleCheckboxWithBorder.xaml
    /// </summary>
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public ToggleCheckboxWithBorder()
        {
            InitializeComponent();
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public static readonly DependencyProperty TextProperty
            = DependencyProperty.Register("Text", typeof(string), typeof(ToggleCheckboxWithBorder), new PropertyMetadata(string.Empty));
        
        /// <summary>
        /// AffectsRender makes WPF re-render the control whenever IsChecked changes.
        /// BindsTwoWayByDefault is not set, so a binding to IsChecked is one-way unless it states
        /// Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty
            = DependencyProperty.Register("IsChecked", typeof(bool), typeof(ToggleCheckboxWithBorder), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
    }
}
