/*
 * Exposes the shared GDI+ default and small fonts to WPF by giving the font name and converting
 * point sizes into WPF device-independent units.
 */
using System.Windows;


namespace WpfControlsDll.util
{
    public class DrawingFont
    {
        static System.Drawing.Font Default { get { return utilUIDotNet.utilUI.Fonts.DefaultFont; } }
        static System.Drawing.Font Small { get { return utilUIDotNet.utilUI.Fonts.SmallFont; } }


        public static string DefaultName { get { return Default.Name; } }
        /// <summary>
        /// The pt suffix makes FontSizeConverter scale by 96/72, so a 9 point font yields 12.
        /// </summary>
        public static double DefaultSize { get { return (double)new System.Windows.FontSizeConverter().ConvertFromString(string.Format("{0}pt", Default.SizeInPoints)); } }

        public static double SmallSize { get { return (double)new System.Windows.FontSizeConverter().ConvertFromString(string.Format("{0}pt", Small.SizeInPoints)); } }


    }
}
