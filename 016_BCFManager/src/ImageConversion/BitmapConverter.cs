using System;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows;

namespace ImageConversion
{
    internal static class BitmapConverter
    {
        /// <summary>
        /// The argument must be a System.Drawing.Bitmap or the cast throws. The HBITMAP from
        /// GetHbitmap is never released here.
        /// </summary>
        public static ImageSource ToImageSource(object bitmap)
        {
            return (ImageSource)Imaging.CreateBitmapSourceFromHBitmap(((System.Drawing.Bitmap)bitmap).GetHbitmap(),IntPtr.Zero,Int32Rect.Empty,null);
        }
    }
}
