/*
 * Code-behind for a XAML-defined user control whose constructor just builds the content declared
 * in its markup.
 */
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.Library.View;

public partial class MultiSelectItemsWithCombobox : UserControl
{
    public MultiSelectItemsWithCombobox()
    {
        InitializeComponent();
    }
}
