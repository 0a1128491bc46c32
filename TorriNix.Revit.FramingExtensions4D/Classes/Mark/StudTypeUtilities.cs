using System.Text.RegularExpressions;
using Autodesk.Revit.DB.Structure;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;

namespace TorriNix.Revit.FramingExtensions4D.Classes.Mark
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The localized name of a stud type ("studType" and the member name as code); without a
        /// resource, the member name split into words, e.g. "Top Cripple Stud".
        /// </summary>
        public static string GetEnumName(StudType studType, ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
        {
            string name = studType.ToString();
            return FramingLocalizationUtils.GetString("studType" + name, Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " "));
        }
    }
}
