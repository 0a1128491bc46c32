/*
 * Checks the view models behind the framing and assemblies configuration trees: which nodes and
 * tabs exist, which preview picture each tab shows for the current settings, and how names,
 * visibility and pictures reach the tab objects the window binds to. SmartAssembliesTreeWindowVM
 * follows changes on the settings object it is given, so pictures are read again after each
 * change. TreeNodesInfoVM builds its nodes from host type, material and configuration type. Some
 * tests set the static GLOBAL_STATE and GLOBAL_SETTINGS fields and restore them in finally,
 * because those values are shared by every test.
 */
using System.ComponentModel;
using Autodesk.Revit.DB.Structure;
using TorriNix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using TorriNix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using TorriNix.Revit.FramingExtensions4D;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using TorriNix.Revit.FramingExtensions4D.Classes.Mark;
using TorriNix.Revit.FramingExtensions4D.Forms;
using TorriNix.Revit.FramingExtensions4D.Forms.RP;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TorriNix.Wpf.Extensions.ObservableCollections;
using Xunit;

public class FramingTreesTests
{
    /// <summary>
    /// Returns the inner picture path of one tab of one node; the cast is needed to reach
    /// TabInnerImage on TreeViewTabProviderBase.
    /// </summary>
    private static string Inner(SmartAssembliesTreeWindowVM vm, int node, int tab) =>
        ((TorriNix.CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase)vm.TreeNodes[node].TabsProvider[tab]).TabInnerImage;

