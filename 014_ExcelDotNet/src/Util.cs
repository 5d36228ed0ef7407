/*
 * Static helpers for converting between column letters, column indexes and A1-style cell
 * references, and for ordering and range checks on them. They also re-index Open XML rows, format
 * and compare boxed numbers, and provide small string utilities. Column letters are handled in two
 * bases: GetExcelColumn takes a 0-based index, while GetColumnIndex returns a 1-based one, so
 * GetExcelColumn(GetColumnIndex(c) - 1) gives back c. The number helpers read NumberDecimalDigits
 * 99 from GetDefaultNumberFormatInfo as the signal to skip rounding. Errors go to AppLogging and,
 * on request, to a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CutilDotNet.Util;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
    public class Util
    {
        // column 0 -> A, 1 -> B, 2 -> C
        public static string GetExcelColumn(uint columnIndex)
        {
            // Works like base 26 with no zero digit: r counts the full rounds of 26, and r - 1 is
            // the index of the prefix. For example, 27 gives r=1, prefix GetExcelColumn(0)=A and
            // last letter 65+1=B, so AB. 702 gives prefix GetExcelColumn(26)=AA and letter A, so
            // AAA.
            uint r = columnIndex / (uint)26L; 
            if (r > 0)
            {
                return string.Format("{0}{1}", GetExcelColumn(r - 1), (char)((uint)65L + (columnIndex % (uint)26L))); 
            }
            else
            {
                return string.Format("{0}", (char)((uint)65L + columnIndex));
            }
        }
        /// <summary>
        /// Reads the letters as base 26 with digits A=1 to Z=26, so the result is 1-based: A gives
        /// 1 and AB gives 1*26+2=28. An empty string or any non-letter returns false, and
        /// columnIndex then keeps only the partial sum reached so far.
        /// </summary>
        public static bool GetColumnIndex(string excelColumn, out uint columnIndex)
        {
            bool success = !string.IsNullOrEmpty(excelColumn);
            columnIndex = 0;
            for (int k = 0; success && k < excelColumn.Length; k++)
            {
                if (success = Char.IsLetter(excelColumn[k])) // !! upper or lower
                { 
                    uint v = (uint)(Char.ToUpper(excelColumn[k]) - (uint)65L + 1L);
                    columnIndex += v * ((uint)Math.Pow(26, (excelColumn.Length - k - 1)));
                }
            }
            return success;
        }
        /// <summary>
        /// Raises the last letter by one and carries on Z: AZ becomes next(A)+A = BA, and ZZ
        /// becomes next(Z)+A = AAA. Z is detected case-insensitively, but the carried letter is
        /// written as upper-case A. Any other last character is simply raised by one code point.
        /// </summary>
        public static bool GetNextExcelColumn(string excelColumn, out string nextExcelColumn)
        {
            string s = null;
            if (!string.IsNullOrEmpty(excelColumn) && excelColumn.Length > 0)
            {
                if (excelColumn.EndsWith("Z", true, CultureInfo.InvariantCulture))
                {
                    if (excelColumn.Length == 1)
                    {
                        s = "AA";
                    }
                    else if (GetNextExcelColumn(excelColumn.Substring(0, excelColumn.Length - 1), out s))
                    {
                        s += "A";
                    }
                }
                else
                {
                    char v = excelColumn[excelColumn.Length - 1];
                    string p = excelColumn.Substring(0, excelColumn.Length - 1);
                    s = p + ((char)(Convert.ToUInt16(v) + 1)).ToString();
                }
            }
            nextExcelColumn = s;
            return !string.IsNullOrEmpty(nextExcelColumn);
        }
        /// <summary>
        /// Only the leading letters count, because trailing non-letters are stripped, so B12
        /// compares as B. A shorter letter part sorts first (Z before AA), and equal lengths
        /// compare case-insensitively. Null throws, and an empty string sorts after any non-empty
        /// one.
        /// </summary>
        public static int CompareExcelColumns(string cellReference1, string cellReference2)
        {
            if (cellReference1 == null || cellReference2 == null)
            {
                throw new ArgumentNullException();
            }
            else if (cellReference1 != "" && cellReference2 != "")
            {
                int length1;
                for (length1 = cellReference1.Length; length1 > 0 && !Char.IsLetter(cellReference1[length1 - 1]); length1--) {}
                int length2;
                for (length2 = cellReference2.Length; length2 > 0 && !Char.IsLetter(cellReference2[length2 - 1]); length2--) { }
                if (length1 < length2)
                {
                    return -1;
                }
                else if (length1 > length2)
                {
                    return 1;
                }
                else
                {
                    return String.Compare(cellReference1.Substring(0, length1), cellReference2.Substring(0, length2), true);
                }
            }
            else
            {
                if (cellReference1 != "")
                {
                    return -1;
                }
                else if (cellReference2 != "")
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Orders by row first and then by column, which is the order cells take within a sheet, so
        /// B1 comes before A2.
        /// </summary>
        public static int CompareCellReferences(string excelColumn1, uint rowIndex1, string excelColumn2, uint rowIndex2)
        {
            if (rowIndex1 < rowIndex2)
            {
                return -1;
            }
            else if (rowIndex1 > rowIndex2)
            {
                return 1;
            }
            else
            {
                return Util.CompareExcelColumns(excelColumn1, excelColumn2);
            }
        } 
        /// <summary>
        /// Throws ArgumentException when either reference cannot be split into letters and a row
        /// number.
        /// </summary>
        public static int CompareCellReferences(string cellReference1, string cellReference2)
        {
            string excelColumn1;
            uint rowIndex1;
            if (!ParseReference(cellReference1, out excelColumn1, out rowIndex1))
            {
                throw new ArgumentException("cellReference1");
            }
            string excelColumn2;
            uint rowIndex2;
            if (!ParseReference(cellReference2, out excelColumn2, out rowIndex2))
            {
                throw new ArgumentException("cellReference2");
            }
            return CompareCellReferences(excelColumn1, rowIndex1, excelColumn2, rowIndex2);
        } 
        /// <summary>
        /// When the columns are equal, both MaxExcelColumn and MinExcelColumn return the second
        /// argument.
        /// </summary>
        public static string MaxExcelColumn(string excelColumn1, string excelColumn2)
        {
            return (CompareExcelColumns(excelColumn1, excelColumn2) > 0 ? excelColumn1 : excelColumn2);   
        }
        public static string MinExcelColumn(string excelColumn1, string excelColumn2)
        {
            return (CompareExcelColumns(excelColumn1, excelColumn2) < 0 ? excelColumn1 : excelColumn2);
        }
        /// <summary>
        /// Inclusive at both ends and ordered by CompareExcelColumns, so C lies in B..AA because a
        /// one-letter column sorts before a two-letter one.
        /// </summary>
        public static bool IsColumnInRange(string excelColumn, string startExcelColumn, string endExcelColumn)
        {
            if (string.IsNullOrEmpty(excelColumn) || string.IsNullOrEmpty(startExcelColumn) || string.IsNullOrEmpty(endExcelColumn))
            {
                return false;
            }
            return ((CompareExcelColumns(excelColumn, startExcelColumn) >= 0) && (CompareExcelColumns(excelColumn, endExcelColumn) <= 0));
        }
        /// <summary>
        /// Takes the leading letters as the column, upper-cased, and requires the rest to parse as
        /// a uint row, so A12 gives A and 12. A digits-only text yields an empty column and still
        /// succeeds. $A$1, or a text with no row part such as A, fails.
        /// </summary>
        public static bool ParseReference(string cellReference, out string excelColumn, out uint rowIndex)
        {
            excelColumn = null;
            rowIndex = 0;

            if (!string.IsNullOrEmpty(cellReference))
            {
                int i = 0;
                while (i < cellReference.Length && char.IsLetter(cellReference[i]))
                { 
                    i++;
                }
                if (i < cellReference.Length)
                {
                    excelColumn = cellReference.Substring(0, i).ToUpper();
                    return uint.TryParse(cellReference.Substring(i), out rowIndex);            
                }
            }
            return false;
        }
        /// <summary>
        /// The column index comes from GetColumnIndex and is therefore 1-based. An empty column
        /// part makes this overload fail.
        /// </summary>
        public static bool ParseReference(string cellReference, out uint columnIndex, out uint rowIndex)
        {
            columnIndex = 0;
            string excelColumn;
            return (ParseReference(cellReference, out excelColumn, out rowIndex) && GetColumnIndex(excelColumn, out columnIndex));
        }
        /// <summary>
        /// Takes a 0-based column, so (2, 5) gives C5. Indexes from the uint ParseReference
        /// overload are 1-based and need one subtracted before they are passed here.
        /// </summary>
        public static string GetCellReference(uint columnIndex, uint rowIndex)
        {
            return GetCellReference(GetExcelColumn(columnIndex), rowIndex);
        }
        public static string GetCellReference(string excelColumn, uint rowIndex)
        {
            return string.Format("{0}{1}", excelColumn, rowIndex);
        }
        // side (as on a numeric keypad): 2 --> 2 below 1, 4 --> 2 left from 1, 6 --> 2 right from 1, 8 --> 2 above 1
        public static bool IsAdjacent(string cellReference1, string cellReference2, int side)
        {
            string column1;
            uint row1;
            uint columnIndex1;
            if (ParseReference(cellReference1, out column1, out row1) && GetColumnIndex(column1, out columnIndex1))
            {
                string column2;
                uint row2;
                if (ParseReference(cellReference2, out column2, out row2))
                {
                    uint columnIndex2;
                    if (GetColumnIndex(column2, out columnIndex2))
                    {
                        // Both indexes come from GetColumnIndex, so they are compared in the same
                        // 1-based scale. With side 6, B3 and C3 give 2 and 3 in the same row,
                        // which counts as adjacent. Any side other than 2, 4, 6 or 8 returns
                        // false.
                        switch (side)
                        {
                            case 2:
                                {
                                    return ((row2 == row1 + 1) && (columnIndex1 == columnIndex2));
                                }
                            case 4:
                                {
                                    return ((row1 == row2) && (columnIndex1 == columnIndex2 + 1));
                                }
                            case 6:
                                {
                                    return ((row1 == row2) && (columnIndex2 == columnIndex1 + 1));
                                }
                            case 8:
                                {
                                    return ((row1 == row2 + 1) && (columnIndex1 == columnIndex2));
                                }
                        }
                    }
                }
            }
            return false;
        }
        // StartRow must be less or equal to EndRow, StartColumn must be less or equal to EndColumn
        public static bool ValidateRange(string startCellReference, string endCellReference)
        {
            string startExcelColumn;
            uint startRowIndex;
            if (ParseReference(startCellReference, out startExcelColumn, out startRowIndex))
            {
                string endExcelColumn;
                uint endRowIndex;
                if (ParseReference(endCellReference, out endExcelColumn, out endRowIndex))
                {
                    return ValidateRange(startExcelColumn, startRowIndex, endExcelColumn, endRowIndex);
                }
            }
            return false;
        }
        /// <summary>
        /// Both the row span and the column span must contain at least one entry for the range to
        /// be valid.
        /// </summary>
        public static bool ValidateRange(string startExcelColumn, uint startRowIndex, string endExcelColumn, uint endRowIndex)
        {
            return (ValidataRowRange(startRowIndex, endRowIndex) && ValidataColumnRange(startExcelColumn, endExcelColumn));
        }
        public static bool ValidataRowRange(uint startRowIndex, uint endRowIndex)
        {
            return (CountRows(startRowIndex, endRowIndex) != 0);
        }
        public static bool ValidataColumnRange(string startExcelColumn, string endExcelColumn)
        {
            return (CountColumns(startExcelColumn, endExcelColumn) != 0);
        }
        /// <summary>
        /// Inclusive count that treats row 0 as invalid, since sheet rows start at 1. 3..5 gives 3,
        /// while 5..3 or a start of 0 gives 0, which the Validata checks read as an invalid range.
        /// </summary>
        public static uint CountRows(uint startRowIndex, uint endRowIndex)
        {
            if (endRowIndex < startRowIndex || startRowIndex <= 0)
            {
                return 0;
            }
            return (endRowIndex - startRowIndex) + 1;
        }
        /// <summary>
        /// Inclusive count over 1-based indexes: A..C gives 3-1+1=3. Reversed or unparseable
        /// columns give 0.
        /// </summary>
        public static uint CountColumns(string startExcelColumn, string endExcelColumn)
        {
            uint startColumnIndex;
            uint endColumnIndex;

            if (GetColumnIndex(startExcelColumn, out startColumnIndex) && GetColumnIndex(endExcelColumn, out endColumnIndex))
            {
                return (endColumnIndex >= startColumnIndex ? (endColumnIndex - startColumnIndex) + 1 : 0);
            }
            return 0;
        }
        /// <summary>
        /// Clone copies the row together with its cells, and each cell reference is then rewritten
        /// to the new row, so cloning row 4 to row 9 turns C4 into C9. A cell whose reference fails
        /// to parse keeps it, and the method still reports success.
        /// </summary>
        public static bool CloneRow(Row row, uint newRowIndex, out Row clonedRow)
        {
            clonedRow = null;
            if (row != null)
            {
                clonedRow = (Row)row.Clone();
                clonedRow.RowIndex = newRowIndex;
                foreach (Cell cell in clonedRow.Elements<Cell>())
                {
                    UpdateRowIndex(cell, newRowIndex);
                }
            }
            return (clonedRow != null);
        }
        /// <summary>
        /// Each child element is cast to Cell, so the row must contain only cells. The row index is
        /// set first, and cells are then updated in order until one fails, so a false result can
        /// leave the row partly updated.
        /// </summary>
        public static bool UpdateRowIndex(Row row, uint newRowIndex)
        {
            bool b = (row != null);
            if (b)
            {
                row.RowIndex = newRowIndex;
                foreach (OpenXmlElement element in row)
                {
                    if (!UpdateRowIndex((Cell)element, newRowIndex))
                    {
                        b = false;
                        break;
                    }
                }
            }
            return b;
        }
        /// <summary>
        /// Expects the cell to have a CellReference. The column is kept and only the row number is
        /// replaced.
        /// </summary>
        public static bool UpdateRowIndex(Cell cell, uint newRowIndex)
        {
            string excelColumn;
            uint rowIndex;
            if (ParseReference(cell.CellReference.Value, out excelColumn, out rowIndex))
            {
                cell.CellReference.Value = Util.GetCellReference(excelColumn, newRowIndex);
                return true;
            }
            else
            {
                return false;
            }
        }  
        /// <summary>
        /// Applies the same rewrite to a bare reference string: c7 with 12 gives C12, because
        /// ParseReference upper-cases the column.
        /// </summary>
        public static bool UpdateRowIndex(string oldCellReference, uint newRowIndex, out string newCellReference)
        {
            bool b = false;
            newCellReference = null;
            if (!string.IsNullOrEmpty(oldCellReference))
            {
                string excelColumn;
                uint rowIndex;
                if (b = ParseReference(oldCellReference, out excelColumn, out rowIndex))
                {
                    newCellReference = Util.GetCellReference(excelColumn, newRowIndex);
                }
            }
            return b;
        }
        // Can be used as row-copy without clone, source row is not changed (row is inserted anyway)
        public static bool AddRowToRowList(Row row, List<Row> rowList)
        {
            bool b = false;
            if (row != null && rowList != null)
            {
                // Assumes rowList is sorted by RowIndex and keeps it sorted. The row goes before
                // the first larger index or replaces the row with an equal index. With indexes [2,
                // 5], row 4 is inserted at position 1, and row 7 finds nothing larger and is
                // appended.
                for (int k = 0; k < rowList.Count; k++)
                {
                    if (rowList[k].RowIndex > row.RowIndex)
                    {
                        rowList.Insert(k, row);
                        b = true;
                        break;
                    }
                    if (rowList[k].RowIndex == row.RowIndex)
                    {
                        rowList[k] = row;
                        b = true;
                        break;
                    }
                }
                if (!b)
                {
                    rowList.Insert(rowList.Count, row);
                    b = true;
                }
            }
            return b;
        }
        /// <summary>
        /// 99 is the largest value NumberDecimalDigits accepts, and the number helpers read it as
        /// 'do not round'. The decimal separator is '.' and digit grouping is switched off.
        /// </summary>
        public static NumberFormatInfo GetDefaultNumberFormatInfo()
        {
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
            numberFormatInfo.NumberDecimalDigits = 99;
            numberFormatInfo.NumberDecimalSeparator = ".";
            numberFormatInfo.NumberGroupSeparator = string.Empty;
            return numberFormatInfo;
        }
        // DBNull is no numeric
        public static bool ValueToString(object value, NumberFormatInfo numberFormat, out string text)
        {
            text = null;
            if (value != null)
            {
                // Numeric values go through ConvertNumericToStringValue with the given format.
                // Anything else, and any numeric value that yields no text, falls back to
                // ToString. Only a null value gives false.
                if ((!IsNumeric(value.GetType()) || !ConvertNumericToStringValue(value, numberFormat, out text)))
                {
                    text = value.ToString();
                }
            }
            return text != null;
        }
        // DBNull is no numeric
        public static bool ValueToDouble(object value, NumberFormatInfo numberFormat, out double d)
        {
            bool b = false;
            d = 0;
            // A null numberFormat returns false. Float types are rounded to NumberDecimalDigits
            // and integer types are converted exactly. Any other value is parsed from its ToString
            // text with the current culture, not with numberFormat.
            if (value != null && numberFormat != null)
            {
                double dValue;
                if (b = GetDouble(value, out dValue)) // if numeric (float)
                {
                    // Math.Round accepts at most 15 digits, so the default 99 leaves the value unrounded.
                    d = (numberFormat.NumberDecimalDigits < 99 ? Math.Round(dValue, numberFormat.NumberDecimalDigits) : dValue);
                } 
                else
                {
                    long lValue;
                    if (b = GetLong(value, out lValue)) // if numeric (integer)
                    {
                        d = lValue;
                    }
                    else if (b = Double.TryParse(value.ToString(), out dValue)) // "AsText" double
                    {
                        d = (numberFormat.NumberDecimalDigits < 99 ? Math.Round(dValue, numberFormat.NumberDecimalDigits) : dValue);
                    }
                }
            }
            return b;
        }
        /// <summary>
        /// Floats are formatted by DoubleToString, so 99 digits gives round-trip text. Integer
        /// types use plain ToString, and non-numeric input returns false.
        /// </summary>
        public static bool ConvertNumericToStringValue(object obj, NumberFormatInfo numberFormatInfo, out string value)
        {
            value = null;

            double dValue;          
            if (GetDouble(obj, out dValue))
            {
                DoubleToString(dValue, numberFormatInfo, out value);
            }
            else
            {
                long lValue;
                if (GetLong(obj, out lValue))
                {
                    value = lValue.ToString();
                }
            }
            return !string.IsNullOrEmpty(value);
        }
        /// <summary>
        /// Nulls sort first. Two integer types compare as long, and an integer against a float, or
        /// two floats, compare as double. Any other mix falls back to string comparison. For
        /// example, 3 (int) against 2.5 (double) becomes 3.0 &gt; 2.5 and gives 1, while 3 against
        /// "x" compares "3" with "x".
        /// </summary>
        public static int Compare(object object1, object object2, bool useNaturalSortOrder)
        {
            if (object1 == null && object2 == null)
            {
                return 0;
            }
            else if (object1 == null)
            {
                return -1;
            }
            else if (object2 == null)
            {
                return 1;
            }
            long lValue2 = 0;
            double dValue1 = 0;
            double dValue2 = 0;
            bool stringValue = false;

            bool float1 = false;
            long lValue1;
            if (GetLong(object1, out lValue1))
            {
                if (!GetLong(object2, out lValue2))
                {
                    float1 = GetDouble(object2, out dValue2);
                    stringValue = !float1;
                    if (float1)
                    {
                        dValue1 = lValue1;
                    }
                }
            }
            else
            {
                float1 = GetDouble(object1, out dValue1);
                stringValue = !float1;
                if (float1 && !GetDouble(object2, out dValue2))
                {
                    if (GetLong(object2, out lValue2))
                    {
                        dValue2 = lValue2;
                    }
                    else
                    {
                        stringValue = true;
                    }
                }
            }
            if (stringValue)
            {
                return Compare(object1.ToString(), object2.ToString(), useNaturalSortOrder);
            }
            if (float1)
            {
                return (dValue1 < dValue2 ? -1 : (dValue1 > dValue2 ? 1 : 0));
            }
            return (lValue1 < lValue2 ? -1 : (lValue1 > lValue2 ? 1 : 0));
        }
        /// <summary>
        /// Null and empty count as equal and sort first. Natural order removes spaces and splits
        /// around digit runs, keeping the runs: item10 gives [item, 10, ""] and item9 gives [item,
        /// 9, ""], and since 10-9 &gt; 0, item10 sorts after item9. A number in the first string
        /// facing text in the second counts as greater.
        /// </summary>
        public static int Compare(string string1, string string2, bool useNaturalSortOrder)
        {
            if (string.IsNullOrEmpty(string1) && string.IsNullOrEmpty(string2))
            {
                return 0;
            }
            else if (string.IsNullOrEmpty(string1))
            {
                return -1;
            }
            else if (string.IsNullOrEmpty(string2))
            {
                return 1;
            }
            int cmp = 0;
            if (useNaturalSortOrder)
            {
                string[] parts1 = Regex.Split(string1.Replace(" ", ""), "(\\d+)");
                string[] parts2 = Regex.Split(string2.Replace(" ", ""), "(\\d+)");
                for(int k = 0; cmp == 0 && k < parts1.Length; k++)
                {
                    if (parts2.Length <= k)
                    {
                        // When all shared parts are equal, the string with more parts sorts later.
                        // When the first string is shorter, it sorts first after the loop.
                        cmp = 1;
                    }
                    else
                    {
                        int part1;
                        if (int.TryParse(parts1[k], out part1))
                        {
                            int part2;
                            cmp = (int.TryParse(parts2[k], out part2) ? (part1 - part2) : 1);
                        }
                        else
                        {
                            cmp = String.Compare(parts1[k], parts2[k]);
                        }
                    }
                } 
                if (cmp == 0 && parts1.Length < parts2.Length)
                {
                    cmp = -1;
                }
            }
            else
            {
                // Without natural order, String.Compare is culture-sensitive and case-sensitive,
                // so item10 sorts before item9.
                cmp = String.Compare(string1, string2);
            }
            return cmp;
        }
        
        /// <summary>
        /// Membership is checked by exact runtime type, so a boxed value counts only if its type is
        /// listed. decimal is treated as a float type, and char and bool are non-numeric.
        /// </summary>
        private static readonly Type[] floatTypes = { typeof(double), typeof(float), typeof(decimal) };
        private static readonly Type[] integerTypes = { typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(short), typeof(ushort), typeof(byte), typeof(sbyte) };
        private static readonly Type[] imageTypes = { typeof(System.Drawing.Bitmap) };  

        /// <summary>
        /// decimal is converted to double and can lose precision.
        /// </summary>
        public static bool GetDouble(object obj, out double value)
        {
            bool success = ((obj != null) && IsFloat(obj.GetType()));
            value = (success ? (double)Convert.ChangeType(obj, TypeCode.Double) : 0);
            return success;
        }
        /// <summary>
        /// A ulong above long.MaxValue makes Convert.ChangeType throw OverflowException.
        /// </summary>
        public static bool GetLong(object obj, out long value)
        {
            bool success = ((obj != null) && IsInteger(obj.GetType()));
            value = (success ? (long)Convert.ChangeType(obj, TypeCode.Int64) : 0);
            return success;
        }
        public static bool IsDBNull(Type type)
        {
            return (type == typeof(System.DBNull));
        }
        public static bool IsNumeric(Type type)
        {
            return IsFloat(type) || IsInteger(type);
        }
        public static bool IsFloat(Type type)
        {
            foreach (Type fT in floatTypes)
            {
                if (fT == type)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsInteger(Type type)
        {
            foreach (Type iT in integerTypes)
            {
                if (iT == type)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsImage(Type type)
        {
            foreach (Type iT in imageTypes)
            {
                if (iT == type)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With 99 or more digits the value is not rounded. It is then written in round-trip form.
        /// </summary>
        public static void DoubleToString(double value, NumberFormatInfo numberFormatInfo, out string stringValue)
        {
            if (numberFormatInfo == null)
            {
                numberFormatInfo = GetDefaultNumberFormatInfo();
            }
            // The f format without a precision uses NumberDecimalDigits from the same format info,
            // so 2.5 with 2 digits prints 2.50 and 1.236 prints 1.24.
            if (numberFormatInfo.NumberDecimalDigits < 99)
            {
                stringValue = string.Format(numberFormatInfo, "{0:f}", Math.Round(value, numberFormatInfo.NumberDecimalDigits));
            }
            else
            {
                stringValue = string.Format(numberFormatInfo, "{0:R}", value);
            }
        }
        /// <summary>
        /// NumberStyles.Number accepts a sign, surrounding spaces and the format's decimal and
        /// group separators, but no exponent. With 2 digits, 1234.5678 becomes 1234.57. A null
        /// format info means the default, which leaves the value unrounded.
        /// </summary>
        public static bool StringToDouble(string value, NumberFormatInfo numberFormatInfo, out double doubleValue)
        {
            if (numberFormatInfo == null)
            {
                numberFormatInfo = GetDefaultNumberFormatInfo();
            }
            if (double.TryParse(value, NumberStyles.Number, numberFormatInfo, out doubleValue))
            {
                if (numberFormatInfo.NumberDecimalDigits < 99)
                {
                    doubleValue = Math.Round(doubleValue, numberFormatInfo.NumberDecimalDigits);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Each character of delimiters is a separator. Pieces are trimmed and blank ones dropped,
        /// so "a, ,b" with "," gives [a, b]. When nothing remains, the list is null and the result
        /// is false.
        /// </summary>
        public static bool SplitTrimList(string text, string delimiters, out List<string> stringList)
        {
            stringList = null;
            if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(delimiters))
            {
                string[] texts = text.Split(delimiters.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (texts != null)
                {
                    foreach (string val in texts)
                    {
                        string trimVal = val.Trim();
                        if (!string.IsNullOrEmpty(trimVal))
                        {
                            if (stringList == null)
                            {
                                stringList = new List<string>();
                            }
                            stringList.Add(trimVal);
                        }
                    }
                }
            }
            return stringList != null;
        }
        /// <summary>
        /// Splits at the first occurrence only, so Orders:datatable=Id with ':' gives Orders and
        /// datatable=Id. Without the character, the whole text is the front part and the rear part
        /// is empty. Only a null text returns false.
        /// </summary>
        public static bool DivideText(string text, char dividingChar, out string frontPart, out string rearPart)
        {
            frontPart = text; // primary result
            rearPart = "";
            if (text != null)
            {
                int indexOfDivision = text.IndexOf(dividingChar);
                if (indexOfDivision >= 0)
                {
                    frontPart = text.Substring(0, indexOfDivision);
                    rearPart = text.Substring(indexOfDivision + 1);
                }
            }
            return (frontPart != null);
        }
        /// <summary>
        /// Null items are skipped, so [1, null, 2] with ", " gives "1, 2". A null list or
        /// delimiter, or a list with no non-null items, gives an empty string.
        /// </summary>
        public static string ListToString<T>(List<T> list, string delimiter)
        {
            StringBuilder sb = null;
            if (list != null && delimiter != null)
            {
                foreach (T item in list)
                {
                    if (item != null)
                    {
                        if (sb == null)
                        {
                            sb = new StringBuilder(item.ToString());
                        }
                        else
                        {
                            sb.AppendFormat(@"{0}{1}", delimiter, item.ToString());
                        }
                    }
                }
            }
            return (sb != null ? sb.ToString() : null) ?? string.Empty;
        }
        /// <summary>
        /// Builds a word-bounded alternation of the enum's member names, for example \b(Asc|Desc)\b
        /// for members Asc and Desc.
        /// </summary>
        public static string GetEnumNameRegex<TEnum>()
        {
            return @"\b(" + string.Join("|", Enum.GetNames(typeof(TEnum))) + @")\b";
        }
        /// <summary>
        /// Always logs the message. With showMessageBox set, the modal MessageBox.Show blocks the
        /// caller until the dialog is closed.
        /// </summary>
        public static void HandleError(string message, bool showMessageBox = false)
        {
            AppLogging.LogError(message);
            if (showMessageBox)
            {
                MessageBox.Show(message, "ERROR");
            }
        }
        /// <summary>
        /// Warnings are logged through the same AppLogging.LogError call as errors.
        /// </summary>
        public static void HandleWarning(string message)
        {
            AppLogging.LogError(message);
        }
    }

    /// <summary>
    /// Sorts A1-style references row by row through CompareCellReferences and throws
    /// ArgumentException on text that does not parse.
    /// </summary>
    public class CellReferenceComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return Util.CompareCellReferences(x, y);
        }
    }
    public class RowComparer : IComparer<Row>
    {
        public int Compare(Row x, Row y)
        {
            if (x == null || y == null)
            {
                throw new ArgumentNullException();
            }
            // The uint difference wraps around before the cast to int: rows 1 and 2 give
            // 4294967295, which casts to -1, so the smaller index sorts first.
            return (int)(x.RowIndex.Value - y.RowIndex.Value);
        }         
    }
}
