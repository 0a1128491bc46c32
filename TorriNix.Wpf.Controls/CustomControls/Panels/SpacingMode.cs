namespace TorriNix.Wpf.Controls.CustomControls.Panels
{
    /// <summary>
    /// Define the valid spacing modes for a StackPanel control.
    /// </summary>
    public enum SpacingMode
    {
        /// <summary>
        /// None, the first member, is the default for an unset field.
        /// </summary>
        None,
        Uniform,
        BetweenItemsOnly,
        StartAndEndOnly
    }
}
