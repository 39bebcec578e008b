/*
 * Checks ColorRGB's HSL conversions, with hue, saturation and lightness given as fractions from 0
 * to 1.
 */
using System.Drawing;
using MitaLio.Utilities.ColorUtilities;
using Xunit;

namespace MitaLio.Tests;

public class ColorRGBTests
{
    [Fact]
    public void ConvertsHslToColourAndBack()
    {
        Color cyan = ColorRGB.FromHSL(0.5, 1.0, 0.5);
        Assert.Equal(Color.FromArgb(255, 0, 255, 255), cyan);

        ColorRGB back = (ColorRGB)cyan;
        Assert.Equal(0.5f, back.H, 3);
        Assert.Equal(1.0f, back.S, 3);
        Assert.Equal(0.5f, back.L, 3);
    }

    [Fact]
    public void HueOfOneWrapsToRedAndAlphaIsCapped()
    {
        // Hue 1 lands on red like hue 0; lightness 0.25 gives 127.5 for red, stored as 128, and
        // alpha 2 is capped at 255.
        ColorRGB red = ColorRGB.FromHSLA(1.0, 1.0, 0.25, 2.0);
        Assert.Equal(new byte[] { 128, 0, 0, 255 }, new[] { red.R, red.G, red.B, red.A });
    }

    [Fact]
    public void NegativeAlphaThrows()
    {
        Assert.Throws<OverflowException>(() => ColorRGB.FromHSLA(0.0, 1.0, 0.5, -1.0));
    }
}
