/*
 * Holds a color as four byte channels and converts it to and from System.Drawing.Color and HSL.
 * FromHSLA turns hue, saturation and lightness into channel bytes, while the H, S and L properties
 * read them back through Color, all on a 0 to 1 scale.
 */
using System.Drawing;

namespace MitaLio.Utilities.ColorUtilities;

public class ColorRGB
{
    public byte R;
    public byte G;
    public byte B;
    public byte A;

    /// <summary>
    /// The default is opaque white, and FromHSLA overwrites each channel.
    /// </summary>
    public ColorRGB()
    {
        R = 255;
        G = 255;
        B = 255;
        A = 255;
    }

    public ColorRGB(Color value)
    {
        R = value.R;
        G = value.G;
        B = value.B;
        A = value.A;
    }

    public static implicit operator Color(ColorRGB rgb)
    {
        return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
    }

    public static explicit operator ColorRGB(Color c)
    {
        return new ColorRGB(c);
    }

    public static ColorRGB FromHSL(double H, double S, double L)
    {
        return FromHSLA(H, S, L, 1.0);
    }

    /// <summary>
    /// H is measured in turns and wraps by its whole part, S and L are expected in the range 0 to
    /// 1, and A is clamped only from above. Convert.ToByte rounds the result and throws
    /// OverflowException for anything outside 0 to 255, such as a negative A.
    /// </summary>
    public static ColorRGB FromHSLA(double H, double S, double L, double A)
    {
        if (A > 1.0)
        {
            A = 1.0;
        }

        var R = L;
        var G = L;
        var B = L;

        // For L = 0.75 and S = 1, V = 1 and m = 0.5, so at H = 0 the result is R = 255 and G = B =
        // 128, because Convert.ToByte rounds 127.5 to the even value. With S = 0 or L = 0 the
        // channels stay at L, which gives grey or black.
        var V = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);

        if (V > 0)
        {
            var m = L + L - V;
            var sv = (V - m) / V;
            H = (H - Math.Floor(H)) * 6.0;

            // For example, H = 0.5 scales to 3.0, which gives sextant 3 and fract 0, so the result
            // is pure cyan at full saturation. H = 1.0 wraps to 0 first, so it gives red again.
            var sextant = (int)H;
            var fract = H - sextant;
            var vsf = V * sv * fract;
            var mid1 = m + vsf;
            var mid2 = V - vsf;

            switch (sextant)
            {
                case 0:
                    R = V;
                    G = mid1;
                    B = m;
                    break;
                case 1:
                    R = mid2;
                    G = V;
                    B = m;
                    break;
                case 2:
                    R = m;
                    G = V;
                    B = mid1;
                    break;
                case 3:
                    R = m;
                    G = mid2;
                    B = V;
                    break;
                case 4:
                    R = mid1;
                    G = m;
                    B = V;
                    break;
                case 5:
                    R = V;
                    G = m;
                    B = mid2;
                    break;
            }
        }

        ColorRGB rgb = new ColorRGB();
        rgb.R = Convert.ToByte(R * 255.0f);
        rgb.G = Convert.ToByte(G * 255.0f);
        rgb.B = Convert.ToByte(B * 255.0f);
        rgb.A = Convert.ToByte(A * 255.0f);
        return rgb;
    }

    /// <summary>
    /// Color.GetHue returns degrees, so dividing by 360 gives the same turn units that FromHSL
    /// takes.
    /// </summary>
    public float H
    {
        get
        {
            Color rgb = this;
            return rgb.GetHue() / 360.0f;
        }
    }

    public float S
    {
        get
        {
            Color rgb = this;
            return rgb.GetSaturation();
        }
    }

    public float L
    {
        get
        {
            Color rgb = this;
            return rgb.GetBrightness();
        }
    }
}
