/*
 * Draws a 2-pixel line under the splitter, spanning the middle third of the container's width.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SplitterPainting
{
    internal class LinedSplitContainer : SplitContainer
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Pen pen = new Pen(ColorTranslator.FromHtml((string)Fan9SootKojp08jGe1W.ResourceLoader.cdOhHmGg3t(29992)));
            pen.Width = 2f;
            // With a width of 300 the line runs from x 100 to x 200.
            e.Graphics.DrawLine(pen, this.Width / 3, this.SplitterDistance + 2, this.Width / 3 * 2, this.SplitterDistance + 2);
        }
    }
}
