using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows;

namespace ImageConversion
{
    internal static class BitmapConverter
    {
        /// <summary>
        /// The argument must be a System.Drawing.Bitmap or the cast throws. The HBITMAP from
        /// GetHbitmap is released after the conversion.
        /// </summary>
        public static ImageSource ToImageSource(object bitmap)
        {
            IntPtr hBitmap = ((System.Drawing.Bitmap)bitmap).GetHbitmap();
            try
            {
                return (ImageSource)Imaging.CreateBitmapSourceFromHBitmap(hBitmap,IntPtr.Zero,Int32Rect.Empty,null);
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);
    }
}
