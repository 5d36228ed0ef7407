/*
 * Lays table cells out on a grid: PlaceItems gives each shown row a size and a place, flowing
 * cells left to right and wrapping at the client width, or top to bottom and wrapping at the
 * client height when the columns are docked left or right. A cell's size is the table's fixed cell
 * width or height when that is above 0, else the cell's own, and never narrower than a table
 * cell's MinimumWidth. The cell data names the table cell control and places its images side by
 * side.
 */
using System.Collections.Generic;
using System.Drawing;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// An element whose rows are cells of a grid, filled row by row (or column by column when
    /// the columns are docked at the left or right).
    /// </summary>
    public class UserControlElementTable : UserControlElement
    {
        public enum DockingPosition
        {
            Top,
            Left,
            Right,
            Bottom,
        }

        public UserControlElementTable() : this(false)
        {
        }

        public UserControlElementTable(bool useWhiteBackground) : base(useWhiteBackground)
        {
            EnabledTable = true;
            ShowRows = true;
            ShowColumns = true;
        }

        public bool EnabledTable { get; set; }
        public bool ShowColumns { get; set; }
        public bool ShowRows { get; set; }
        public bool ShowGrid { get; set; }
        public DockingPosition ColumnPosition { get; set; }

        /// <summary>Height of a cell; 0 takes each cell's own height.</summary>
        public int ColumnHeight { get; set; }

        /// <summary>Width of a cell; 0 takes each cell's own width.</summary>
        public int RowWidth { get; set; }

        public bool HorizontalScrollEnabled
        {
            get { return HorizontalScroll.Enabled; }
            set { HorizontalScroll.Enabled = value; }
        }

        public bool VerticalScrollEnabled
        {
            get { return VerticalScroll.Enabled; }
            set { VerticalScroll.Enabled = value; }
        }

        protected override void PlaceItems(List<UserControlElementItemData> shown)
        {
            // Left and Right flow cells down columns; Top and Bottom both flow along rows.
            bool byColumns = ColumnPosition == DockingPosition.Left || ColumnPosition == DockingPosition.Right;
            // line is the thickness of the current line (tallest cell in a row, widest in a
            // column), added to y or x when the flow wraps.
            int x = 0, y = 0, line = 0;
            foreach (UserControlElementItemData item in shown)
            {
                int minimumWidth = item is UserControlElementTableItemData cell ? cell.MinimumWidth : 0;
                // Example: RowWidth 0, cell width 80, MinimumWidth 100 gives width 100;
                // ColumnHeight 24 overrides the cell's own height.
                Size size = new Size(System.Math.Max(minimumWidth, RowWidth > 0 ? RowWidth : item.Size.Width), ColumnHeight > 0 ? ColumnHeight : item.Size.Height);
                // The size is written back into the data, so a later pass with RowWidth 0 starts
                // from this width, not the earlier one.
                item.Size = size;
                // Example with client width 250 and cells 100 wide: cells go to x 0 and 100, the
                // third (200 + 100 > 250) wraps to x 0 on the next line; x > 0 keeps a cell wider
                // than the client on a line of its own instead of leaving an empty line.
                if (!byColumns && x > 0 && x + size.Width > ClientSize.Width)
                {
                    x = 0;
                    y += line;
                    line = 0;
                }
                else if (byColumns && y > 0 && y + size.Height > ClientSize.Height)
                {
                    y = 0;
                    x += line;
                    line = 0;
                }
                item.Location = new Point(x, y);
                if (byColumns)
                {
                    y += size.Height;
                    line = System.Math.Max(line, size.Width);
                }
                else
                {
                    x += size.Width;
                    line = System.Math.Max(line, size.Height);
                }
            }
        }

        /// <summary>
        /// The width was set by PlaceItems, so it already holds RowWidth or MinimumWidth.
        /// </summary>
        protected override int ItemWidth(UserControlElementItemData item)
        {
            return item.Size.Width;
        }
    }

    /// <summary>The control of a table cell.</summary>
    public class UserControlElementTableItem : UserControlElementItem
    {
        public UserControlElementTableItem() : this(false)
        {
        }

        public UserControlElementTableItem(bool useWhiteBackground) : base(useWhiteBackground)
        {
        }
    }

    /// <summary>The data of a table cell: images side by side, then the texts.</summary>
    public class UserControlElementTableItemData : UserControlElementItemData
    {
        public UserControlElementTableItemData()
        {
            // Keeps the DPI-scaled height the base constructor set.
            DefaultHeight = Size.Height;
        }

        /// <summary>Space between two images.</summary>
        public int PicSpaceX => utilUI.DpiScale.ScaledValue(2);

        public int DefaultHeight { get; set; }

        /// <summary>The cell is never narrower.</summary>
        public int MinimumWidth { get; set; }

        /// <summary>Width the cell's images take, spaces included.</summary>
        public int CalcImagesWidth()
        {
            int width = 0;
            for (int i = 0; i < ImageCount; i++)
            {
                Size size = GetImageItem(i).Size;
                // An image index with no image in the list gives an empty size and takes neither
                // width nor a gap.
                if (!size.IsEmpty)
                    width += size.Width + PicSpaceX;
            }
            return width;
        }

        /// <summary>Places the images from posX on; answers the x after the last one.</summary>
        protected virtual int SetImagePosition(int posX)
        {
            for (int i = 0; i < ImageCount; i++)
            {
                ImageItem image = GetImageItem(i);
                Size size = image.Size;
                if (size.IsEmpty)
                    continue;
                image.Left = posX;
                // Centres the image in the cell: cell height 20, image 16 gives Top 2.
                image.Top = (Size.Height - size.Height) / 2;
                posX += size.Width + PicSpaceX;
            }
            return posX;
        }

        /// <summary>
        /// Table cells reuse only table cell controls, not the controls of plain rows.
        /// </summary>
        protected internal override string GetControlType()
        {
            return typeof(UserControlElementTableItem).Name;
        }

        protected internal override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTableItem();
        }
    }
}
