/*
 * Pairs an Image with the cell reference and size used to place a drawing. It is valid only when
 * the base checks pass and the image has positive width and height.
 */
using System.Drawing;

namespace ExcelDotNet
{
    public class ImagePositioning : DrawingPositioning
    {
        public Image Image { get; private set; }

        public ImagePositioning(Image image, string cellReference, DrawingSize imageSize) :
            base(cellReference, imageSize)
        {
            Image = image;
        }

        public override bool IsValid()
        {
            if (base.IsValid() && Image != null)
            {
                Size size = Image.Size;

                if (size.Width > 0 && size.Height > 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
