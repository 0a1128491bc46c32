/*
 * Code-behind for PlatesSettingsView; its constructor only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	/// <summary>
	/// Interaction logic for PlatesSettingsView.xaml
	/// </summary>
	public partial class PlatesSettingsView : UserControl
	{
		public PlatesSettingsView()
		{
			InitializeComponent();
		}
	}
}
