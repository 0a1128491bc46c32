using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The sheathing settings edited in the part-configuration tabs.
    /// </summary>
    public class SheathingConfigurationVM : BindableBase
    {
    }
}
