/*
 * Checks the localization helpers against test resources. SmartBrowserMui formats strings and
 * fills in a form's control texts, TranslateExtension resolves keys with a fallback, postfix and
 * upper-casing, and ResourceProviderExtension rejects a missing key.
 */
using System;
using TorriNix.SmartBrowser.Mui;
using TorriNix.Tests;
using TorriNix.Wpf.Controls.Converters;
using Xunit;

public class LocalizationTests
{
    [Fact]
    public void SmartBrowserFormatsStringsFromTheCallersResources()
    {
        Assert.Equal("Hello Ann, 3 items", SmartBrowserMui.GetString("Greeting", new object[] { "Ann", 3 }));
        Assert.Equal("fallback", SmartBrowserMui.GetString("Greeting", "fallback"));
    }

    [Fact]
    public void SmartBrowserLocalizesAFormAndItsNestedControls()
    {
        using (var form = new LocalizedForm())
        {
            // Texts are also set through the nested panel, yet the help button still reads Help,
            // the text its constructor gave it.
            SmartBrowserMui.SetControlsText(form);
            Assert.Equal("Smart browser", form.Text);
            Assert.Equal("Accept", form.OkButton.Text);
            Assert.Equal("Help", form.HelpButtonInPanel.Text);
        }
    }

    [Fact]
    public void TranslateFindsKeysInLoadedPartsElseFallsBackThenAddsPostfixAndUpperCases()
    {
        var translate = new TranslateExtension("missingKey", "Width") { Postfix = ":" };
        // missingKey resolves to nothing, so the default Width is used and the postfix appended,
        // giving Width:.
        Assert.Equal("Width:", translate.ProvideValue(null));
        translate.ToUpper = true;
        Assert.Equal("WIDTH:", translate.ProvideValue(null));
        // With no key found and no default, the result is an empty string, not null.
        Assert.Equal("", new TranslateExtension { Key = "missingKey" }.ProvideValue(null));
        // A key held only by a loaded part's string resources is found there.
        _ = typeof(TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig.NailingSettingsXAxis).Assembly;
        var bracing = new TranslateExtension("globalCaptionBracing", "DEFAULT") { Postfix = ":", ToUpper = true };
        Assert.Equal("BRACING:", bracing.ProvideValue(null));
    }

    [Fact]
    public void SharedResourceNeedsAKey()
    {
        // Leaving Key unset makes ProvideValue throw ArgumentNullException.
        Assert.Throws<ArgumentNullException>(() => new ResourceProviderExtension().ProvideValue(null));
    }
}
