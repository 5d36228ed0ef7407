/*
 * Holds three small toolbar bitmaps (empty, plus and minus) as static lazy caches. Each is fetched
 * once from the shared resource image list at the DPI-scaled tiny button size and reused
 * afterwards. Only bullet_toggle catches and logs load failures; it then returns null and tries
 * again on the next access. The other two let exceptions reach the caller.
 */
using System;
using System.Windows.Forms;
using utilUIDotNet;
using static utilUIDotNet.utilUI;
using Drawing = System.Drawing;

namespace ArCalcDotNetDll.Res
{
  abstract class UIResources
  {
    private static System.Drawing.Bitmap m_bullet_toggle;
    private static System.Drawing.Bitmap m_bullet_toggle_plus;
    private static System.Drawing.Bitmap m_bullet_toggle_minus;
    internal static Drawing.Bitmap bullet_toggle {
      get {
        if (m_bullet_toggle == null) {
          try {
            // The size is read only when the bitmap is first built, so a cached bitmap keeps the
            // scale it was made at.
            Drawing.Size size = DpiScale.ScaledSize(TinyButtonSize);
            m_bullet_toggle = utilUI.ResourceImageList.GetBitmap("emptytool_", size.Width, size.Height, Colors.TransparencyImage);
          } catch (Exception exception) {
            CutilDotNet.Util.ExceptionHandler.Log(exception);
          }
        }

        return m_bullet_toggle;
      }
    }

    internal static Drawing.Bitmap bullet_toggle_plus
    {
      get
      {
        // No try/catch here, so a failed lookup throws to the caller and leaves the cache null.
        if (m_bullet_toggle_plus == null)
        {
          Drawing.Size size = DpiScale.ScaledSize(TinyButtonSize);
          m_bullet_toggle_plus = utilUI.ResourceImageList.GetBitmap("add_", size.Width, size.Height, Colors.TransparencyImage);
        }
        return m_bullet_toggle_plus;
      }
    }

    internal static Drawing.Bitmap bullet_toggle_minus
    {
      get
      {
        if (m_bullet_toggle_minus == null)
        {
          Drawing.Size size = DpiScale.ScaledSize(TinyButtonSize);
          m_bullet_toggle_minus = utilUI.ResourceImageList.GetBitmap("remove_", size.Width, size.Height, Colors.TransparencyImage);
        }
        return m_bullet_toggle_minus;
      }
    }

  }
}
