/*
 * Code-behind for a XAML-defined window that calls Preloader.Load before building the content
 * declared in its markup.
 */
using TorriNix.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Classes.Library.View;

public partial class MultiSelectWindow : Window
{
    public MultiSelectWindow()
    {
        // Called before InitializeComponent, so its work finishes before the window's XAML is
        // loaded.
        Preloader.Load();

        InitializeComponent();
    }
}
