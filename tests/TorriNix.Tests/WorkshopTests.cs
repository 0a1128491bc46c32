/*
 * Tests view naming through ViewConfigItem.SetViewName against the view names already in a
 * Document, the snapshot of a type missing from the project, and the empty opening curve
 * validator. Naming failures go to the static AssemblyErrorLoger.Items list, so each naming test
 * clears it first and counts entries afterwards.
 */
using Autodesk.Revit.DB;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using TorriNix.Revit.FramingExtensions4D.Classes.Framing.Update;
using TorriNix.Revit.FramingExtensions4D.Classes.WorkShop;
using TorriNix.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using TorriNix.WorkshopDrawings.Assembly.Log;
using Xunit;

public class WorkshopTests
{
    [Fact]
    public void ViewGetsAFreeNameWhileATakenOneIsLoggedWithoutRetries()
    {
        var document = new Document();
        // A-Plan is taken before naming starts.
        new View(document, "A-Plan");
        var view = new View(document, "Draft");
        var config = new ViewConfigItem();
        AssemblyErrorLoger.Items.Clear();

        // The prefix goes before the name, giving A-Wall 1.
        Assert.True(config.SetViewName(view, "Wall 1", "A-"));
        Assert.Equal("A-Wall 1", view.Name);
        // A null view or a blank name returns true and logs nothing, and the view keeps A-Wall 1.
        Assert.True(config.SetViewName(null, "Plan"));
        Assert.True(config.SetViewName(view, " "));
        Assert.Empty(AssemblyErrorLoger.Items);
        // A taken name without retry returns false, leaves the view name unchanged and logs one
        // entry.
        Assert.False(config.SetViewName(view, "Plan", "A-"));
        Assert.Equal("A-Wall 1", view.Name);
        Assert.Single(AssemblyErrorLoger.Items);
    }

    [Fact]
    public void TakenNameIsRetriedWithANumberAndTheFailureLogged()
    {
        var document = new Document();
        new View(document, "A-Plan");
        new View(document, "A-Plan1");
        var view = new View(document, "Draft");
        var config = new ViewConfigItem();
        AssemblyErrorLoger.Items.Clear();

        // With A-Plan and A-Plan1 both taken, the retry appends the next free number, 2. The call
        // still returns false and logs the name that failed.
        Assert.False(config.SetViewName(view, "Plan", "A-", tryToSetOtherNameIfFailedToSetPassedOne: true));
        Assert.Equal("A-Plan2", view.Name);
        var logged = Assert.Single(AssemblyErrorLoger.Items);
        Assert.Equal((ReportItemType.Error, (Element)view, "The assembly view could not be named \"A-Plan\"."), logged);

        // With addErrorsToLog false, the log stays at its single entry.
        Assert.False(config.SetViewName(view, "Plan", "A-", true, addErrorsToLog: false));
        Assert.Single(AssemblyErrorLoger.Items);
    }

    [Fact]
    public void MissingTypeSnapshotMatchesOnNamesAndUidOnly()
    {
        var saved = new SerializedType { TypeName = "45x145", TypeFamilyName = "Stud", TypeUID = "u1", Width = 0.15, Depth = 0.48 };
        var snapshot = new OriginalTypeInfoNotFoundInCurrentProject(saved);
        Assert.Equal(("Stud", 0.48), (snapshot.TypeFamilyName, snapshot.Depth));
        // Only names and UID are compared, so Width 9 against 0.15 still matches while UID u2 does
        // not.
        Assert.True(snapshot.IsEqaulTo(new CommonTypeInfoBase { TypeName = "45x145", TypeFamilyName = "Stud", TypeUID = "u1", Width = 9 }));
        Assert.False(snapshot.IsEqaulTo(new SerializedType { TypeName = "45x145", TypeFamilyName = "Stud", TypeUID = "u2" }));
        Assert.False(snapshot.IsEqaulTo((CommonTypeInfoBase)null));
        // A snapshot built from raw values with zero sizes equals the saved type.
        Assert.True(new OriginalTypeInfoNotFoundInCurrentProject("Stud", "45x145", "u1", 0, 0).IsEqaulTo(saved));
    }

    [Fact]
    public void EmptyValidatorAcceptsEveryCurve()
    {
        IOpeningCurveValidator validator = new EmptyValidator();
        Assert.True(validator.IsCurveValidForFrame(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0))));
        // Even a null curve is accepted.
        Assert.True(validator.IsCurveValidForFrame(null));
    }
}
