/*
 * Checks the CNC export configuration classes: the default rows from InitNew, the placeholders for
 * enum values without a caption, how nailing settings treat null layouts and filters, and that
 * each config survives an XML round trip through ApplicationData. The constructor points the
 * product key at a GUID-named folder so the round-trip files land in an empty per-test folder,
 * which Dispose deletes. The last test moves filter rules into the three-row filter view model and
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using TorriNix.BimWordConstants.Definitions;
using TorriNix.Common.Filtering.Model;
using TorriNix.CommonControls.Filtering.Implementations.Persistance;
using TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorriNix.Utilities.AppDomainUtils;
using Xunit;

public class CncExportConfigTests : IDisposable
{
    private readonly string _product = "TorriNixTest-" + Guid.NewGuid().ToString("N");

    public CncExportConfigTests()
    {
        ConfigAppDomain.SetValue("ApplicationData_ProductH37", _product);
    }

    public void Dispose()
    {
        AppDomain.CurrentDomain.SetData("ApplicationData_ProductH37", null);
        string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), _product);
        if (Directory.Exists(root))
        {
            Directory.Delete(root, true);
        }
    }

    /// <summary>
    /// Writes to Cnc\&lt;TypeName&gt;.xml and reads the same file back, so each type gets its own
    /// file and a parse error surfaces as an exception from the default overload.
    /// </summary>
    private static T RoundTrip<T>(T config)
    {
        ApplicationData.SerializeXml(config, @"Cnc\" + typeof(T).Name + ".xml");
        return (T)ApplicationData.DeserializeXml(typeof(T), @"Cnc\" + typeof(T).Name + ".xml");
    }

    [Fact]
    public void NewMembraneAndMarkingConfigsHaveTheirDefaultRows()
    {
        var membrane = MembraneNailingConfig.InitNew();
        Assert.Equal(2, membrane.ConfigItems.Count);
        // The first membrane row is enabled, at position "1", with nailing device index 10.
        Assert.Equal(("1", true, 10), (membrane.ConfigItems[0].MembraneNailingOffsetTypePosition, membrane.ConfigItems[0].Perform, membrane.ConfigItems[0].NailingDeviceIndex));
        // Lengths are stored in feet; multiplying by 304.8 gives millimetres, so the second row
        // sits 25 mm from the edge with 50 mm spacing, compared to six decimals.
        Assert.Equal(25.0, membrane.ConfigItems[1].OffsetFromEdge * 304.8, 6);
        Assert.Equal(50.0, membrane.ConfigItems[1].NailingSpacing * 304.8, 6);

        var marking = NailersMarkingConfig.InitNew();
        // Marking rows come vertical first, then horizontal, at positions "1" and "2"; the second
        // row carries control code 1121.
        Assert.Equal(new[] { "Vertical Nailers", "Horizontal Nailers" }, new[] { marking.ConfigItems[0].MarkingLayerTypeCaption, marking.ConfigItems[1].MarkingLayerTypeCaption });
        Assert.Equal(new[] { "1", "2" }, new[] { marking.ConfigItems[0].MarkingLayerTypePosition, marking.ConfigItems[1].MarkingLayerTypePosition });
        Assert.Equal(1121, marking.ConfigItems[1].ControlCode);
    }

    [Fact]
    public void MarkingSidesFollowTheLayerAndUnknownValuesGetPlaceholders()
    {
        // Vertical nailers offer Both, Left and Right, and horizontal nailers Both, Bottom and
        // Top, in that order.
        Assert.Equal(new List<NailerMarkingSide> { NailerMarkingSide.Both, NailerMarkingSide.Left, NailerMarkingSide.Right },
            new NailersMarkingConfigItem(MarkingLayerType.VerticalNailers_Nr1, true, 1, 0).AvailableMarkingSides);
        Assert.Equal(new List<NailerMarkingSide> { NailerMarkingSide.Both, NailerMarkingSide.Bottom, NailerMarkingSide.Top },
            new NailersMarkingConfigItem(MarkingLayerType.HorizontalNailers_Nr2, true, 1, 0).AvailableMarkingSides);
        // 7 is cast to a value with no caption, so the extension methods return fixed placeholders
        // instead of throwing.
        Assert.Equal("--No Translation--", ((MarkingLayerType)7).GetCaption());
        Assert.Equal("-", ((MarkingLayerType)7).GetPossition());
        Assert.Equal("-", ((MembraneNailingOffsetType)7).GetPossition());
    }

    [Fact]
    public void NailingLayoutsStartAtTwoCentredNailsAndOnlyXAxisRepairsANullLayout()
    {
        // A new X-axis setting starts with two fixed nails and a 100 mm nail length, and a null
        // layout assigned to it is replaced by a fresh object.
        var xAxis = new NailingSettingsXAxis();
        Assert.Equal(2, xAxis.LayoutSettings.FixedNumberInteger);
        Assert.Equal(100.0, xAxis.NailLength * 304.8, 6);
        xAxis.LayoutSettings = null;
        Assert.NotNull(xAxis.LayoutSettings);

        // The rotated-plates configuration uses device 20 and, unlike the X-axis setting, keeps a
        // null layout as assigned.
        var rotated = new RotatedPlatesNailingConfiguration();
        Assert.Equal(20, rotated.NailingDeviceIndex);
        rotated.LayoutSettings = null;
        Assert.Null(rotated.LayoutSettings);

        // A null studs filter is replaced on assignment, so later code can add rules without a
        // null check.
        var studs = new PlatesToStudsNailingConfiguration { StudsFilter = null };
        Assert.NotNull(studs.StudsFilter);
        Assert.Equal(12, studs.NailingDeviceIndex);
        // InitNew stores the passed spacing unchanged.
        Assert.Equal(0.5, NailingSettingInline.InitNew(0.5).NailingSpacing);
    }

    [Fact]
    public void ConfigsSurviveAnXmlRoundTripInApplicationData()
    {
        var membrane = RoundTrip(MembraneNailingConfig.InitNew());
        // The offset-type enum of the second row comes back intact after serialisation.
        Assert.Equal(MembraneNailingOffsetType.VerticalEdge_Nr2, membrane.ConfigItems[1].NailingOffsetType);

        var markingConfig = NailersMarkingConfig.InitNew();
        markingConfig.ConfigItems[0].MarkingSide = NailerMarkingSide.Left;
        Assert.Equal(NailerMarkingSide.Left, RoundTrip(markingConfig).ConfigItems[0].MarkingSide);

        var studs = new PlatesToStudsNailingConfiguration { Perform = true, NailingDeviceIndex = 3 };
        studs.LayoutSettings.FixedNumberInteger = 4;
        // The rule inside the studs filter checks that nested collections are serialised, not only
        // the top-level fields.
        studs.StudsFilter.FilterRules.Rules.Add(new FilteringRule { ParameterName = "Mark", Value = "S1" });
        var readStuds = RoundTrip(studs);
        Assert.Equal((true, 3, 4), (readStuds.Perform, readStuds.NailingDeviceIndex, readStuds.LayoutSettings.FixedNumberInteger));
        Assert.Equal("S1", readStuds.StudsFilter.FilterRules.Rules[0].Value);

        Assert.Equal(7.5, RoundTrip(new PadsNailingConfiguration { IncrementalNailingSpacing = 7.5 }).IncrementalNailingSpacing);
        // Fresh plates and pads configurations default to None and keep it after the round trip.
        Assert.Equal(BottomPlateType.None, RoundTrip(PlatesConfiguration.InitNew()).PlatesTypes.BottomPlateAs);
        Assert.Equal(TopPadType.None, RoundTrip(PadsConfiguration.InitNew()).TopPadsAs);
        Assert.Equal(20, RoundTrip(new RotatedPlatesNailingConfiguration()).NailingDeviceIndex);
    }

    [Fact]
    public void MembersFilterRulesPassThroughTheThreeFilterViewModel()
    {
        var filter = new MembersFilter();
        filter.FilterRules.Operation = BooleanOperation.Or;
        filter.FilterRules.Rules.Add(new FilteringRule { ParameterName = "Mark", Value = "S1" });
        filter.FilterRules.Rules.Add(new FilteringRule { ParameterName = "Type", Value = "Stud" });

        // SetValuesByConfig fills the view model from the rules: two rules switch on the first two
        // rows and the third row stays inactive.
        PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(filter.FilterRulesVm, filter.FilterRules);
        Assert.Equal(new[] { true, true, false }, new[] { filter.FilterRulesVm.Rows[0].IsActive, filter.FilterRulesVm.Rows[1].IsActive, filter.FilterRulesVm.Rows[2].IsActive });
        filter.FilterRulesVm.Rows[0].IsActive = false;
        filter.FilterRulesVm.Rows[2].IsActive = true;
        filter.FilterRulesVm.Rows[2].ParameterName = "Level";
        filter.FilterRulesVm.Rows[2].Value = "L1";

        // Convert keeps the Or operation and only active rows, in row order, so turning off row 0
        // and filling row 2 gives Type then Level.
        var rules = PersitedFilterWithBooleanOperationManager<Element, Parameter>.Convert(filter.FilterRulesVm);
        Assert.Equal(BooleanOperation.Or, rules.Operation);
        Assert.Equal(new[] { "Type", "Level" }, rules.Rules.ConvertAll(x => x.ParameterName));
        Assert.NotNull(filter.ShowFiltersCommand);
    }
}
