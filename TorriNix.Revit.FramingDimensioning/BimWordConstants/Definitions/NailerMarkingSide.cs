namespace TorriNix.BimWordConstants.Definitions
{
    /// <summary>
    /// Which side of a nailer gets the marking.
    /// </summary>
    public enum NailerMarkingSide
    {
        Both,
        Left,
        Right,
        Bottom,
        Top
    }
}
