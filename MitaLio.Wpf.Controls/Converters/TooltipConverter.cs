using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace MitaLio.Wpf.Controls.Converters
{
    /// <summary>
    /// Pass-through converter: it exists so bindings can name a converter while the tooltip value
    /// is left as it is.
    /// </summary>
    public class TooltipConverter : MarkupExtension, IValueConverter
    {
        public TooltipConverter()
        {
        }

        /// <summary>
        /// Converter
        /// </summary>
        /// <param name="value">tooltip</param>
        /// <param name="targetType">The target type</param>
        /// <param name="parameter">Ignored</param>
        /// <param name="culture">Ignored</param>
        /// <returns>The tooltip unchanged</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// Throw not implemented exception
        /// </summary>
        /// <param name="value">Ignored</param>
        /// <param name="targetType">Ignored</param>
        /// <param name="parameter">Ignored</param>
        /// <param name="culture">Ignored</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Return converter
        /// </summary>
        /// <param name="serviceProvider">Ignored</param>
        /// <returns>this</returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Each XAML use returns its own instance, because the converter keeps no state.
            return this;
        }
    }
}
