using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The advanced (CNC export) settings edited in the part-configuration tabs.
    /// </summary>
    public class AdvancedConfigVM : BindableBase
    {
    }
}
