namespace TorriNix.Wpf.Extensions
{
    /// <summary>
    /// Created before a window opens so that the WPF extensions are loaded ahead of first use.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
