using System.Windows;

namespace TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.View
{
    /// <summary>
    /// Dialog that edits up to three filter rules; its data context is the filter view model. OK
    /// closes it with a true result, Cancel with false.
    /// </summary>
    public partial class ThreeFilterWindow : Window
    {
        public ThreeFilterWindow()
        {
            InitializeComponent();
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
