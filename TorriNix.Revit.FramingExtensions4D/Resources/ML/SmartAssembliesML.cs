using TorriNix.Revit.FramingExtensions4D.Classes.Utils;

namespace TorriNix.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// Codes of the smart-assemblies strings.
    /// </summary>
    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = nameof(warnSettingAssemblyViewNameFailed);
    }

    /// <summary>
    /// Smart-assemblies strings from this assembly's string resources; a missing one gives its code.
    /// </summary>
    public static class SmartAssembliesML
    {
        public static string GetString(string code)
        {
            return FramingLocalizationUtils.GetString(code, code);
        }
    }
}
