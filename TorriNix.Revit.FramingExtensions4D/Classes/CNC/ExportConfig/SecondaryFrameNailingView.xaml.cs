/*
 * Code-behind for SecondaryFrameNailingView; the constructor only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	/// <summary>
	/// Interaction logic for SecondaryFrameNailingView.xaml
	/// </summary>
	public partial class SecondaryFrameNailingView : UserControl
	{
		public SecondaryFrameNailingView()
		{
			InitializeComponent();
		}
	}
}
