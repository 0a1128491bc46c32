/*
 * Declares a contract that maps a Revit element to a string result.
 */
using Autodesk.Revit.DB;

namespace TorriNix.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public interface ISMGravityPointCalculator
    {
        string Compute(Element e);
    }
}
