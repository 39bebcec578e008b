/*
 * Markup extension that, when the XAML is loaded, returns whatever SharedResources gives back for
 * ResourceKey.
 */
using System;
using System.Windows;
using System.Windows.Markup;

namespace MitaLio.Wpf.Controls.Converters
{
    public class ResourceProviderExtension : MarkupExtension
    {
        public string? ResourceKey { get; set; }

        public ResourceProviderExtension() { }
        public ResourceProviderExtension(string resourceKey)
        {
            ResourceKey = resourceKey;
        }

        // provide resource
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null or empty key throws ArgumentNullException, so a missing key fails at XAML
            // load time instead of passing an empty key to the lookup.
            if (string.IsNullOrEmpty(ResourceKey))
                throw new ArgumentNullException(nameof(ResourceKey));

            return SharedResources.GetResource(ResourceKey);
        }
    }
}
