namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A member type as saved in a layered opening configuration.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
