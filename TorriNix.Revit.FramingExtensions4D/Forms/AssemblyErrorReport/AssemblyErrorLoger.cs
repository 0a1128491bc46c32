using System.Collections.Generic;
using Autodesk.Revit.DB;
using TorriNix.WorkshopDrawings.Assembly.Log;

namespace TorriNix.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    /// <summary>
    /// Keeps what went wrong while assemblies were made, for the error report.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        public static List<(ReportItemType Type, Element Element, string Message)> Items { get; } = new List<(ReportItemType, Element, string)>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            Items.Add((type, element, message));
        }
    }
}
