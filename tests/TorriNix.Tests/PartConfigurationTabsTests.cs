/*
 * Tests the framing tool's configuration tab view models: captions from resources, pack-URI
 * picture paths, and how hover, builder settings, host type, material and UI culture change those
 * paths. Picture folders follow the static GLOBAL_STATE host type and material, which every test
 * shares. WithTool therefore sets them only around one test body and puts them back afterwards.
 * Tests that change the thread's UI culture restore it the same way.
 */
using System.Globalization;
using System.Threading;
using Autodesk.Revit.DB.Structure;
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;
using TorriNix.Revit.FramingExtensions4D;
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using TorriNix.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

public class PartConfigurationTabsTests
{
    /// <summary>
    /// Pack URI prefix of the picture folder inside the framing assembly; every expected path is
    /// this prefix plus a relative path with backslashes.
    /// </summary>
    private const string Images = @"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";

    /// <summary>
    /// Restores WALL and Wood even when the assertion throws. The tests that never call this expect
    /// the plain Images folder, which the theories below tie to that pair.
    /// </summary>
    private static void WithTool(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE host, StructuralMaterialType material, System.Action test)
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = host;
        GLOBAL_STATE.TOOL_MATERIAL = material;
        try
        {
            test();
        }
        finally
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.WALL;
            GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
        }
    }

    [Fact]
    public void TabShowsItsCaptionAndDefaultPicturesAndSwitchesThemOnHover()
    {
        var tab = new SplitSettingsTabProvider();
        Assert.Equal(("SplitSettingsTab", "Special Layout"), (tab.TAG, tab.DisplayName));
        // The inner picture is the 2D file and the outer picture the 3D file of the same base
        // name.
        Assert.Equal(Images + @"Images\Tabs\SheathingLayout\Sheathing_LayoutTree_Tab2_2D.png", tab.TabInnerImage);
        Assert.Equal(Images + @"Images\Tabs\SheathingLayout\Sheathing_LayoutTree_Tab2_3D.png", tab.TabOutterImage);

        // Hovering a caption appends its DisplayImage to the inner picture name, so Tab2_2D
        // becomes Tab2_2D_A, while the outer 3D picture stays.
        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A" });
        Assert.EndsWith("Tab2_2D_A.png", tab.TabInnerImage);
        Assert.EndsWith("Tab2_3D.png", tab.TabOutterImage);
        // A parameter that is not a UiGroupCaption leaves the hover picture as it was.
        tab.MouseEnterCommand.Execute("not a caption");
        Assert.EndsWith("Tab2_2D_A.png", tab.TabInnerImage);
        // Leaving restores the default inner picture.
        tab.MouseLeaveCommand.Execute(null);
        Assert.EndsWith("Tab2_2D.png", tab.TabInnerImage);
    }

    [Fact]
    public void CaptionsComeFromTheFramingResources()
    {
        Assert.Equal("T Connection - Inner Sheathing", new ConnectionTabProvider().DisplayName);
        Assert.Equal("CNC Nailing", new CncNailingTab().GroupBoxDisplayName);
        // An unknown resource code falls back to the second argument.
        Assert.Equal("Fallback", new ExteriorSheatingNailingTab("noSuchCode", "Fallback", "globalCaptionOuterSheating", "").DisplayName);
    }

    /// <summary>
    /// Wall uses Images for wood and ImagesM for steel, floor with wood uses ImagesFloorWood, and
    /// roof with steel shares ImagesFloorMetal with floor.
    /// </summary>
    [Theory]
    [InlineData(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.WALL, StructuralMaterialType.Wood, @"Images\Tabs\CNC\")]
    [InlineData(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.WALL, StructuralMaterialType.Steel, @"ImagesM\Tabs\CNC\")]
    [InlineData(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.FLOOR, StructuralMaterialType.Wood, @"ImagesFloorWood\Tabs\CNC\")]
    [InlineData(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.ROOF, StructuralMaterialType.Steel, @"ImagesFloorMetal\Tabs\CNC\")]
    public void PictureFolderFollowsHostAndMaterial(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE host, StructuralMaterialType material, string folder)
    {
        WithTool(host, material, () => Assert.Equal(Images + folder + "MembraneNailing_Tab_2D.png", new MembraneNailingConfigTab().TabInnerImage));
    }

    [Theory]
    [InlineData(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.WALL, StructuralMaterialType.Wood, @"NonSheathingParts\Images\")]
    [InlineData(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.WALL, StructuralMaterialType.Steel, @"NonSheathingParts\ImagesM\")]
    [InlineData(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.FLOOR, StructuralMaterialType.Wood, @"NonSheathingParts\ImagesFloorWood\")]
    [InlineData(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE.FLOOR, StructuralMaterialType.Steel, @"NonSheathingParts\ImagesFloorMetal\")]
    public void NonSheathingPartsHaveTheirOwnPictureFolders(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE host, StructuralMaterialType material, string folder)
    {
        WithTool(host, material, () =>
        {
            // The base path names the wall-wood folder. SetDefaultImages swaps that last folder
            // for the one matching host and material, so FLOOR with Steel gives
            // NonSheathingParts\ImagesFloorMetal\Stud_3D.png.
            var tab = new MouseMoveChangeImageTabBase { BaseImagePath = Images + @"NonSheathingParts\Images\", BaseImageName = "Stud" };
            tab.SetDefaultImages();
            Assert.Equal(Images + folder + "Stud_3D.png", tab.TabOutterImage);
        });
    }

    [Fact]
    public void BuiltTabsHandThemselvesToTheAddAndRemoveActions()
    {
        TreeViewTabProviderWithAddRemove added = null, removed = null;
        // The setters chain, and Build turns the collected tag, caption, data and actions into one
        // tab.
        var tab = AddRemoveConfigurationTabBuilder.InitNew()
            .SetTagName("Nailing2").SetDisplayName("Nailing 2").SetDataContext(42)
            .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => added = t))
            .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => removed = t))
            .Build();
        // A built tab hides its outer picture and gets the CNC siding nailing picture as its inner
        // default.
        Assert.Equal(("Nailing2", "Nailing 2", 42, false), (tab.TAG, tab.DisplayName, (int)tab.Data, tab.TabOutterImageVisible));
        Assert.EndsWith(@"Images\Tabs\CNC\SidingNailing_Tab_2D.png", tab.TabInnerImage);
        // Both commands hand the tab itself to the matching WeakAction, which the Same checks
        // below confirm.
        tab.AddTabCommand.Execute(null);
        tab.RemoveTabCommand.Execute(null);
        Assert.Same(tab, added);
        Assert.Same(tab, removed);
        // Without an add action, the add command cannot execute.
        Assert.False(AddRemoveConfigurationTabBuilder.InitNew().Build().AddTabCommand.CanExecute(null));
    }

    [Fact]
    public void PointFaceTabsShowTheirPictureInTheUiLanguageAndAskBeforeRemoving()
    {
        var culture = Thread.CurrentThread.CurrentUICulture;
        try
        {
            // Under en-US the picture name has no language suffix; under de-DE it ends in _de.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Assert.EndsWith(@"SmartDetails\Resources\Images\Tabs\PointEndFacesTree_Tab1_2D_X.png", new PointEndFacesTab(null, null, null, null).TabInnerImage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            // The two WeakFunc predicates decide CanExecute of the add and remove commands, in
            // that order: true allows adding, false blocks removing.
            var tab = new PointSideFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(_ => { }), new WeakAction<TreeViewTabProviderWithAddRemove>(_ => { }),
                new WeakFunc<bool>(() => true), new WeakFunc<bool>(() => false));
            Assert.Equal(("PointSideFacesTab", true), (tab.TAG, tab.TabInnerImage.EndsWith(@"Tabs\PointSideFacesTree_Tab1_2D_X_de.png")));
            Assert.True(tab.AddTabCommand.CanExecute(null));
            Assert.False(tab.RemoveTabCommand.CanExecute(null));
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
