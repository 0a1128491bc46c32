/*
 * Code-behind for PlatesToStudsNailingView; the constructor only builds the XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	/// <summary>
	/// Interaction logic for PlatesToStudsNailingView.xaml
	/// </summary>
	public partial class PlatesToStudsNailingView : UserControl
	{
		public PlatesToStudsNailingView()
		{
			InitializeComponent();
		}
	}
}
