/*
 * Runs one console walk-through of the framing helpers in a fixed order. It configures the
 * application domain before reading the help URL and settings folder. It then registers library
 * paths on a new UIControlledApplication, writes a WallSettings to XML and reads it back, and
 * hands one failure to the warning swallower. Last, it converts an HSL colour and prints nodes of
 * a floor tree and the tabs of the smart-assemblies window.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;
using TorriNix.Revit.Extentions.Forms;
using TorriNix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses;
using TorriNix.Revit.FramingExtensions4D.Forms;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TorriNix.Utilities.AppDomainUtils;
using TorriNix.Utilities.ColorUtilities;

/// <summary>
/// Sample type for the XML round trip; XmlSerializer needs it public with a parameterless
/// constructor, and it writes its public read-write properties.
/// </summary>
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
        // The paths are read back from the same application object they were just set on.
        foreach (var path in application.ControlledApplication.GetLibraryPaths())
        {
            Console.WriteLine($"library path: {path.Key} = {path.Value}");
        }

        // Writing and reading use the same relative path, so the read expects the file just
        // written.
        ApplicationData.SerializeXml(new WallSettings { Name = "Exterior", Height = 2.7 }, @"Example\wall.xml");
        var read = (WallSettings)ApplicationData.DeserializeXml(typeof(WallSettings), @"Example\wall.xml");
        Console.WriteLine($"read back: {read.Name}, {read.Height}");

        // The swallower sees exactly one failure message, CannotMakeTypeCB, whose list of
        // attempted resolutions is empty.
        var failures = new FailuresAccessor(new Dictionary<FailureMessageAccessor, IList<FailureResolutionType>>
        {
            [new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB)] = new List<FailureResolutionType>()
        });
        Console.WriteLine($"failures: {new CantReplaceWarningSwallower().PreprocessFailures(failures)}");

        ColorRGB colour = ColorRGB.FromHSL(0.6, 0.5, 0.4);
        Console.WriteLine($"HSL(0.6, 0.5, 0.4) = RGB({colour.R}, {colour.G}, {colour.B})");

        var floorTree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        foreach (var node in new[] { floorTree.CommonSettings, floorTree.WindowFraming, floorTree.DoorFraming, floorTree.Ridge, floorTree.Nogging2 })
        {
            Console.WriteLine($"floor tree node: {node.DisplayName} (visible: {node.IsVisible}, preview: {node.PreviewResourceImage})");
        }

        var settings = new SmartAssembliesSettingsVM();
        var smartAssemblies = new SmartAssembliesTreeWindowVM(settings);
        settings.PositioningRule = DimensionPositioningRules.NorthSouth;
        settings.JoinOpeningsInOneLine = true;
        foreach (var node in smartAssemblies.TreeNodes)
        {
            // The foreach casts each tab, so a tab that is not a TreeViewTabProviderBase throws
            // InvalidCastException.
            foreach (TreeViewTabProviderBase tab in node.TabsProvider)
            {
                Console.WriteLine($"{node.Name} / {tab.DisplayName}: {tab.TabInnerImage}");
            }
        }
    }
}