    [Fact]
    public void SmartAssembliesTreeHoldsItsNodesAndPicturesFollowTheSettings()
    {
        var settings = new SmartAssembliesSettingsVM();
        var vm = new SmartAssembliesTreeWindowVM(settings);
        // The four nodes come in a fixed order, and the first node has six tabs.
        Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "NotePositioning" },
            new[] { vm.TreeNodes[0].TAG, vm.TreeNodes[1].TAG, vm.TreeNodes[2].TAG, vm.TreeNodes[3].TAG });
        Assert.Equal(6, vm.TreeNodes[0].TabsProvider.Count);
        Assert.Equal("Smart Dimensions", vm.TreeNodes[1].TabsProvider[0].DisplayName);
        Assert.EndsWith(@"\CommonDimensioning.png", Inner(vm, 0, 0));
        Assert.EndsWith(@"\OpeningsTLDC.png", Inner(vm, 0, 4));

        // Selecting the first and third main-element priorities switches the common picture to its
        // FB variant.
        settings.MainElementPriorities.Priorities[0].IsSelected = true;
        settings.MainElementPriorities.Priorities[2].IsSelected = true;
        Assert.EndsWith(@"\CommonDimensioningFB.png", Inner(vm, 0, 0));

        // North-south positioning, joined cuts and an opening threshold of 6 switch the rules,
        // standard-cuts and openings pictures to their NS variants at once.
        settings.PositioningRule = DimensionPositioningRules.NorthSouth;
        settings.JoinStandartCuts = true;
        settings.JoinStandartAndNonStandartCuts = true;
        settings.CutIsOpeningIfBiggerThen = 6;
        Assert.EndsWith(@"\DimensioningRulesNS.png", Inner(vm, 0, 1));
        Assert.EndsWith(@"\StandartCutsNSJALL.png", Inner(vm, 0, 3));
        Assert.EndsWith(@"\OpeningsNSDO.png", Inner(vm, 0, 4));

        settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
        Assert.EndsWith(@"\JointDimensionsJ.png", Inner(vm, 0, 5));

        // Selecting the horizontal house priority changes the outer picture of the priority tab.
        settings.DimesnionPrioritys.Priority.Find(x => x.Item == DimensionableItemType.HorizontalHouse).IsSelected = true;
        Assert.EndsWith(@"\DimensionPrioritySideHH.png", vm.TreeNodes[2].TabsProvider[0] is TorriNix.CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase t ? t.TabOutterImage : null);

        var notes = settings.DimesnionPrioritys.NotePositioningSettings;
        // Top underline with joined corners gives the C picture; adding note underlines makes it
        // TC.
        notes.NoteUnderlineTop = true;
        notes.JoinDimensionCorners = true;
        Assert.EndsWith(@"\NotePositioningC.png", Inner(vm, 3, 0));
        notes.PutNoteUnderlines = true;
        Assert.EndsWith(@"\NotePositioningTC.png", Inner(vm, 3, 0));
    }

    [Fact]
    public void MainElementVisibilityChangeMarksTheSettingsModified()
    {
        var settings = new SmartAssembliesSettingsVM();
        // The window view model is only constructed, yet toggling visibility afterwards must still
        // mark the setting as modified.
        new SmartAssembliesTreeWindowVM(settings);
        Assert.False(settings.VisibilityMainElement.IsModified);
        settings.VisibilityMainElement.IsVisible = false;
        Assert.True(settings.VisibilityMainElement.IsModified);
    }

    [Fact]
    public void FramingTreeFollowsTheHostAndPushesOntoTheRealTabs()
    {
        // A floor host renames the ridge node to Rim Joist, hides door framing and uses floor
        // preview keys and pictures under Tree\FloorFrame.
        var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        Assert.Equal((FrameHostType.FloorFrame, "Rim Joist", false), (floor.Ft, floor.Ridge.DisplayName, floor.DoorFraming.IsVisible));
        Assert.Equal(("FloorOpeningFrame", "FloorWindowFraming", "Bridging"), (floor.OpeningFraming.PreviewResourceImage, floor.WindowFraming.PreviewResourceImage, floor.Nogging2.PreviewResourceImage));
        Assert.EndsWith(@"\Tree\FloorFrame\ContinuousNoging.png", floor.Nogging2.ResourceImage);
        Assert.Equal("Wall Framing", floor.WallFraming.DisplayName);
        Assert.Equal("Free End Connection", new TreeNodesInfoVM(FrameHostType.WallFrame).FConnection.DisplayName);

        var realTabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
        {
            new NameIRuleParameterProviderExtended { TAG = "DoorFraming" },
            new NameIRuleParameterProviderExtended { TAG = "Ridge" }
        };
        // SetTo matches real tabs by TAG and copies name, visibility and picture onto them.
        floor.SetTo(realTabs);
        Assert.Equal(("Door Framing", false), (realTabs[0].Name, realTabs[0].IsVisible));
        Assert.Equal(floor.Ridge.ResourceImage, realTabs[1].ImageResourceName);

        // With OPEN_ALL_TREE set, SetTo leaves the door tab visible although its node is hidden;
        // the flag is static, so finally resets it.
        GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
        try
        {
            realTabs[0].IsVisible = true;
            floor.SetTo(realTabs);
            Assert.True(realTabs[0].IsVisible);
        }
        finally
        {
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }
    }

    [Fact]
    public void RoofConcreteAndConfigurationTypesChangeTheTree()
    {
        // Host type and material are set globally to roof and concrete for the checks below and
        // put back to wall and wood afterwards.
        GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.ROOF;
        GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Concrete;
        try
        {
            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame, StructuralMaterialType.Concrete);
            Assert.Equal(("Rafters and Plates", "RoofWallFrame", "Bridging"), (roof.WallFraming.DisplayName, roof.CommonSettings.PreviewResourceImage, roof.Nogging.PreviewResourceImage));
            Assert.EndsWith(@"\Tree\RoofFrame\Noging.png", roof.Nogging.ResourceImage);
            Assert.False(TreeNodesInfoVM.IsConcreteVisible());
            Assert.False(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood).Nogging.IsVisible);
        }
        finally
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.WALL;
            GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
        }
        // Each factory sets its own configuration type, and floor siding renames the nogging node
        // to Transverse Flooring.
        var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
        Assert.Equal((ConfigurationType.Siding, "Transverse Flooring"), (siding.Ct, siding.Nogging.DisplayName));
        Assert.Equal(ConfigurationType.Batting, TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame).Ct);
        Assert.Equal(ConfigurationType.WoodLog, TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).Ct);
        Assert.Equal(ConfigurationType.VerticalSiding, TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame).Ct);
    }

    /// <summary>
    /// The key joins a prefix from configuration and host type with the tag and a stud-type suffix:
    /// a batten wall header gives BattenWindowFraming_Header, a wood wall sill under DoorFraming
    /// gives WindowFraming_Sill, and a king stud under WallFraming gives OpeningFrame.
    /// </summary>
    [Theory]
    [InlineData(ConfigurationType.Batting, FrameHostType.WallFrame, "WindowFraming", StudType.HeaderStud, "BattenWindowFraming_Header")]
    [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "DoorFraming", StudType.SillStud, "WindowFraming_Sill")]
    [InlineData(ConfigurationType.Wood, FrameHostType.FloorFrame, "Bottom_Plate_Cut", StudType.BottomStud, "FloorWallFraming_Bottom_Plate_Cut")]
    [InlineData(ConfigurationType.Wood, FrameHostType.RoofFrame, "WindowFraming", StudType.HeaderStud, "RoofWindowFraming_Header")]
    [InlineData(ConfigurationType.Siding, FrameHostType.WallFrame, "Nogging", StudType.NoggingStud, "LogNogging")]
    [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "WallFraming", StudType.KingStud, "OpeningFrame")]
    public void PreviewKeyComesFromConfigurationHostTagAndStudType(ConfigurationType ct, FrameHostType ft, string tag, StudType stud, string key)
    {
        Assert.Equal(key, new TreeNodesInfoVM { Ct = ct, Ft = ft }.GetPreviewImage(tag, stud));
    }

    [Fact]
    public void DoorStudsWithoutTheirOwnPictureUseTheDoorNodesKey()
    {
        // A stud type with no picture of its own under DoorFraming falls back to the door node's
        // preview key.
        var tree = new TreeNodesInfoVM();
        Assert.Equal(tree.DoorFraming.PreviewResourceImage, tree.GetPreviewImage("DoorFraming", StudType.BottomTrimmerStud));
    }

    [Fact]
    public void TabsAreNamedAfterTheirStudTypeWithNoggingNumbers()
    {
        // The tabs cover each naming case: a plain stud name, nogging indexes, a custom name, an
        // INVALID stud type, and a tab nested in an opening provider's rule parameters.
        var plain = new NoggingInfoVM { TAG = "Plain", StudsType = StudType.TopCrippleStud };
        var second = new NoggingInfoVM { TAG = "N", StudsType = StudType.NoggingStud, Index = 1 };
        var block = new NoggingBlockVm { TAG = "B", StudsType = StudType.NoggingStud, Index = 2 };
        var custom = new NoggingInfoVM { TAG = "CustomDisplayName", StudsType = StudType.KingStud, DisplayName = "Mine" };
        var invalid = new NoggingInfoVM { TAG = "X", GroupName = "Group", StudsType = StudType.INVALID };
        var nested = new NoggingInfoVM { TAG = "Inner", StudsType = StudType.SillStud, Index = 3 };
        var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "JoinedTrimmerCustomType", StudsType = StudType.KingStud, DisplayName = "Kept" };
        opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nested } });
        var node = new NameIRuleParameterProviderExtended { TAG = "WallFraming" };
        foreach (var tab in new IRuleParameterExtendedProvider[] { plain, second, block, custom, invalid, opening })
        {
            node.RuleParamProvider.Add(tab);
        }
        var skipped = new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud" };
        var untouched = new NoggingInfoVM { TAG = "T", StudsType = StudType.KingStud, DisplayName = "Old" };
        skipped.RuleParamProvider.Add(untouched);

        // Tabs are renamed from their stud type, and a nogging index adds a Roman numeral one
        // above it, so 1 gives II and 3 gives IV, while NoggingBlockVm with index 2 gets 3. A
        // CustomDisplayName or JoinedTrimmerCustomType tag keeps its name, INVALID takes the group
        // name, the nested tab is still renamed, and the DetailsOnStud node is skipped.
        new TreeNodesInfoVM().SetTabNames(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { node, skipped }, StructuralMaterialType.Wood);

        Assert.Equal("Top Cripple Stud", plain.DisplayName);
        Assert.Equal("Nogging Stud II", second.DisplayName);
        Assert.Equal("Nogging Stud 3", block.DisplayName);
        Assert.Equal(("Mine", "Group", "Kept"), (custom.DisplayName, invalid.DisplayName, opening.DisplayName));
        Assert.Equal("Sill Stud IV", nested.DisplayName);
        Assert.Equal("Old", untouched.DisplayName);
    }
}
