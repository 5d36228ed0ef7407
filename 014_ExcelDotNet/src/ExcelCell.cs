/*
 * Extension methods that read and write Open XML spreadsheet cells, looking up shared-string cells
 * through a SharedStringDictionary. GetCellText and SetCellText both choose their path from the
 * cell's DataType. For SharedString the cell value holds an index into the dictionary; otherwise
 * it holds the text itself. IsEmpty and IsAny build on GetCellText, so a shared-string cell whose
 * index cannot be resolved counts as empty. SetDataType must come before SetCellText for a cell
 * that should store a shared string, because SetCellText uses the dictionary only when that type
 * is already set.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
    public static class ExcelCell
    {
        public static bool GetCellText(this Cell cell, SharedStringDictionary sharedStringDictionary, out string cellText)
        {
            cellText = null;
            
            CellValue cellValue = cell?.CellValue;
            if (cellValue == null)
            {
                return false;
            }

            // Shared-string path: a missing dictionary, an index that is not an integer or a
            // failed lookup each leave cellText null, so the method returns false.
            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
            {
                int index = 0;
                if (sharedStringDictionary != null && int.TryParse(cellValue.Text, out index))
                {
                    if (!sharedStringDictionary.GetSharedString(index, out cellText))
                    {
                        cellText = null;
                    }
                }
            }
            else
            {
                cellText = cellValue.Text;
            }

            return cellText != null;
        }

        public static bool SetCellText(this Cell cell, SharedStringDictionary sharedStringDictionary, string cellText)
        {
            if (cell == null)
            {
                return false;
            }

            bool set = false;
            // Null or empty text clears both the value and the type, so a shared-string cell
            // becomes a plain blank cell. A later call with text then writes that text inline.
            if(string.IsNullOrEmpty(cellText) == true)
            {
                cell.CellValue = null;
                cell.DataType = null;
                set = true;

            }
            else
            {
                if (cell.CellValue == null)
                {
                    cell.CellValue = new CellValue();
                }

                if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                {
                    int index = 0;

                    // Reuses the index the text already has, or else adds a new entry. If the text
                    // already sits at index 3, the value becomes "3". If both calls fail or the
                    // dictionary is null, nothing is written and false is returned.
                    if (sharedStringDictionary != null && (sharedStringDictionary.GetIndex(cellText, out index) || sharedStringDictionary.Add(cellText, out index)))
                    {
                        cell.CellValue.Text = index.ToString();
                        set = true;
                    }
                }
                else
                {
                    cell.CellValue.Text = cellText;
                    set = true;
                }
            }

            return set;
        }

        public static bool SetCellFormula(this Cell cell, string cellFormulaText)
        {
            if (cell == null || cellFormulaText == null)
            {
                return false;
            }

            if (cell.CellFormula == null)
            {
                cell.CellFormula = new CellFormula();
            }

            cell.CellFormula.Text = cellFormulaText;
            // Clearing the value leaves only the formula in the cell; the existing DataType is
            // kept.
            cell.CellValue = null;

            return true;
        }

        public static bool SetDataType(this Cell cell, EnumValue<CellValues> dataType)
        {
            if (cell == null)
            {
                return false;
            }

            if (cell.DataType == null)
            {
                cell.DataType = new EnumValue<CellValues>();
            }

            cell.DataType.Value = dataType;
            return true;
        }

        public static bool IsAny(this Cell cell, SharedStringDictionary sharedStringDictionary)
        {
            return cell != null && !cell.IsEmpty(sharedStringDictionary);
        }

        public static bool IsEmpty(this Cell cell, SharedStringDictionary sharedStringDictionary)
        {
            // A cell whose text cannot be read counts as empty, and so does one holding only
            // whitespace.
            return cell == null || cell.GetCellText(sharedStringDictionary, out string cellText) == false || string.IsNullOrWhiteSpace(cellText);
        }
    }
}
