namespace TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules
{
    /// <summary>
    /// Where a layout starts along the member.
    /// </summary>
    public enum LayoutDirection
    {
        Center
    }

    /// <summary>
    /// How the items of a layout are counted and spaced.
    /// </summary>
    public enum LayoutRule
    {
        fixednumberAndfixeddistance
    }
}
