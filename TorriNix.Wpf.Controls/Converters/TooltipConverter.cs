/*
 * Pass-through value converter that is also its own markup extension. Convert returns the bound
 * value unchanged, and ProvideValue returns this instance, so it can be written inline in a
 * binding without a resource entry.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace TorriNix.Wpf.Controls.Converters
{
    public class TooltipConverter : MarkupExtension, IValueConverter
    {
        public TooltipConverter()
        {

        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// Throws, so a TwoWay or OneWayToSource binding that uses this converter fails when the
        /// target pushes a value back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ProvideValue(System.IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
