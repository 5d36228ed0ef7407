/*
 * WPF value converters that turn a System.Drawing.Bitmap into whatever BitmapUtil.Convert returns,
 * for use in bindings. The resource variant takes a CadResourceImageList as the bound value and
 * the image name as the converter parameter, looks the bitmap up, then hands it to the base
 * conversion. Converting back throws NotSupportedException.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;
using System.Globalization;
using WpfControlsDll.util;

namespace WpfControlsDll.Converter
{
    public class BitmapConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return BitmapUtil.Convert(value as System.Drawing.Bitmap);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class BitmapResourceConverter : BitmapConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns null in design mode, so the designer never reaches the resource lookup.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
                return null;

            CadResourceImageList resourceList = value as CadResourceImageList;
            string name = parameter as string;
            // Both the list and a string parameter are required; anything else yields null, not an
            // exception.
            if (resourceList != null && name != null)
                return base.Convert(resourceList[name], targetType, null, null);
            return null;
        }
    }
}
