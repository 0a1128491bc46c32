/*
 * Checks ConfigAppDomain, which keeps product settings as AppDomain data so every caller in the
 * domain reads the same values. Tests set keys directly or through InitAppDomain and clear them
 * afterwards, because the data outlives each test.
 */
using System;
using Ac.Products;
using TorriNix.ProgressBar;
using TorriNix.Utilities.AppDomainUtils;
using Xunit;

public class ConfigAppDomainTests
{
    [Fact]
    public void InitStoresTheSettingsForTheWholeAppDomain()
    {
        // InitAppDomain stores the language under its own key, keeps the help address and display
        // name, leaves the active function empty and hides the progress cancel button.
        ConfigAppDomain.InitAppDomain("DE", "TorriNixTest", "MEP", "https://help.example/", "Framing 1.0");
        Assert.Equal("DE", AppDomain.CurrentDomain.GetData("PelreLiaRevitBidExtentionsH37.LocalizationLanguage"));
        Assert.Equal("https://help.example/", ConfigAppDomain.GetHelpUrl());
        Assert.Equal("Framing 1.0", ConfigAppDomain.GetComponentDisplayName());
        Assert.Equal("", ConfigAppDomain.GetActiveFunction());
        Assert.False(Progress.CancelButtonVisible);
        AppDomain.CurrentDomain.SetData("ApplicationData_ProductH37", null);
        AppDomain.CurrentDomain.SetData("ApplicationData_SubProductH37", null);
    }

    /// <summary>
    /// Matching is case-sensitive, so lower-case clt counts as neither; OAK also counts as CLT, and
    /// DOCUMENTATION under the CLT variant key turns the documentation check on while the main key
    /// is MEP.
    /// </summary>
    [Theory]
    [InlineData("CLT", null, true, false)]
    [InlineData("OAK", null, true, false)]
    [InlineData("DOCUMENTATION", null, false, true)]
    [InlineData("MEP", "DOCUMENTATION", false, true)]
    [InlineData("clt", null, false, false)]
    public void SubProductChecksAreExact(string subProduct, string cltVariant, bool clt, bool documentation)
    {
        ConfigAppDomain.SetValue("ApplicationData_SubProductH37", subProduct);
        AppDomain.CurrentDomain.SetData("ApplicationData_SubProductH37CLT", cltVariant);
        try
        {
            Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
            Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
            Assert.Equal(clt || documentation, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }
        finally
        {
            AppDomain.CurrentDomain.SetData("ApplicationData_SubProductH37", null);
            AppDomain.CurrentDomain.SetData("ApplicationData_SubProductH37CLT", null);
        }
    }

    [Fact]
    public void LanguageAndDockSettingsFallBackToDefaults()
    {
        // With a blank language stored, the getter returns en even though xx is passed; the dock
        // and component getters give their fixed values or echo the argument.
        ConfigAppDomain.SetDesiredLanguage(" ");
        Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
        ConfigAppDomain.SetDesiredLanguage("fr");
        Assert.Equal("fr", ConfigAppDomain.GetDesiredLanguage());
        Assert.Equal("TOOLS 4 BIM", ConfigAppDomain.GetPanelNameBySmartDock());
        Assert.Equal("vendor", ConfigAppDomain.GetDockVendorDomainValue("vendor"));
        Assert.Equal("tools4revit", ConfigAppDomain.GetComponentName());
    }

    [Fact]
    public void HelpAddressIsLookedUpByTheComponentsAppGuid()
    {
        // The help address is stored under the component's AppGuid value followed by HelpUrl; a
        // component with no AppGuid parameter, or with a GUID that has no such key, gets an empty
        // string.
        ConfigAppDomain.SetValue("1234HelpUrl", "https://help.example/component");
        var component = new Component();
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
        component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "1234" });
        Assert.Equal("https://help.example/component", ConfigAppDomain.GetHelpAdress(component));
        component.Parameters[0].Value = "5678";
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
    }
}
