/*
 * Extension methods for reading a spreadsheet column's width and whether it is hidden.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
    public static class ExcelColumn
    {
        /// <summary>
        /// Returns false only for a null column or sheet format. A hidden column reports width 0
        /// but still returns true. A visible column uses its own Width, or the sheet's
        /// DefaultColumnWidth when Width is not set.
        /// </summary>
        public static bool GetWidth(this Column column, SheetFormat sheetFormat, out double width)
        {
            width = 0;
            if (column == null || sheetFormat == null)
            {
                return false;
            }
            
            if(column.IsVisible() == true)
            {
                width = column.Width?.Value ?? sheetFormat.DefaultColumnWidth;
            }

            return true;
        }

        public static bool IsHidden(this Column column)
        {
            // A null column or a missing Hidden attribute counts as not hidden.
            return column?.Hidden?.Value ?? default;
        }

        public static bool IsVisible(this Column column)
        {
            return !column.IsHidden();
        }
    }
}
