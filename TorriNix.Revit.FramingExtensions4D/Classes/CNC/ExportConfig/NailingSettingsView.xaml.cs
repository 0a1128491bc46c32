/*
 * Code-behind for NailingSettingsUserControl; the constructor only loads its XAML content, and
 * there is no other logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Interaction logic for NailingSettingsUserControl.xaml
    /// </summary>
    public partial class NailingSettingsUserControl : UserControl
	{
		public NailingSettingsUserControl()
		{
			InitializeComponent();
		}
	}
}
