using TorriNix.Revit.FramingExtensions4D.Classes.Mark;

namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// A settings tab of a framing tree node: its tag, group name, stud type and caption.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; set; }
        string GroupName { get; set; }
        StudType StudsType { get; set; }
        string DisplayName { get; set; }
    }
}
