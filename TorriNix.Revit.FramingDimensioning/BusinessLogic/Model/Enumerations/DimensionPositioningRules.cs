namespace TorriNix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    /// <summary>
    /// Where dimension lines are placed around the element.
    /// </summary>
    public enum DimensionPositioningRules
    {
        TopLeft,
        NorthSouth
    }
}
