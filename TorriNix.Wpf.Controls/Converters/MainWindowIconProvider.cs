/*
 * Supplies the window icon both as a value converter and as a markup extension. ProvideValue hands
 * every markup use the same static converter instance. Convert returns the default icon image, and
 * when the bound value is a Window it also assigns that image to the window's Icon as a side
 * effect. The static GetIcon builds the same icon as a System.Drawing.Icon through the ToIcon16
 * extension, for callers that need a GDI icon rather than a WPF image.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

using TorriNix.Utilities;

namespace TorriNix.Wpf.Controls.Converters
{
    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Created lazily by the first ProvideValue call and then shared by every later markup use.
        /// </summary>
        private static MainWindowIconProvider _converter;

        /// <summary>
        /// Pack URIs resolve into resources compiled into the TorriNix.Wpf.Controls assembly. Each
        /// instance builds its own BitmapImage objects.
        /// </summary>
        private BitmapImage _default = new BitmapImage(new Uri("pack://application:,,,/TorriNix.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        private BitmapImage _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/TorriNix.Wpf.Controls;component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
        private BitmapImage _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/TorriNix.Wpf.Controls;component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
        private BitmapImage _designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/TorriNix.Wpf.Controls;component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
        private BitmapImage _platforms = new BitmapImage(new Uri("pack://application:,,,/TorriNix.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));


        public MainWindowIconProvider()
        {
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The object the XAML parser constructed is not itself returned; from the first call
            // on, the static instance is returned instead.
            return _converter ??= new MainWindowIconProvider();
        }

        public object Convert(object value = null, Type targetType = null, object parameter = null, CultureInfo culture = null)
        {
            try
            {
                BitmapImage iconSource = _default;

                // A binding whose source is the window therefore changes that window's icon
                // directly, as well as returning the image to the target.
                if (value is Window window)
                {
                    window.Icon = iconSource;
                }

                return iconSource;
            }
            catch (Exception)
            {

            }

            // Reached only when the try block threw; the input value is then returned unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a fresh BitmapImage on each call instead of using the instance fields, so it
        /// works without any converter instance.
        /// </summary>
        public static Icon GetIcon()
        {
            BitmapImage iconSource = new BitmapImage(new Uri("pack://application:,,,/TorriNix.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));

            return iconSource.ToIcon16();
        }

    }
}
