/*
 * Converts a GDI+ bitmap into a frozen WPF WriteableBitmap with the same size and resolution. It
 * locks the source pixels as 32bpp ARGB and copies the locked buffer in a single call. A null
 * argument throws, while any other failure during the copy returns null instead of an exception.
 */
using System;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using System.Windows;

namespace WpfControlsDll.util
{
    /// <summary>
    /// Provides utility functions to transform between Windows.Media.ImagingDrawing.Bitmap 
    /// and System.Drawing.Bitmap
    /// </summary>
    public static class BitmapUtil
    {
        /// <summary>
        /// Converts an System.Drawing.Bitmap into Windows.Media.Imaging.WriteableBitmap 
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static WriteableBitmap Convert(System.Drawing.Bitmap bitmap)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap");
            }

            try
            {
                var writeableBitmap = new WriteableBitmap(bitmap.Width, bitmap.Height, bitmap.HorizontalResolution, bitmap.VerticalResolution, System.Windows.Media.PixelFormats.Bgra32, null);

                // Format32bppArgb is stored in memory as B, G, R, A bytes, which matches Bgra32,
                // so the buffer copies across without per-pixel conversion; LockBits converts
                // other source formats into this layout.
                var data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                writeableBitmap.WritePixels(new Int32Rect(0, 0, bitmap.Width, bitmap.Height), data.Scan0, data.Stride * data.Height, data.Stride);
                
                // Freezing makes the result read-only, so it can be used from threads other than
                // the one that created it.
                writeableBitmap.Freeze();
                
                bitmap.UnlockBits(data);
                return writeableBitmap;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
