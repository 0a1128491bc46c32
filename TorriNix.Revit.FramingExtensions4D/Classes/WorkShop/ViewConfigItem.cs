/*
 * Renames a Revit view to a prefix plus a requested name, optionally retrying with numbered
 * variants, and reports through the assembly error log when the view does not end up with exactly
 * the requested name.
 */
using TorriNix.ElementUtils;
using TorriNix.WorkshopDrawings.Assembly.Log;
using Autodesk.Revit.DB;
using System.Text;
using System.Windows;

namespace TorriNix.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        /// <summary>
        /// Returns false when the final name differs from prefix + name, a taken name included; a
        /// null view, a blank prefix + name, or any other exception returns true.
        /// </summary>
        public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string baseName = name;
                        string newNameBase = baseName;

                        // Trailing digits are stripped so retries renumber the name instead of
                        // growing it; "Section 12" gives "Section ", and a name of only digits
                        // keeps its first digit, as "123" gives "1".
                        while (newNameBase.Length > 1 && char.IsDigit(newNameBase[newNameBase.Length - 1]))
                        {
                            newNameBase = newNameBase.Substring(0, newNameBase.Length - 1);
                        }

                        // Tries at most 50 names, the first pass using the name exactly as given.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + baseName);
                                if (view.GetViewName() == viewNamePrefix + baseName) break;

                                // A space is added only if the stripped base lacks one, so
                                // "Section 12" is retried as "Section 1", then "Section 2".
                                if (newNameBase[newNameBase.Length - 1] != ' ') newNameBase += " ";

                                baseName = newNameBase + i.ToString();
                            }
                            catch
                            {
                                // When the set throws, the next try appends the counter to the
                                // untouched name without a space, such as "Section 121".
                                baseName = name + i.ToString();
                            }
                        }
                    }
                    else
                    {
                        // A failed set, such as a taken name, leaves the old name for the check
                        // below.
                        try
                        {
                            view.SetViewName(viewNamePrefix + name);
                        }
                        catch
                        {
                        }
                    }

                    // Compares against the requested name rather than any variant the loop settled
                    // on, so a numbered fallback still returns false and is logged.
                    if (view.GetViewName() != (viewNamePrefix + name))
                    {
                        if (addErrorsToLog) Forms.AssemblyErrorReport.AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(Resources.ML.SmartAssembliesML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        return false;
                    }
                }
            }
            catch { }

            return true;
        }
    }
}
