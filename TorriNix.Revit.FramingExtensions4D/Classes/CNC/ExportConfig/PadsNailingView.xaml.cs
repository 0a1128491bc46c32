using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	/// <summary>
	/// Interaction logic for PadsNailingView.xaml
	/// </summary>
	public partial class PadsNailingView : UserControl
	{
		/// <summary>
		/// Code-behind only.
		/// </summary>
		public PadsNailingView()
		{
			InitializeComponent();
		}
	}
}
