/*
 * Fits grid columns to the visible area by scaling a caller-kept array of base widths, and updates
 * that array when the user drags a column. ResizeDatagridviewColumns derives the scale factor and
 * hands it back by ref. ResizeColumnData takes that factor to turn a new pixel width back into
 * base units. It then moves the difference between neighbouring columns, leaving the grid itself
 * unchanged.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ApplicationBranding;

namespace BCF_Manager.ControlExtension
{
    public static class DataGridViewExtension
    {

        public static void ResizeDatagridviewColumns(this DataGridView dgv, int[] ColumnWidths, ref double dScale, int iColumnForRoundErrors)
        {
            //better use displayrectangle than width-scrollbarx 
            //SystemInformation.VerticalScrollBarWidth big and unreliable, may introduce round errors, then we have horizontal scrollbar
            Rectangle trDisplay = dgv.DisplayRectangle;
            // Visible fixed-size columns subtract their stored width here, so what remains is the
            // width shared by the visible resizable columns.
            int iTableWidth = trDisplay.Width;
            int iResizableWidth = 0;

            if (ColumnWidths != null)
            {
                for (int iCol = 0; iCol < dgv.ColumnCount; iCol++)
                {
                    DataGridViewColumn dc = dgv.Columns[iCol];

                    if ((dc.Resizable != DataGridViewTriState.False) && dc.Visible)
                    {
                        iResizableWidth += ColumnWidths[iCol];
                    }
                    else if (dc.Visible)
                    {
                        iTableWidth -= ColumnWidths[iCol];
                    }
                }

                // When the fixed columns use up all the space, no width changes and dScale keeps
                // the caller's value.
                if (iTableWidth > 0)
                {
                    // Example: display 550, one fixed column of 100, and resizable base widths 150
                    // and 150 give 450 / 300 = 1.5, so each becomes 225 pixels.
                    dScale = (double)iTableWidth / (double)iResizableWidth;

                    int iVisibleWidth = 0;
                    for (int iCol = 0; iCol < dgv.ColumnCount; iCol++)
                    {
                        DataGridViewColumn dc = dgv.Columns[iCol];

                        if ((dc.Resizable != DataGridViewTriState.False) && dc.Visible)
                        {
                            // The cast truncates, so the scaled widths can add up to slightly less
                            // than the display width.
                            dc.Width = (int)(ColumnWidths[iCol] * dScale);
                            iVisibleWidth += dc.Width;
                        }
                        else if (dc.Visible)
                        {
                            dc.Width = ColumnWidths[iCol];
                            iVisibleWidth += dc.Width;
                        }
                    }

                    //put the pixels lost by rounding into one column
                    trDisplay = dgv.DisplayRectangle;
                    // The rectangle is read again after the widths change. A total of 449 against
                    // 450 gives -1, so the chosen column grows by one pixel, while a positive
                    // error shrinks it.
                    int iRoundError = iVisibleWidth - trDisplay.Width;
                    if (iRoundError != 0)
                    {
                        DataGridViewColumn dc = dgv.Columns[iColumnForRoundErrors];
                        dc.Width = dc.Width - iRoundError;
                    }
                }
            }
        }

        #region ResizeColumndata


        public static void ResizeColumnData(this DataGridView dgv, int[] ColumnWidths, int iColumn, int iNewWidth, int iResizableColumns, double dScale)
        {
            int iDif = 0; //in org size scaled

            // Nothing changes for the last resizable column or any later one, which keeps iColumn
            // + 1 below iResizableColumns.
            if (iColumn >= iResizableColumns - 1)
            {
                return;
            }

            // Converts pixels to base units. With dScale 1.5, a new width of 270 over a base of
            // 150 gives 180 - 150 = 30.
            iDif = (int)(iNewWidth / dScale - ColumnWidths[iColumn]);
            // On shrinking, the next column receives all the freed width, so no minimum check is
            // needed.
            if (iDif < 0) //decrease, give to next
            {
                ColumnWidths[iColumn] += iDif;
                ColumnWidths[iColumn + 1] -= iDif;
                return;
            }

            //enlarge, take away from next
            ColumnWidths[iColumn] += iDif;
            // Growth is taken from the following columns in order, each down to its MinimumWidth.
            // Whatever is still owed when the last column is reached stays added to the resized
            // column.
            while ((iDif > 0) && (iColumn < ColumnWidths.Length - 1))
            {
                iColumn++;

                //enough space in this?
                if (ColumnWidths[iColumn] - dgv.Columns[iColumn].MinimumWidth >= iDif)
                {
                    ColumnWidths[iColumn] -= iDif;
                    iDif = 0;
                }
                else //not enough space, min it and try next
                {
                    // Example: needing 30 from a column of 40 with minimum 20 takes 20, so 10 is
                    // still owed to the next column.
                    int iMinColumnWidth = dgv.Columns[iColumn].MinimumWidth;
                    iDif -= ColumnWidths[iColumn] - iMinColumnWidth;
                    ColumnWidths[iColumn] = iMinColumnWidth;
                }
            }
        }
        #endregion

    }
}
