using System.Windows;
using System.Windows.Controls;

namespace MitaLio.Wpf.Controls.CustomControls.Panels
{
    /// <summary>
    /// Scroll direction enumeration
    /// </summary>
    public enum ScrollDirection
    {
        Vertical,
        Horizontal
    }

    /// <summary>
    /// Spacing behavior enumeration
    /// </summary>
    public enum SpacingMode
    {
        /// <summary>
        /// None gives no spacing; BetweenItemsOnly leaves the outer edges flush, and
        /// StartAndEndOnly pads only the outer edges.
        /// </summary>
        None,
        Uniform,
        BetweenItemsOnly,
        StartAndEndOnly
    }
}
