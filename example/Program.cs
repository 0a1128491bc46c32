using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TorriNix.Revit.Extentions.Forms;
using TorriNix.Utilities.AppDomainUtils;
using TorriNix.Utilities.ColorUtilities;

public class WallSettings
{
    public string Name { get; set; }
    public double Height { get; set; }
}

public static class Program
{
    public static void Main()
    {
        ConfigAppDomain.InitAppDomain("en", "TorriNixExample", "Framing", "https://help.example/framing");
        Console.WriteLine($"help URL: {ConfigAppDomain.GetHelpUrl()}");
        Console.WriteLine($"settings folder: {ApplicationData.GetApplicationDataAndToolFolder()}");

        var application = new UIControlledApplication();
        ApplicationData.SetLibraryPaths(application, "Framing", "/opt/torrinix/library");
        foreach (var path in application.ControlledApplication.GetLibraryPaths())
        {
            Console.WriteLine($"library path: {path.Key} = {path.Value}");
        }

        ApplicationData.SerializeXml(new WallSettings { Name = "Exterior", Height = 2.7 }, @"Example\wall.xml");
        var read = (WallSettings)ApplicationData.DeserializeXml(typeof(WallSettings), @"Example\wall.xml");
        Console.WriteLine($"read back: {read.Name}, {read.Height}");

        var failures = new FailuresAccessor("Create type", new Dictionary<FailureMessageAccessor, IList<FailureResolutionType>>
        {
            [new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB)] = new List<FailureResolutionType>()
        });
        Console.WriteLine($"failures: {new CantReplaceWarningSwallower().PreprocessFailures(failures)}");

        ColorRGB colour = ColorRGB.FromHSL(0.6, 0.5, 0.4);
        Console.WriteLine($"HSL(0.6, 0.5, 0.4) = RGB({colour.R}, {colour.G}, {colour.B})");
    }
}
