/*
 * Holds one common theme resource set plus a lookup from theme type to its own resource set,
 * filled at construction with light and dark entries.
 */
using System.Collections.Generic;

namespace MitaLio.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        public IThemeResources CommonResources { get; set; }
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

        public AvailableThemeResources()
        {
            this.CommonResources = new CommonTheme();
            // Add throws on a repeated key, so each theme type can appear only once.
            this.ThemesResources.Add(ThemeType.Light, new LightTheme());
            this.ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
