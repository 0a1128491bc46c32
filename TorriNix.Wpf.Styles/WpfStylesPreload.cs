namespace TorriNix.Wpf.Styles
{
    /// <summary>
    /// Created once before a window opens, so the theme registry is built ahead of first use.
    /// </summary>
    public class WpfStylesPreload
    {
        public WpfStylesPreload()
        {
            new AvailableThemeResources();
        }
    }
}
