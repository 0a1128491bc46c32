namespace TorriNix.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of the modeless tool-tip help window.
    /// </summary>
    public class HelpItem
    {
    }
}
