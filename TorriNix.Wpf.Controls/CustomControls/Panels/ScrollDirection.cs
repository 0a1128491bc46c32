namespace TorriNix.Wpf.Controls.CustomControls.Panels
{
    /// <summary>
    /// Define the valid scrolling directions for a StackPanel control.
    /// </summary>
    public enum ScrollDirection
    {
        /// <summary>
        /// Vertical is the first member and so the default value of an unset field.
        /// </summary>
        Vertical,
        Horizontal
    }
}
