/*
 * Supplies export classes with a number format and turns a DataTable's columns into a list that
 * pairs each column name with whether its data is numeric and its spreadsheet column letter.
 */
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
  public class ColumnInfo
  {
    public string DataColumnName { get; set; }
    public bool IsNumericData { get; set; }
    public string ExcelColumn { get; set; }
  }

  public class ExportBase
  {
    public NumberFormatInfo NumberFormatInfo { get; set; }    = Util.GetDefaultNumberFormatInfo();

    public void SetDecimalDigits(int decimalDigits)
    {
      // Both ends are clamped, so 5 stays 5 while 150 and any negative count become 99; the
      // summand export reads 99 as "do not round".
      NumberFormatInfo.NumberDecimalDigits = decimalDigits >= 0 ? System.Math.Min(decimalDigits, 99) : 99;
    }

    protected bool GetColumnInfoList(DataTable dataTable, out List<ColumnInfo> columnInfoList)
    {
      uint colIndex = 0;
      columnInfoList = new List<ColumnInfo>();
      if (dataTable != null && dataTable.Columns != null)
      {
        foreach (DataColumn column in dataTable.Columns)
        {
          ColumnInfo columnInfo = new ColumnInfo
          {
            DataColumnName  = column.ColumnName,
            IsNumericData   = Util.IsNumeric(column.DataType),
            ExcelColumn     = Util.GetExcelColumn(colIndex)
          };
          columnInfoList.Add(columnInfo);
          colIndex++;
        }
      }
      // False when the table is null or has no columns; the out list is then empty, never null.
      return colIndex != 0;
    }
  }
}
