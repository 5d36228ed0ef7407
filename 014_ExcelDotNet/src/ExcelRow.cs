/*
 * Extension methods that read and write cells of a spreadsheet Row and report its height,
 * visibility and emptiness. SetCell gets its cell from GetOrCreateCell, which tries GetCell first
 * and falls back to CreateCell. Both locate cells by comparing references with
 * Util.CompareExcelColumns. A null row or an empty reference returns false rather than throwing.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using System.Linq;

namespace ExcelDotNet
{
    public static class ExcelRow
    {
        public static bool SetCell(this Row row, SharedStringDictionary sharedStringDictionary, string cellReference, string value, bool isNumeric)
        {
            if (row == null || string.IsNullOrEmpty(cellReference)) { return false; }

            // When neither the lookup nor the insertion yields a cell, cell stays null and the
            // method returns false without touching the row.
            if (row.GetOrCreateCell(cellReference, out var cell))
            {
                // A cell read without a type attribute has DataType null, so an EnumValue is
                // created before its Value is assigned.
                if (cell.DataType == null) { cell.DataType = new DocumentFormat.OpenXml.EnumValue<CellValues>(); }
                cell.DataType.Value = isNumeric ? CellValues.Number : CellValues.SharedString;

                cell.SetCellText(sharedStringDictionary, value);
            }

            return cell != null;
        }

        public static bool GetOrCreateCell(this Row row, string cellReference, out Cell cell)
        {
            // Because of the short-circuit, CreateCell runs only when GetCell finds no match, so
            // an existing cell is never duplicated.
            return row.GetCell(cellReference, out cell)
                || row.CreateCell(cellReference, out cell);
        }

        public static bool GetCell(this Row row, string cellReference, out Cell cell)
        {
            cell = null;

            if (row != null && !string.IsNullOrEmpty(cellReference))
            {
                foreach (var cel in row.Elements<Cell>())
                {
                    // The first cell whose comparison result is zero counts as the match, and
                    // later cells are not checked.
                    if (Util.CompareExcelColumns(cel.CellReference.Value, cellReference) == 0)
                    {
                        cell = cel;
                        break;
                    }
                }
            }

            return cell != null;
        }

        private static bool CreateCell(this Row row, string cellReference, out Cell cell)
        {
            if (row == null || string.IsNullOrEmpty(cellReference))
            {
                cell = null;
                return false;
            }

            Cell compareCell = null;

            foreach (var cel in row.Elements<Cell>())
            {
                // The new cell goes before the first existing cell that compares greater than the
                // reference, or at the end when none does. This keeps cells in the order that
                // comparison defines.
                if (Util.CompareExcelColumns(cel.CellReference.Value, cellReference) > 0)
                {
                    compareCell = cel;
                    break;
                }
            }

            cell = new Cell() { CellReference = cellReference };

            if (compareCell == null)
            {
                cell = row.AppendChild(cell);
            }
            else
            {
                cell = row.InsertBefore(cell, compareCell);
            }

            return cell != null;
        }

        public static bool GetHeight(this Row row, SheetFormat sheetFormat, out double height)
        {
            height = 0d;

            if (row == null || sheetFormat == null)
            {
                return false;
            }

            // A hidden row keeps height 0 but still returns true. A visible row without an
            // explicit Height falls back to the sheet's DefaultRowHeight.
            if (row.IsVisible())
            {
                height = row.Height?.Value ?? sheetFormat.DefaultRowHeight;
            }

            return true;
        }

        public static bool IsHidden(this Row row)
        {
            return row?.Hidden?.Value == true;
        }

        public static bool IsVisible(this Row row)
        {
            // A null row is not hidden, so it counts as visible here.
            return !row.IsHidden();
        }

        public static bool IsAny(this Row row, SharedStringDictionary sharedStringDictionary)
        {
            return row != null ? !row.IsEmpty(sharedStringDictionary) : false;
        }

        public static bool IsEmpty(this Row row, SharedStringDictionary sharedStringDictionary)
        {
            // A null row counts as empty, and so does a row with no cells at all.
            return row != null ? !row.Elements<Cell>().Any(c => c.IsAny(sharedStringDictionary)) : true;
        }
    }
}
