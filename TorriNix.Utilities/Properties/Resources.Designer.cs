using System.Resources;

namespace TorriNix.Utilities.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("TorriNix.Utilities.Properties.Resources", typeof(Resources).Assembly);

        internal static string ApplicationData_ProductH37 => ResourceManager.GetString(nameof(ApplicationData_ProductH37));

        internal static string ApplicationData_SubProductH37 => ResourceManager.GetString(nameof(ApplicationData_SubProductH37));
    }
}
