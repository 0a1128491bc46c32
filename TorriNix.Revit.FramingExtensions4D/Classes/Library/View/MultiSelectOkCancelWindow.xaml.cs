/*
 * Code-behind for a XAML-defined window; constructing it simply builds the content declared in its
 * markup.
 */
using System.Windows;

namespace TorriNix.Revit.FramingExtensions4D.Classes.Library.View;

public partial class MultiSelectOkCancelWindow : Window
{
    public MultiSelectOkCancelWindow()
    {
        InitializeComponent();
    }
}
