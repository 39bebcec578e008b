/*
 * Tests string lookup: SmartBrowserMui and Localization resolving codes from string tables,
 * SetControlsText localizing a control tree, and TranslateExtension decorating its result.
 */
using System.Windows.Forms;
using Ac.Mui;
using MitaLio.SmartBrowser.Mui;
using MitaLio.Wpf.Controls.Converters;
using Xunit;

namespace MitaLio.Tests;

/// <summary>
/// A container defined in this assembly, so its controls are localized from this assembly's
/// strings.
/// </summary>
public class FramingPanel : Panel
{
}

public class LocalizationTests
{
    [Fact]
    public void SmartBrowserFallsBackToTheDefaultForAnUnknownCode()
    {
        // The code is not in SmartBrowserMui's own table, so the default is returned, or an empty
        // string when no default is given.
        Assert.Equal("Fallback", SmartBrowserMui.GetString("testCaptionWalls", "Fallback"));
        Assert.Equal("", SmartBrowserMui.GetString("testCaptionWalls"));
    }

    [Fact]
    public void CallersTableIsReadAndArgumentsFormatted()
    {
        // Localization finds "Walls" in this assembly's table; an unknown code with no default
        // comes back as the code itself.
        Assert.Equal("Walls", Localization.GetString("testCaptionWalls", "Fallback"));
        Assert.Equal("Walls", Localization.GetString("testCaptionWalls"));
        Assert.Equal("unknownCode", Localization.GetString("unknownCode"));
        // The arguments are formatted into the table entry.
        Assert.Equal("2 of 5 framed", SmartBrowserMui.GetString("testFramedCount", new object[] { 2, 5 }));
    }

    [Fact]
    public void SetControlsTextLocalizesNestedControls()
    {
        FramingPanel panel = new FramingPanel { Text = "unknownCode" };
        GroupBox group = new GroupBox { Text = "testCaptionWalls" };
        Label label = new Label { Text = "testCaptionWalls" };
        group.Controls.Add(label);
        panel.Controls.Add(group);

        // The unknown code on the panel stays as it is, while the nested group box and label are
        // translated.
        SmartBrowserMui.SetControlsText(panel);

        Assert.Equal("unknownCode", panel.Text);
        Assert.Equal("Walls", group.Text);
        Assert.Equal("Walls", label.Text);
    }

    [Fact]
    public void TranslateExtensionAddsPostfixAndUpperCases()
    {
        // The result is built from the default "Open" rather than "Walls", then upper-cased and
        // given the postfix.
        TranslateExtension extension = new TranslateExtension("testCaptionWalls", "Open") { Postfix = "...", ToUpper = true };
        Assert.Equal("OPEN...", extension.ProvideValue(null));

        Assert.Equal("unknownCode:", new TranslateExtension { Key = "unknownCode", Postfix = ":" }.ProvideValue(null));
    }
}
