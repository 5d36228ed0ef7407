using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace utilUIDotNet.Util
{
    /// <summary>
    /// A list of named bitmaps addressed by index. Named resource images have no art in the
    /// library: each one is the blank placeholder image drawn at the size asked for.
    /// </summary>
    public class ResourceImageList
    {
        private readonly List<Bitmap> images = new List<Bitmap>();
        private readonly Dictionary<string, int> names = new Dictionary<string, int>();
        private static byte[] blank;

        /// <summary>Raised after an image was added or replaced.</summary>
        public event EventHandler Changed;

        public Bitmap this[int index]
        {
            get { return index >= 0 && index < images.Count ? images[index] : null; }
        }

        public int Count => images.Count;

        /// <summary>Index of a named image, -1 when it was never added.</summary>
        public int IndexOf(string name)
        {
            int index;
            return name != null && names.TryGetValue(name, out index) ? index : -1;
        }

        /// <summary>
        /// Adds the resource image under its name at the given size, or returns the index it
        /// already has; replace draws it anew in place.
        /// </summary>
        public int AddResource(string name, int width, int height, Color transparentColor, bool replace)
        {
            string key = MakeKey(name, width, height);
            int index = IndexOf(key);
            if (index < 0 || replace)
                index = AddBitmap(key, LoadResource(name, width, height, transparentColor), Color.Empty, replace);
            if (IndexOf(name) < 0)
                names[name] = index;
            return index;
        }

        public int AddResource(string name, int width, int height, Color transparentColor)
        {
            return AddResource(name, width, height, transparentColor, false);
        }

        public int AddResource(string name, int size, Color transparentColor, bool replace)
        {
            return AddResource(name, size, size, transparentColor, replace);
        }

        public int AddResource(string name, int size, Color transparentColor)
        {
            return AddResource(name, size, size, transparentColor, false);
        }

        /// <summary>
        /// Adds a bitmap under a name; an existing name keeps its index and gets the new bitmap
        /// only when replace is set.
        /// </summary>
        public int AddBitmap(string name, Bitmap bitmap, Color transparentColor, bool replace)
        {
            int index = IndexOf(name);
            if (index >= 0 && !replace)
                return index;
            if (bitmap != null && transparentColor != Color.Empty)
                bitmap.MakeTransparent(transparentColor);
            if (index >= 0)
            {
                images[index] = bitmap;
            }
            else
            {
                images.Add(bitmap);
                index = images.Count - 1;
                if (name != null)
                    names[name] = index;
            }
            Changed?.Invoke(this, EventArgs.Empty);
            return index;
        }

        public int AddBitmap(Bitmap bitmap, Color transparentColor)
        {
            return AddBitmap(null, bitmap, transparentColor, false);
        }

        /// <summary>Adds the expander glyph of a tree: a triangle pointing right, or down when expanded.</summary>
        public int AddExpander(bool expanded, int width, int height, Color transparentColor)
        {
            string name = (expanded ? "expander_open_" : "expander_closed_") + width + "x" + height;
            int index = IndexOf(name);
            if (index >= 0)
                return index;
            Bitmap bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(utilUI.Colors.ActiveControlForeColor()))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                float w = width, h = height;
                PointF[] triangle = expanded
                    ? new[] { new PointF(w * 0.25f, h * 0.35f), new PointF(w * 0.75f, h * 0.35f), new PointF(w * 0.5f, h * 0.7f) }
                    : new[] { new PointF(w * 0.35f, h * 0.25f), new PointF(w * 0.7f, h * 0.5f), new PointF(w * 0.35f, h * 0.75f) };
                g.FillPolygon(brush, triangle);
            }
            return AddBitmap(name, bitmap, transparentColor, false);
        }

        /// <summary>The named image at the given size; 0 x 0 gives its own size.</summary>
        public Bitmap GetBitmap(string name, int width, int height, Color transparentColor)
        {
            return this[AddResource(name, width, height, transparentColor, false)];
        }

        public Bitmap GetBitmap(string name, Size size)
        {
            return GetBitmap(name, size.Width, size.Height, utilUI.Colors.TransparencyImage);
        }

        private static string MakeKey(string name, int width, int height)
        {
            return width <= 0 || height <= 0 ? name : name + "|" + width + "x" + height;
        }

        private static Bitmap LoadResource(string name, int width, int height, Color transparentColor)
        {
            if (blank == null)
            {
                using (Stream stream = typeof(ResourceImageList).Assembly.GetManifestResourceStream("utilUIDotNet.blank.png"))
                using (MemoryStream memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    blank = memory.ToArray();
                }
            }
            using (MemoryStream stream = new MemoryStream(blank))
            using (Bitmap image = new Bitmap(stream))
            {
                Bitmap bitmap = width > 0 && height > 0 ? utilUI.DpiScale.ScaledBitmap(image, new Size(width, height)) : new Bitmap(image);
                if (transparentColor != Color.Empty)
                    bitmap.MakeTransparent(transparentColor);
                return bitmap;
            }
        }
    }
}
