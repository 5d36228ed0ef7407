/*
 * Writes a DataSet to a new spreadsheet file through the Open XML SDK, with one worksheet per
 * DataTable. DataViewToExcel and DataTableToExcel wrap their input in a DataSet and call
 * DataSetToExcel. That method creates the workbook, a book view and an empty stylesheet, then
 * hands the document to DataSetToSpreadsheet. For each table, DataSetToSpreadsheet adds a
 * worksheet part and a Sheet entry, and DataTableToWorksheet fills it with a header row of column
 * names followed by one row per data row. Exceptions during creation are logged and reported as
 * false.
 */
using CutilDotNet.Util;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using static ExcelDotNet.ExcelRow;

namespace ExcelDotNet
{
    public class ExportDataSet : ExportBase
    {
        /// <summary>
        /// Returns false without touching the file when the DataSet is null or the path is empty,
        /// and also when an exception is caught.
        /// </summary>
        public bool DataSetToExcel(DataSet dataSet, string excelFilePath)
        {
            bool createOk = false;

            if ((dataSet != null) && !String.IsNullOrEmpty(excelFilePath))
            {
                createOk = true;

                try
                {
                    // Disposing the document at the end of the using block writes the package to
                    // the given path.
                    using (SpreadsheetDocument document = SpreadsheetDocument.Create(excelFilePath, SpreadsheetDocumentType.Workbook))
                    {
                        WorkbookView workbookView = new WorkbookView();
                        BookViews bookViews = new BookViews(workbookView);

                        document.AddWorkbookPart();
                        document.WorkbookPart.Workbook = new Workbook();
                        document.WorkbookPart.Workbook.Append(bookViews);

                        // The styles part is registered under the fixed relationship id
                        // "rIdStyles" with an empty stylesheet.
                        WorkbookStylesPart workbookStylesPart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>("rIdStyles");
                        Stylesheet stylesheet = new Stylesheet();
                        workbookStylesPart.Stylesheet = stylesheet;

                        DataSetToSpreadsheet(dataSet, document);
                    }
                }
                catch (Exception exception)
                {
                    createOk = false;
                    AppLogging.LogException(exception);
                }
            }

            return createOk;
        }

        public bool DataViewToExcel(DataView dataView, string excelFilePath)
        {
            // ToTable copies the view's visible rows into a new table, which is then exported as a
            // one-table DataSet.
            return (dataView != null) && DataTableToExcel(dataView.ToTable(), excelFilePath);
        }

        public bool DataTableToExcel(DataTable dataTable, string excelFilePath)
        {
            // A null table leaves the DataSet null, so DataSetToExcel returns false.
            DataSet dataSet = null;

            if (dataTable != null)
            {
                dataSet = new DataSet();
                dataSet.Tables.Add(dataTable);
            }

            return DataSetToExcel(dataSet, excelFilePath);
        }

        private void DataSetToSpreadsheet(DataSet dataSet, SpreadsheetDocument document)
        {
            WorkbookPart? workbookPart = document?.WorkbookPart;

            // One shared-string dictionary is obtained for the workbook and reused for every
            // sheet. If it cannot be obtained, no sheets are written.
            if ((dataSet != null) && (dataSet.Tables != null) && (workbookPart != null) && (workbookPart.Workbook != null) && ExcelWorkbookPart.GetSharedStringDictionary(workbookPart, out SharedStringDictionary sharedStringDictionary))
            {
                // sheetId starts at 1 and rises per table. It also ensures the Sheets element is
                // created only once, before the first Sheet entry.
                uint sheetId = 1;

                foreach (DataTable dataTable in dataSet.Tables)
                {
                    WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();
                    SheetData sheetData = new SheetData();
                    worksheetPart.Worksheet.AppendChild(sheetData);

                    DataTableToWorksheet(dataTable, sharedStringDictionary, worksheetPart.Worksheet, sheetId);

                    if (sheetId == 1)
                    {
                        workbookPart.Workbook.AppendChild(new Sheets());
                    }

                    // The Sheet entry links the worksheet part by its relationship id and uses the
                    // table name as the sheet name.
                    Sheet sheet = new Sheet() { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = sheetId++, Name = dataTable.TableName };
                    workbookPart.Workbook.GetFirstChild<Sheets>().AppendChild(sheet);
                }

                workbookPart.Workbook.Save();
            }
        }

        private void DataTableToWorksheet(DataTable dataTable, SharedStringDictionary sharedStringDictionary, Worksheet worksheet, uint sheetId)
        {
            // Nothing is written unless a column mapping can be built for the table.
            if ((dataTable != null) && (dataTable.Rows != null) && (sharedStringDictionary != null) && (worksheet != null) && (sheetId > 0) && GetColumnInfoList(dataTable, out List<ColumnInfo> dataTableColumnInfoList))
            {
                SheetData sheetData = worksheet.GetFirstChild<SheetData>();

                // write headline information
                Row excelRow = new Row() { RowIndex = 1 };
                sheetData.Append(excelRow);

                // Row 1 holds each column name as text.
                foreach (ColumnInfo columnInfo in dataTableColumnInfoList)
                {
                    string cellReference = Util.GetCellReference(columnInfo.ExcelColumn, excelRow.RowIndex);
                    excelRow.SetCell(sharedStringDictionary, cellReference, columnInfo.DataColumnName, false);
                }

                // write data rows
                uint excelRowIndex = 2;

                // Data rows follow consecutively from row 2, so the third data row lands in row 4.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    Row excelDataRow = new Row() { RowIndex = excelRowIndex++ };
                    sheetData.Append(excelDataRow);

                    foreach (ColumnInfo columnInfo in dataTableColumnInfoList)
                    {
                        object? columnData = dataRow[columnInfo.DataColumnName];

                        // Only null is skipped. DBNull is not null, and its ToString gives an
                        // empty string.
                        if (columnData != null)
                        {
                            string cellReference = Util.GetCellReference(columnInfo.ExcelColumn, excelDataRow.RowIndex);
                            string cellText;

                            // Numeric columns are first formatted with NumberFormatInfo. If that
                            // fails, ToString is used, and the cell is still flagged numeric.
                            if (!columnInfo.IsNumericData || !Util.ConvertNumericToStringValue(columnData, NumberFormatInfo, out cellText))
                            {
                                cellText = columnData.ToString();
                            }

                            excelDataRow.SetCell(sharedStringDictionary, cellReference, cellText, columnInfo.IsNumericData);
                        }
                    }
                }

                // Freezes the header row. The second argument is true only for the first sheet.
                ExcelWorksheet.FreezeFirstLine(worksheet, sheetId == 1);
            }
        }
    }
}
