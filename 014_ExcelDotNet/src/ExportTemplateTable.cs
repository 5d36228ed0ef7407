/*
 * Fills a copy of an Excel template with the rows of a DataTable. The template file is copied over
 * the output path and the copy is opened for editing. In every worksheet the first row of
 * SheetData is cloned once per data row, and each clone is appended below it. Cells in each clone
 * whose text parses as a placeholder get the matching column value: a number for numeric columns,
 * a shared string otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CutilDotNet.Util;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
    public class ExportTemplateTable : ExportBase
    {
        public bool ExportTable(DataTable dataTable, string templateFilePath, string excelFilePath)
        {
            bool ret = false;

            // Returns true once these inputs are present and nothing throws; a missing workbook
            // part, or a failed column-info or shared-string lookup, just skips the fill.
            if ((ret = dataTable != null && dataTable.Rows != null && !string.IsNullOrEmpty(templateFilePath) && !string.IsNullOrEmpty(excelFilePath)))
            {
                try
                {
                    // Overwrites any existing file at excelFilePath, so only the copy is opened
                    // for writing and the template file is left as it is.
                    File.Copy(templateFilePath, excelFilePath, true);

                    using (SpreadsheetDocument excelDocument = SpreadsheetDocument.Open(excelFilePath, true))
                    {
                        WorkbookPart excelWorkbookPart = excelDocument?.WorkbookPart;

                        if (excelWorkbookPart != null && GetColumnInfoList(dataTable, out List<ColumnInfo> columnInfoList) && ExcelWorkbookPart.GetSharedStringDictionary(excelWorkbookPart, out SharedStringDictionary sharedStringDictionary))
                        {
                            foreach (WorksheetPart excelWorksheetPart in excelWorkbookPart.WorksheetParts)
                            {
                                Worksheet excelWorksheet = excelWorksheetPart?.Worksheet;

                                if (excelWorksheet != null)
                                {
                                    SheetData excelSheetData = excelWorksheet.GetFirstChild<SheetData>();

                                    if (excelSheetData.ChildElements.Count > 0)
                                    {
                                        uint rowIndex = 1;
                                        // The template row is cloned before any rows are appended,
                                        // and the source row stays in the sheet as the first row.
                                        Row templateRow = (Row)excelSheetData.ChildElements[0].Clone();

                                        foreach (DataRow dataRow in dataTable.Rows)
                                        {
                                            // The pre-increment numbers the clones from 2, so
                                            // three data rows become rows 2, 3 and 4.
                                            if (Util.CloneRow(templateRow, ++rowIndex, out Row cloneRow))
                                            {
                                                FillTableRow(sharedStringDictionary, cloneRow, dataRow, columnInfoList);
                                                excelSheetData.Append(cloneRow);
                                            }
                                        }
                                    }

                                    // Saved for every worksheet, including those whose SheetData
                                    // had no row to copy.
                                    excelWorksheet.Save();
                                }
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    // Any exception, including a failed file copy or open, is logged and turns the
                    // result to false.
                    ret = false;
                    AppLogging.LogException(e);
                }
            }

            return ret;
        }

        private void FillTableRow(SharedStringDictionary sharedStringDictionary, Row row, DataRow dataRow, List<ColumnInfo> columnInfoList)
        {
            if (sharedStringDictionary != null && row != null && dataRow != null && columnInfoList != null)
            {
                // One parser is created per row and reused for every cell in it.
                PlaceholderVariableParser placeholderVariableParser = new PlaceholderVariableParser(null);

                foreach (Cell cell in row.Elements<Cell>())
                {
                    if (ExcelCell.GetCellText(cell, sharedStringDictionary, out string text) && placeholderVariableParser.CreatePlaceholderInfo(text, NumberFormatInfo, out PlaceholderInfo placeholderInfo))
                    {
                        foreach (ColumnInfo columnInfo in columnInfoList)
                        {
                            // If more than one column info carries this name, each one writes the
                            // cell and the last one remains.
                            if (columnInfo.DataColumnName.Equals(placeholderInfo.DataName?.Value))
                            {
                                object columnValue = dataRow[columnInfo.DataColumnName];

                                // DBNull.Value passes this check; only a null reference leaves the
                                // cell untouched.
                                if (columnValue != null)
                                {
                                    string value;

                                    // Numeric columns are formatted with NumberFormatInfo; if that
                                    // conversion fails, or the column is not numeric, ToString
                                    // supplies the text.
                                    if (!columnInfo.IsNumericData || !Util.ConvertNumericToStringValue(columnValue, NumberFormatInfo, out value))
                                    {
                                        value = columnValue.ToString();
                                    }

                                    ExcelCell.SetDataType(cell, columnInfo.IsNumericData ? CellValues.Number : CellValues.SharedString);
                                    ExcelCell.SetCellText(cell, sharedStringDictionary, value);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
