using System.Drawing;
using System.Windows.Forms;
using BcfManagerResources;

namespace IconResources
{
    /// <summary>
    /// Utility methods for theme-aware icons and small icon sizing.
    /// </summary>
    internal static class IconLoader
    {
        static int smallIconSize;

        /// <summary>
        /// Runs once when the type is first used, so the size is read a single time and kept for
        /// the process. A DPI change after that is not picked up by any method here.
        /// </summary>
        static IconLoader()
        {
            Size iconSize = SystemInformation.SmallIconSize;
            smallIconSize = iconSize.Height;
        }

        /// <summary>
        /// Returns a DPI-based scale factor (DPI-based small icon size / 16).
        /// </summary>
        public static float GetScaleFactor()
        {
            // The ratio is taken from the bucketed size, not the raw system value. For example, a
            // bucket of 24 gives 24 / 16 = 1.5, and a raw 22 falls in the 20 bucket, giving 1.25.
            return GetSmallIconDimension() / (float)16.0;
        }

        /// <summary>
        /// Returns the DPI-based small icon size in pixels.
        /// </summary>
        public static int GetSmallIconDimension()
        {
            // Sizes snap down to the nearest supported bucket. For example, 18 → 16, 22 → 20, 28 →
            // 24 and 40 → 32. Anything below 16 still maps to 16.
            if (smallIconSize < 20)
                return 16;
            else if (smallIconSize < 24)
                return 20;
            else if (smallIconSize < 32)
                return 24;
            else
            {
                if (smallIconSize >= 32)
                    return 32;
            }
            return 16;
        }

        /// <summary>
        /// Returns the DPI-based small icon size as a <see cref="Size"/>.
        /// </summary>
        public static Size GetSmallIconSize()
        {
            int size = GetSmallIconDimension();
            return new Size(size, size);
        }

        /// <summary>
        /// Gets the appropriately-sized theme resource name for small icons based on DPI and optional prefix.
        /// </summary>
        public static string BuildIconKey(string strAddToName = "")
        {
            // Uses the same thresholds as GetSmallIconDimension, so the key suffix always matches
            // the reported size. Keep the two in step.
            string strType = "_16";
            if (smallIconSize >= 32)
                strType = "_32";
            else if (smallIconSize >= 24)
                strType = "_24";
            else if (smallIconSize >= 20)
                strType = "_20";
            // The prefix "Open" at 24 px gives "Open_24". An empty prefix yields only the suffix.
            return strAddToName + strType;
        }

        /// <summary>
        /// Gets <see cref="Bitmap"/> for theme resources based on DPI and optional prefix.
        /// </summary>
        public static Bitmap LoadIconBitmap(string strAddToName = "")
        {
            string strType = "_16";
            if (smallIconSize >= 32)
                strType = "_32";
            else if (smallIconSize >= 24)
                strType = "_24";
            else if (smallIconSize >= 20)
                strType = "_20";
            // Returns null when no resource has this key or when the resource is not a Bitmap.
            return Resources.ResourceManager.GetObject(strAddToName + strType) as Bitmap;
        }

        /// <summary>
        /// Gets <see cref="Icon"/> for theme resources based on DPI and optional prefix.
        /// </summary>
        public static Icon LoadIcon(string strAddToName = "")
        {
            string strType = "_16";
            if (smallIconSize >= 32)
                strType = "_32";
            else if (smallIconSize >= 24)
                strType = "_24";
            else if (smallIconSize >= 20)
                strType = "_20";
            // Returns null when no resource has this key or when the resource is not an Icon.
            return Resources.ResourceManager.GetObject(strAddToName + strType) as Icon;
        }

        /// <summary>
        /// Set images for buttons, rendering more appropriate sizes for DPI.
        /// </summary>
        public static void ApplyControlIcons(object args)
        {
            // args must be exactly this array type, or the cast throws InvalidCastException. A
            // null array throws when the loop starts.
            ButtonIcons.ButtonIcon[] toolStripItemIcon = (ButtonIcons.ButtonIcon[])(args);
            foreach (var icons in toolStripItemIcon)
            {
                string strExtra = "_16";
                if (smallIconSize >= 32)
                    strExtra = "_32";
                else if (smallIconSize >= 24)
                    strExtra = "_24";
                else if (smallIconSize >= 20)
                    strExtra = "_20";
                // A missing or non-Bitmap resource leaves the control's current image in place
                // rather than clearing it. The same holds in the appliers below.
                Bitmap bm = Resources.ResourceManager.GetObject(icons.iconName + strExtra) as Bitmap;
                if (bm != null)
                {
                    ((Control)icons.control).AutoSize = true;
                    ((ButtonBase)icons.control).Image = bm;
                }
            }
        }

