/*
 * Negates a bool in both directions, so a flag can bind to its opposite; a null or non-bool value
 * throws on the cast.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WpfControlsDll.Converter
{
    public class BooleanInverterConverter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            return ( !(bool)value );
        }

        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            return ( !(bool)value );
        }
    }
}
