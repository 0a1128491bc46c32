/*
 * Keeps string settings as named data slots on the current AppDomain, so all code loaded in that
 * domain shares them. SetValue and GetValue do the work, and the other members wrap them with
 * fixed keys and defaults; most swallow exceptions, so a failed read yields the default.
 * InitAppDomain stores the language, help link, product and sub-product. ApplicationData reads the
 * product and sub-product keys when it builds folder paths, so InitAppDomain should run first or
 * those paths use resource names. The product checks compare the sub-product keys with fixed
 * strings.
 */
using TorriNix.Utilities.WebUtils;
using System;
using System.Windows.Forms;
using TorriNix.ProgressBar;
using Ac.Products;

namespace TorriNix.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// Create in domain key to volume based on library path - not use
        /// </summary>
        /// <returns></returns>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            // Returns an empty string when nothing is stored under this key.
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH37.LibraryPathFull", "");
        }

        /// <summary>
        /// Create in domain key to volume based on library path - not use
        /// </summary>
        /// <returns></returns>
        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH37.LibraryPath", path);
            }
            catch
            {
            }
        }
        public static string GetComponentLibaryPath()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH37.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                // Uses its own key, separate from the component library path above.
                ConfigAppDomain.SetValue("TorriNix.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return ConfigAppDomain.GetValue("TorriNix.Domain.LibraryPath", "");
            }
            catch
            {
            }
            return "";
        }
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                // Returns an empty string when the key holds nothing or the read fails.
                return ConfigAppDomain.GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// AppDomain.SetData replaces any earlier value for the name. Errors are ignored and leave
        /// the earlier value in place. Storing null makes GetValue return its default again.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }
        /// <summary>
        /// A stored object comes back through ToString; a missing key, a null value or an exception
        /// gives defaulValue. Example: after SetValue("k", "x"), GetValue("k", "d") returns x, and
        /// for an unset key it returns d.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var val = AppDomain.CurrentDomain.GetData(code);
                if (val != null)
                {
                    return val.ToString();
                }
                return defaulValue;
            }
            catch
            {
            }
            return defaulValue;
        }


        public static bool IsSmartDocumentation()
        {
            // Uses an exact, case-sensitive comparison; either the main or the CLT sub-product key
            // may carry the value.
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductH37", "") == "DOCUMENTATION")
                return true;
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductH37CLT", "") == "DOCUMENTATION")
                return true;
            return false;
        }
        public static bool IsWoodFramingClt()
        {
            // True only when the sub-product value is exactly CLT or OAK.
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductH37", "") == "CLT" || ConfigAppDomain.GetValue("ApplicationData_SubProductH37", "") == "OAK")
                return true;
            return false;
        }
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            // ApplicationData.GetFileName uses this to switch to the static-folder sub-product
            // key.
            if (IsWoodFramingClt())
                return true;
            if (IsSmartDocumentation())
                return true;
            return false;
        }

        /// <summary>
        /// Init keys of the configuration
        /// </summary>
        /// <param name="LocalizationLanguage">EN/DE/FR/RU typically</param>
        /// <param name="ApplicationData_ProductH37">Product folder name</param>
        /// <param name="ApplicationData_SubProductH37">MEP H37 Short or Crew or Drafting</param>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH37, string ApplicationData_SubProductH37, string HelpURL)
        {
            // Keys are written in this order. If Progress.HideCancelButton throws, the catch skips
            // the reset of the active function, while the four values before it stay stored.
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH37.LocalizationLanguage", LocalizationLanguage);
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH37.HelpURL", HelpURL);
                ConfigAppDomain.SetValue("ApplicationData_ProductH37", ApplicationData_ProductH37);
                ConfigAppDomain.SetValue("ApplicationData_SubProductH37", ApplicationData_SubProductH37);
                Progress.HideCancelButton();//Added for new BE progress
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH37.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Init keys of the configuration
        /// </summary>
        /// <param name="LocalizationLanguage"></param>
        /// <param name="ApplicationData_ProductH37"></param>
        /// <param name="ApplicationData_SubProductH37"></param>
        /// <param name="ComponentDisplayName">Component Name + Version or Version</param>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH37, string ApplicationData_SubProductH37, string HelpURL, string ComponentDisplayName)
        {
            // The display name is set even when the first overload has swallowed an error.
            ConfigAppDomain.InitAppDomain(LocalizationLanguage, ApplicationData_ProductH37, ApplicationData_SubProductH37, HelpURL);
            ConfigAppDomain.SetComponentDisplayName(ComponentDisplayName);
        }
        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH37.ComponentDisplayName", ComponentDisplayName);
        }
        public static void SetComponentName(string componentName)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH37.ComponentName", componentName);
        }
        public static string GetComponentDisplayName()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH37.ComponentDisplayName", "");
        }
        public static void SetActiveFunction(string value)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH37.ActiveFunction", value);
        }
        public static string GetActiveFunction()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH37.ActiveFunction", "");
        }
        public static string GetComponentName()
        {
            // Unlike the other getters, this one defaults to a fixed component name rather than an
            // empty string.
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH37.ComponentName", "tools4revit");
        }
        /// <summary>
        /// Displayed version for Help
        /// </summary>
        /// <param name="displayVersion"></param>
        public static void SetDisplayVersion(string displayVersion)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH37.DisplayVersion", displayVersion);
        }
        public static string GetDisplayVersion()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH37.DisplayVersion", "");
        }
        /// <summary>
        /// Working folder path in ProgramData
        /// </summary>
        /// <param name="programDataForlder"></param>
        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH37.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH37.ProgramDataForlder", "");
        }

        /// <summary>
        /// Opens whatever GetHelpUrl returns through HttpLinkLauncher; errors are ignored.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl();
                if (url != null)
                {
                    HttpLinkLauncher.OpenLink(url);
                }
            }
            catch (Exception)
            {
            }
        }

        #region Help
        public static string GetHelpUrl(string defaultValue = "")
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH37.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                ConfigAppDomain.SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }
        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return ConfigAppDomain.GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        public static string GetHelpAdress(Component component)
        {
            try
            {
                // Finds the AppGuid parameter and reads a help URL stored under its value followed
                // by HelpUrl. Example: AppGuid X1 reads key X1HelpUrl. A missing parameter, a
                // blank value, a blank URL or any exception, such as one from a null component,
                // gives an empty string.
                Parameter appGuid = component.Parameters.Find(x => x.Key == "AppGuid");

                if (appGuid?.Value != null && !string.IsNullOrWhiteSpace(appGuid.Value))
                {
                    string url = ConfigAppDomain.GetValue($"{appGuid.Value}HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        return url;
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Null, empty or whitespace input stores en, so a blank request still sets a language.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            ConfigAppDomain.SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return ConfigAppDomain.GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        #endregion


        /// <summary>
        /// These key names are public static fields that can be reassigned. A change redirects
        /// every later read and write to a different slot, and values stored under the old name are
        /// no longer found.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return ConfigAppDomain.GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // Defaults to a fixed panel name when no vendor panel value is stored.
            return ConfigAppDomain.GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