        /// <summary>
        /// Set images for tool strip items, choosing the best-sized icon.
        /// </summary>
        public static void ApplyButtonIcons(object args)
        {
            // Needs a ToolStripIcons.ToolStripButtonIcon array, and every bound control must be a ToolStripItem.
            ToolStripIcons.ToolStripButtonIcon[] toolStripItemIcon = (ToolStripIcons.ToolStripButtonIcon[])(args);

            foreach (var icons in toolStripItemIcon)
            {
                string strExtra = "_16";
                if (smallIconSize >= 32)
                    strExtra = "_32";
                else if (smallIconSize >= 24)
                    strExtra = "_24";
                else if (smallIconSize >= 20)
                    strExtra = "_20";
                Bitmap bm = Resources.ResourceManager.GetObject(icons.iconName + strExtra) as Bitmap;
                // Only items whose image was found get AutoSize turned on. Items without a
                // matching resource keep their existing sizing.
                if (bm != null)
                {
                    ((ToolStripItem)icons.control).AutoSize = true;
                    ((ToolStripItem)icons.control).Image = bm;
                }
            }
        }

        /// <summary>
        /// Set images for menu items, supplied as (item, iconBaseName) pairs.
        /// </summary>
        public static void ApplyMenuStripIcons(object args)
        {
            // Needs a MenuItemIcons.MenuItemIcon array, and every bound control must be a ToolStripItem.
            MenuItemIcons.MenuItemIcon[] toolStripItemIcon = (MenuItemIcons.MenuItemIcon[])(args);

            foreach (var icons in toolStripItemIcon)
            {
                string strExtra = "_16";
                if (smallIconSize >= 32)
                    strExtra = "_32";
                else if (smallIconSize >= 24)
                    strExtra = "_24";
                else if (smallIconSize >= 20)
                    strExtra = "_20";
                Bitmap bm = Resources.ResourceManager.GetObject(icons.iconName + strExtra) as Bitmap;
                if (bm != null)
                {
                    ((ToolStripItem)icons.control).AutoSize = true;
                    ((ToolStripItem)icons.control).Image = bm;
                }
            }

        }

        /// <summary>
        /// Applies theme icons to an array of tool strip item mappings.
        /// </summary>
        public static void ApplyToolStripItemIcons(object args)
        {
            // Needs a SplitButtonIcons.SplitButtonIcon array, and every bound control must be a ToolStripItem.
            SplitButtonIcons.SplitButtonIcon[] buttons = (SplitButtonIcons.SplitButtonIcon[])(args);
            foreach (var controlToBitmap in buttons)
            {
                string strExtra = "_16";
                if (smallIconSize >= 32)
                    strExtra = "_32";
                else if (smallIconSize >= 24)
                    strExtra = "_24";
                else if (smallIconSize >= 20)
                    strExtra = "_20";
                Bitmap bm = Resources.ResourceManager.GetObject(controlToBitmap.iconName + strExtra) as Bitmap;
                if (bm != null)
                {
                    ((ToolStripItem)controlToBitmap.control).AutoSize = true;
                    ((ToolStripItem)controlToBitmap.control).Image = bm;
                }
            }
        }

        /// <summary>
        /// Theme icon applier; auto-size is enabled for each item that receives an icon.
        /// </summary>
        public static void ApplyIconsToToolStripItems(object args)
        {
            // Needs a DropDownButtonIcons.DropDownButtonIcon array. Despite the element type's name, every bound
            // control is cast to ToolStripItem, so anything else throws.
            DropDownButtonIcons.DropDownButtonIcon[] buttons = (DropDownButtonIcons.DropDownButtonIcon[])(args);
            foreach (var controlToBitmap in buttons)
            {
                string strExtra = "_16";
                if (smallIconSize >= 32)
                    strExtra = "_32";
                else if (smallIconSize >= 24)
                    strExtra = "_24";
                else if (smallIconSize >= 20)
                    strExtra = "_20";
                Bitmap bm = Resources.ResourceManager.GetObject(controlToBitmap.iconName + strExtra) as Bitmap;
                if (bm != null)
                {
                    ((ToolStripItem)controlToBitmap.control).AutoSize = true;
                    ((ToolStripItem)controlToBitmap.control).Image = bm;
                }
            }
        }
    }
}
