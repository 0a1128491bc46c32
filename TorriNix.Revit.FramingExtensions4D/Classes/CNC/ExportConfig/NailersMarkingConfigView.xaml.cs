/*
 * Code-behind for the nailer marking settings view; the constructor only loads the XAML-defined
 * content through InitializeComponent.
 */
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	/// <summary>
	/// Interaction logic for NailersMarkingConfigView.xaml
	/// </summary>
	public partial class NailersMarkingConfigView : UserControl
	{
		public NailersMarkingConfigView()
		{
			InitializeComponent();
		}
	}
}
