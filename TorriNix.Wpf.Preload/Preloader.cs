using TorriNix.DataAnalytics;
using TorriNix.HelpWindow.ToolTipModlessWindow;
using TorriNix.Microsoft.Xaml.Behaviors.Media;
using TorriNix.TreeListViewControl.TreeListViewCustom;
using TorriNix.Wpf.Common;
using TorriNix.Wpf.Controls;
using TorriNix.Wpf.Extensions;
using TorriNix.Wpf.Styles;

namespace TorriNix.Wpf.Preload;

/// <summary>
/// Provides preloading functionality to warm up critical application components during startup.
/// </summary>
/// <remarks>
/// The Preloader class is designed to be called early in the application lifecycle to pre-initialize
/// key subsystems such as styling, controls, analytics, and custom widgets. One instance of each
/// component is created and discarded, so that subsequent access to these components is faster.
/// </remarks>
public static class Preloader
{
    #region Methods

    /// <summary>
    /// Executes the preloading sequence for all major application subsystems.
    /// </summary>
    /// <remarks>
    /// This method should be called once during application initialization, typically in the
    /// startup procedure before displaying the main window.
    /// </remarks>
    public static void Load()
    {
        // Each instance is created only for the side effects of constructing it and is then
        // dropped.
        _ = new Extensions.WpfStylesPreload();
        _ = new Styles.WpfStylesPreload();
        _ = new Controls.Preload();
        _ = new Common.Preload();
        _ = new Ac.WpfControls.IntegerUpDown();
        _ = new TextChangedBehavior();
        _ = new HelpItem();
        _ = new PlaySoundAction();
        // The event exists only to warm up the analytics type. Its placeholder arguments are never
        // sent or used, and the result is thrown away.
        _ = TelemetryEvent.Create("dummy", "dummy", 1);
    }

    #endregion Methods
}
