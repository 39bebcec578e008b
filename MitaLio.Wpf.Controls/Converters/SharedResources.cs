using System;
using System.Windows;

namespace MitaLio.Wpf.Controls.Converters
{
    /// <summary>
    /// The library's shared resource dictionary, loaded once on first use.
    /// </summary>
    public static class SharedResources
    {
        private static ResourceDictionary? _dictionary;

        public static object GetResource(string key)
        {
            _dictionary ??= new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/MitaLio.Wpf.Controls;component/Resources/SharedResources.xaml", UriKind.Absolute)
            };
            return _dictionary[key];
        }
    }
}
