/*
 * Covers several small helpers, one test each: the empty cut precollector, the radiator symbol
 * text, the theme registry, logging level labels, the failure preprocessor, the line comparer and
 * HSL to RGB conversion. Tests that depend on the thread culture or on console output switch them
 * and restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using Autodesk.Revit.DB;
using TorriNix.Geometry;
using TorriNix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using TorriNix.LoggingUtility.Enums;
using TorriNix.Revit.Extentions.Calculate.Heating;
using TorriNix.Revit.Extentions.Forms;
using TorriNix.Utilities.ColorUtilities;
using TorriNix.Wpf.Styles;
using Xunit;

public class SmallPartsTests
{
    [Fact]
    public void EmptyCutPrecollectorHandsOutItsOneSharedList()
    {
        // The collector ignores its arguments, null included, and the second call returns the very
        // list from the first.
        var collector = new CutsPrecollectorEmpty();
        var first = collector.CollectPossibleCuts(null, new List<TorriNix.GeometryAnalyzer.Models.FaceInfo>());
        Assert.Empty(first);
        Assert.Same(first, collector.CollectPossibleCuts(null, null));
    }

    [Fact]
    public void RadiatorSymbolDescribesIdPowerAndLength()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        // Invariant culture makes the power print as 1250.5 with a point, whatever the machine
        // culture.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            var info = new RadiatorSymbolInfo(new FamilySymbol { Id = new ElementId(42) }, 1250.5, 0.6);
            Assert.Equal("symbolId=42;Power=1250.5;Length=0.6", info.ToString());
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ThemeRegistryHoldsCommonLightAndDark()
    {
        var themes = new AvailableThemeResources();
        Assert.NotNull(themes.CommonResources);
        Assert.Equal(new List<ThemeType> { ThemeType.Light, ThemeType.Dark }, new List<ThemeType>(themes.ThemesResources.Keys));
        Assert.NotSame(themes.ThemesResources[ThemeType.Light], themes.ThemesResources[ThemeType.Dark]);
    }

    [Fact]
    public void LoggingLevelsCarryTheirDisplayLabels()
    {
        // Reads the DescriptionAttribute on the enum field by reflection; a value without one
        // would throw at index 0.
        string Label(LoggingType type) =>
            ((DescriptionAttribute)typeof(LoggingType).GetField(type.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)[0]).Description;
        Assert.Equal("SOFT ERROR", Label(LoggingType.SoftError));
        Assert.Equal(4, (int)LoggingType.HardError);
    }

    /// <summary>
    /// Builds an accessor holding one failure message, mapped to the resolution types already tried
    /// for it.
    /// </summary>
    private static FailuresAccessor Failures(FailureDefinitionId id, params FailureResolutionType[] attempted) =>
        new FailuresAccessor(new Dictionary<FailureMessageAccessor, IList<FailureResolutionType>>
        {
            [new FailureMessageAccessor(id)] = attempted
        });

    [Fact]
    public void FailurePreprocessorRollsBackOnlyUnresolvableOrFailedTypeCreation()
    {
        var swallower = new CantReplaceWarningSwallower();
        var other = new FailureDefinitionId(Guid.NewGuid());
        // An unrelated failure with one attempted resolution continues, while CannotMakeTypeCB
        // rolls back with no attempts at all.
        Assert.Equal(FailureProcessingResult.Continue, swallower.PreprocessFailures(Failures(other, FailureResolutionType.Default)));
        Assert.Equal(FailureProcessingResult.ProceedWithRollBack,
            swallower.PreprocessFailures(Failures(BuiltInFailures.FamilyFailures.CannotMakeTypeCB)));

        var output = Console.Out;
        var dialog = new StringWriter();
        // The preprocessor reports through the console, so output goes to a StringWriter and is
        // restored before the text is checked.
        Console.SetOut(dialog);
        try
        {
            // Three resolution types already tried for the same failure lead to a rollback.
            var result = swallower.PreprocessFailures(Failures(other,
                FailureResolutionType.Default, FailureResolutionType.FixElements, FailureResolutionType.DeleteElements));
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, result);
        }
        finally
        {
            Console.SetOut(output);
        }
        Assert.Contains("Cannot resolve failures", dialog.ToString());
    }

    [Fact]
    public void LineComparerMatchesSameOrderedEndPointsOnly()
    {
        var comparer = new LineComparer();
        // Lines compare equal only when start and end points match in the same order. The reversed
        // line differs, and the set keeps one of the two equal lines.
        var a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3));
        var same = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3));
        var reversed = Line.CreateBound(new XYZ(1, 2, 3), new XYZ(0, 0, 0));
        Assert.True(comparer.Equals(a, same));
        Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(same));
        Assert.False(comparer.Equals(a, reversed));
        Assert.Single(new HashSet<Line>(new[] { a, same }, comparer));
    }

    [Fact]
    public void HslConvertsToRgbAndBack()
    {
        ColorRGB red = ColorRGB.FromHSL(0, 1, 0.5);
        Assert.Equal((255, 0, 0, 255), (red.R, red.G, red.B, red.A));
        // Hue 1.0 is a full turn and gives the same red as hue 0.
        red = ColorRGB.FromHSL(1.0, 1, 0.5);
        Assert.Equal((255, 0, 0), (red.R, red.G, red.B));
        // In HSL, chroma is (1-|2*0.25-1|)*0.5 = 0.25 with offset 0.125, and hue 90 degrees gives
        // R 0.25, G 0.375, B 0.125. Times 255 these round to 64, 96 and 32, and alpha 0.5 gives
        // 128.
        ColorRGB color = ColorRGB.FromHSLA(0.25, 0.5, 0.25, 0.5);
        Assert.Equal((64, 96, 32, 128), (color.R, color.G, color.B, color.A));
        // Converting back recovers H, S and L to two decimal places.
        Assert.Equal(0.25f, color.H, 2);
        Assert.Equal(0.5f, color.S, 2);
        Assert.Equal(0.25f, color.L, 2);
    }

    [Fact]
    public void HslClampsAlphaAboveOneAndGivesGreyWithoutSaturation()
    {
        // An alpha above 1 ends at 255.
        Assert.Equal(255, ColorRGB.FromHSLA(0.5, 1, 0.5, 2).A);
        // With saturation 0 the hue has no effect, and lightness 0.5 gives 128 on every channel.
        ColorRGB grey = ColorRGB.FromHSL(0.7, 0, 0.5);
        Assert.Equal((128, 128, 128), (grey.R, grey.G, grey.B));
        // A negative alpha throws OverflowException.
        Assert.Throws<OverflowException>(() => ColorRGB.FromHSLA(0, 1, 0.5, -1));
    }
}
