/*
 * Code-behind for RotatedPlatesNailingView; the constructor only calls InitializeComponent to
 * build the XAML-defined content, and nothing else runs here.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.View;
using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	/// <summary>
	/// Interaction logic for RotatedPlatesNailingView.xaml
	/// </summary>
	public partial class RotatedPlatesNailingView : UserControl
	{
		public RotatedPlatesNailingView()
		{
			InitializeComponent();
		}
	}
}
