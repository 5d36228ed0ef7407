/*
 * Converts a System.Drawing bitmap into a frozen WPF BitmapImage by encoding it as PNG into memory
 * and decoding it back.
 */
using System.IO;

namespace LunaDotNet
{
  public static class Helper
  {
    public static System.Windows.Media.Imaging.BitmapImage ToBitmapImage(this System.Drawing.Bitmap bitmap)
    {
      using (MemoryStream memory = new MemoryStream())
      {
        // Bild aus dem MemoryStream laden
        bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
        // Save leaves the stream at its end, so rewind it for decoding to start at the first byte.
        memory.Position = 0;

        System.Windows.Media.Imaging.BitmapImage result = new System.Windows.Media.Imaging.BitmapImage();
        result.BeginInit();
        result.StreamSource = memory;
        // OnLoad decodes fully during EndInit, so the image stays valid after the using block
        // disposes the stream.
        result.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
        result.EndInit();
        // A frozen image can be used from threads other than the one that created it.
        result.Freeze();
        return result;
      }
    }
  }
}
