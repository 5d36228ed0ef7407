using System.Drawing;
using System.Drawing.Drawing2D;

namespace cadUIDotNet
{
    /// <summary>Drawing helpers of the UI layer.</summary>
    public static class Draw
    {
        /// <summary>Corner radius of the rounded shapes.</summary>
        private const int CornerRadius = 3;

        /// <summary>
        /// Fills a rectangle with rounded corners and, with drawBorder, outlines it in borderColor
        /// with a pen of borderWidth.
        /// </summary>
        public static void RoundFilledRect(Graphics graphics, Color borderColor, Brush fillBrush, Rectangle rect, int borderWidth = 1, bool drawBorder = true)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            using (GraphicsPath path = RoundRectPath(rect, CornerRadius))
            {
                SmoothingMode mode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillPath(fillBrush, path);
                if (drawBorder)
                {
                    using (Pen pen = new Pen(borderColor, borderWidth))
                        graphics.DrawPath(pen, path);
                }
                graphics.SmoothingMode = mode;
            }
        }

        private static GraphicsPath RoundRectPath(Rectangle rect, int radius)
        {
            int d = System.Math.Min(2 * radius, System.Math.Min(rect.Width, rect.Height));
            GraphicsPath path = new GraphicsPath();
            if (d <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            path.AddArc(rect.X, rect.Y, d, d, 180, 90);
            path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
