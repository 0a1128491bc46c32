namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The host a frame is built in. The names also serve as picture folder names.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
