// Stand-in for the CAD host's UI and application services (Autodesk.Revit.UI,
// Autodesk.Revit.ApplicationServices). Plain classes with the members the parts call.
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>
    /// Keeps the host's library paths; reading hands out a copy, as the host does.
    /// </summary>
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            _libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }

    /// <summary>
    /// Shows nothing: the text goes to standard output.
    /// </summary>
    public static class TaskDialog
    {
        public static void Show(string title, string mainInstruction)
        {
            Console.WriteLine($"[TaskDialog] {title}: {mainInstruction}");
        }
    }
}
