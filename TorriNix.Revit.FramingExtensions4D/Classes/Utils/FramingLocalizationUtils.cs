using Ac.Mui;

namespace TorriNix.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Strings of the framing tool, from this assembly's string resources.
    /// </summary>
    public static class FramingLocalizationUtils
    {
        public static string GetString(string code, string defaultValue = "")
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, code, defaultValue);
        }
    }
}
