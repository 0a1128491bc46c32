namespace TorriNix.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// The settings of one tagging job.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
