/*
 * Maps a ProductBrand value to one of five icon images loaded from this assembly's resources. As a
 * value converter, it also assigns that image to a Window passed in as the bound value. As a
 * markup extension, it hands out one static instance created on first use, so XAML uses share that
 * instance's images. GetIcon separately builds a System.Drawing icon from the default image.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

using MitaLio.Utilities;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;

namespace MitaLio.Wpf.Controls.Converters
{
    /// <summary>
    /// None has no case of its own in Convert and falls to the default image, as does any value
    /// that is not a ProductBrand.
    /// </summary>
    public enum ProductBrand
    {
        None,
        ModelingAndDesign,
        DraftingAndDocumentation,
        DesignDataAndExchange,
        Platforms
    }

    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// ProvideValue returns this shared instance rather than the instance it is called on.
        /// </summary>
        private static MainWindowIconProvider? _converter;
        private BitmapImage _default;
        private BitmapImage _modelingAndDesign;
        private BitmapImage _draftingAndDocumentation;
        private BitmapImage _designDataAndExchange;
        private BitmapImage _platforms;
        
        /// <summary>
        /// Every instance loads its own five images; XAML uses that go through ProvideValue share
        /// the static instance's set.
        /// </summary>
        public MainWindowIconProvider()
        {
            _default = new(new Uri("pack://application:,,,/MitaLio.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
            _modelingAndDesign = new(new Uri("pack://application:,,,/MitaLio.Wpf.Controls;component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
            _draftingAndDocumentation = new(new Uri("pack://application:,,,/MitaLio.Wpf.Controls;component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
            _designDataAndExchange = new(new Uri("pack://application:,,,/MitaLio.Wpf.Controls;component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
            _platforms = new(new Uri("pack://application:,,,/MitaLio.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        /// <summary>
        /// The parameter must be a ProductBrand value itself, not its name as a string, for a brand
        /// case to match, so a plain string such as "Platforms" falls to the default image. For
        /// example, parameter ProductBrand.DraftingAndDocumentation with a Window as value sets
        /// that window's Icon to the drafting image and returns the same image.
        /// </summary>
        public object Convert(object value = null, Type targetType = null, object parameter = null, CultureInfo culture = null)
        {
            try
            {

                var imageSource = parameter switch
                {
                    ProductBrand.ModelingAndDesign => _modelingAndDesign,
                    ProductBrand.DraftingAndDocumentation => _draftingAndDocumentation,
                    ProductBrand.DesignDataAndExchange => _designDataAndExchange,
                    ProductBrand.Platforms => _platforms,
                    _ => _default
                };

                if (value is Window window)
                {
                    window.Icon = imageSource;
                }

                return imageSource;
            }
            catch(Exception)
            {

            }
            // Reached only if something in the try block throws; the input value is then returned
            // unchanged.
            return value;
        }

        /// <summary>
        /// The converter works one way only: a binding that writes back gets
        /// NotImplementedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Uses no instance state. Each call creates a fresh BitmapImage of the default icon and
        /// converts it with the ToIcon16 extension.
        /// </summary>
        public static Icon GetIcon()
        {
            BitmapImage imageSource = new(new Uri("pack://application:,,,/MitaLio.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
  

            return imageSource.ToIcon16();
        }
    }
}
