/*
 * Tests ConfigAppDomain, which keeps session settings as named AppDomain values: starting a
 * session, the sub-product checks, language storage and help-address lookup.
 */
using Ac.Products;
using MitaLio.ProgressBar;
using MitaLio.Utilities.AppDomainUtils;
using Xunit;

namespace MitaLio.Tests;

public class ConfigAppDomainTests
{
    [Fact]
    public void InitAppDomainStoresTheSessionAndHidesCancel()
    {
        ConfigAppDomain.SetActiveFunction("Framing");
        // Traced from the asserts: the third argument is stored as the sub-product, the fourth as
        // the help address and the fifth as the display name. The call also clears the active
        // function set just before and hides the progress cancel button.
        ConfigAppDomain.InitAppDomain("de", "Product", "Sub", "https://help.invalid/", "Display");

        Assert.Equal("https://help.invalid/", ConfigAppDomain.GetHelpUrl());
        Assert.Equal("Sub", ConfigAppDomain.GetValue("ApplicationData_SubProductH77", ""));
        Assert.Equal("Display", ConfigAppDomain.GetComponentDisplayName());
        Assert.Equal("", ConfigAppDomain.GetActiveFunction());
        Assert.False(Progress.CancelButtonVisible);
    }

    /// <summary>
    /// Only "CLT" and "OAK" count as CLT, and "DOCUMENTATION" in either the sub-product or its CLT
    /// value counts as smart documentation; "clt" matches neither, so the check is case-sensitive.
    /// </summary>
    [Theory]
    [InlineData("CLT", "", true, false)]
    [InlineData("OAK", "", true, false)]
    [InlineData("DOCUMENTATION", "", false, true)]
    [InlineData("WOOD", "DOCUMENTATION", false, true)]
    [InlineData("clt", "", false, false)]
    public void SubProductChecks(string subProduct, string cltSubProduct, bool clt, bool documentation)
    {
        ConfigAppDomain.SetValue("ApplicationData_SubProductH77", subProduct);
        ConfigAppDomain.SetValue("ApplicationData_SubProductH77CLT", cltSubProduct);

        Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
        Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
        Assert.Equal(clt || documentation, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
    }

    [Fact]
    public void BlankLanguageIsStoredAsEnglish()
    {
        ConfigAppDomain.SetDesiredLanguage("fr");
        // A blank language replaces the earlier "fr" with "en", so the "xx" default is not used.
        ConfigAppDomain.SetDesiredLanguage("  ");
        Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
    }

    [Fact]
    public void HelpAddressComesFromTheComponentsAppGuid()
    {
        // The key is the AppGuid parameter's value followed by "HelpUrl". A Name parameter with
        // the same value is ignored, and null parameters give an empty string.
        ConfigAppDomain.SetValue("guid-1HelpUrl", "https://help.invalid/framing");
        Component component = new Component();
        component.Parameters.Add(new Parameter { Key = "Name", Value = "guid-1" });
        Assert.Equal(string.Empty, ConfigAppDomain.GetHelpAdress(component));

        component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "guid-1" });
        Assert.Equal("https://help.invalid/framing", ConfigAppDomain.GetHelpAdress(component));

        Assert.Equal(string.Empty, ConfigAppDomain.GetHelpAdress(new Component { Parameters = null }));
    }
}
