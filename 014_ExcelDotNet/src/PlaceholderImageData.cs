/*
 * Holds an image taken from a data row, with the cell and size at which it is drawn, and turns it
 * into an ImagePositioning for insertion.
 */
using System;
using System.Drawing;
using System.Linq;

namespace ExcelDotNet
{
    public class PlaceholderImageData : PlaceholderData
    {
        public DrawingSize ImageSize { get; private set; }

        public Image Image { get; private set; }

        public PlaceholderImageData(string cellReference, DrawingSize imageSize, Image image) : base(cellReference)
        {
            ImageSize = imageSize;
            Image = image;
        }

        public override bool Equals(PlaceholderData data)
        {
            bool ret = false;

            if (base.Equals(data))
            {
                PlaceholderImageData placeholderImageData = (PlaceholderImageData)data;

                // Only the base check and ImageSize are compared; the Image object is not part of
                // equality.
                ret = ImageSize.Equals(placeholderImageData.ImageSize);
            }

            return ret;
        }

        public ImagePositioning GetImagePositioning()
        {
            // Returns a new positioning on each call, which shares this entry's Image reference.
            return new ImagePositioning(Image, CellReference, ImageSize);
        }

        public static bool CreatePlaceholderData(Template template, System.Data.DataRow dataRow, PlaceholderImageInfo imageInfo, string cellReference, out PlaceholderImageData data)
        {
            data = null;

            if(imageInfo != null && !string.IsNullOrEmpty(cellReference) && imageInfo.Match(dataRow, template.NumberFormatInfo))
            {
                string dataColumnName = imageInfo.DataName.Value;


                if (dataRow.Table.Columns.Contains(dataColumnName) && dataRow[dataColumnName] != null)
                {
                    // The as cast yields null for DBNull or any value that is not an Image, so
                    // such rows produce no data and the method returns false.
                    Image image = dataRow[dataColumnName] as Image;

                    if(image != null)
                    {
                        data = new PlaceholderImageData(cellReference, imageInfo.ImageSize, image);
                    }
                }
            }

            return data != null;
        }
    }
}
