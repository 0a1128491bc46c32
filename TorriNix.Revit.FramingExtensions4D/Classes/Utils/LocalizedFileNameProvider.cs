using System.Globalization;
using System.IO;

namespace TorriNix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The file of the current UI language: "_" and the two-letter language code before the
        /// extension, e.g. "Tab_2D.png" gives "Tab_2D_de.png"; English keeps the plain name.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            if (language == "en" || language == CultureInfo.InvariantCulture.TwoLetterISOLanguageName)
            {
                return fileName;
            }
            return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
        }
    }
}
