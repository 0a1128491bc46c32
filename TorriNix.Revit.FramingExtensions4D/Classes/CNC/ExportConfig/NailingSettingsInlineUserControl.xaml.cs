/*
 * Code-behind for the inline nailing settings control. It adds an attached property that carries a
 * Visibility value for the incremental nailing spacing.
 */
using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	/// <summary>
	/// Interaction logic for NailingSettingsInlineUserControl.xaml
	/// </summary>
	public partial class NailingSettingsInlineUserControl : UserControl
	{
		public NailingSettingsInlineUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registered as attached, so it can be set on any DependencyObject, not only on this
		/// control. Where it is not set, it reads as Visible.
		/// </summary>
		public static readonly DependencyProperty IncrementalNailingSpacingVisibilityProperty =
			DependencyProperty.RegisterAttached("IncrementalNailingSpacingVisibility", typeof(Visibility), typeof(NailingSettingsInlineUserControl),
				new FrameworkPropertyMetadata(Visibility.Visible));

		public static Visibility GetIncrementalNailingSpacingVisibility(DependencyObject obj)
		{
			return (Visibility)obj.GetValue(IncrementalNailingSpacingVisibilityProperty);
		}

		public static void SetIncrementalNailingSpacingVisibility(DependencyObject obj, Visibility value)
		{
			obj.SetValue(IncrementalNailingSpacingVisibilityProperty, value);
		}
	}
}
