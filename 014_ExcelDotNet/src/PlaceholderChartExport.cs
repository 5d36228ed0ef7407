/*
 * Turns chart placeholders in row data into chart positions and later inserts the charts. For each
 * row holding PlaceholderChartData, GetDrawingInformation walks the rows under the row's parent
 * tree to pair category name cells with numeric value cells. It then works out how many hidden
 * columns and which row count the chart anchor spans. The base class stores these ChartPositioning
 * objects per sheet, and InsertDrawingList builds and inserts an ExcelChart from each one.
 */
using System;
using System.Collections.Generic;
using DOSpreadsheet = DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
	#region Common Classes
	#region Simple Placeholders

    /// <summary>
    /// Class that keeps track of and inserts chart placeholders into the cells.
    /// </summary>
    public class PlaceholderChartExport : PlaceholderDrawingExport
    {
		#region Constructors
		/// <summary>
		/// Constructor for the <see cref="PlaceholderChartExport"/> class.
		/// </summary>
		/// <param name="template">The <see cref="Template"/> that contains all the mappings and workbook parts.</param>
		public PlaceholderChartExport(Template template) : base(template)
		{

		}
		#endregion

        #region Protected Methods
        protected override void GetDrawingInformation(string sheetName, RowData rowData, ref List<DrawingPositioning> drawingPosList)
        {
            // Rows without placeholders add nothing and leave drawingPosList as it was.
            if (string.IsNullOrEmpty(sheetName) || rowData == null || rowData.PlaceholderDataList == null || rowData.PlaceholderDataList.Count == 0)
            {
                return;
            }
			// Category data comes from the child trees of this row's parent, not from the chart
			// row itself.
			RowDataTree rowDataTree = rowData.Parent;
            PlaceholderDataList placeholderList;
            DOSpreadsheet.Worksheet dOWorksheet;
            if (rowDataTree != null && rowData.PlaceholderDataList.GetList(typeof(PlaceholderChartData), out placeholderList) && ExcelWorkbookPart.GetWorksheet(Template.WorkbookPart, sheetName, out dOWorksheet))
			{
				foreach (PlaceholderChartData placeholderData in placeholderList)
				{                    
					ChartPositioning chartPos = placeholderData.GetChartPositioning();
                    List<RowDataTree> childRowDataTreeList;
                    if (rowDataTree.GetRowDataTreeList(false, out childRowDataTreeList))
                    {
                        foreach (RowDataTree childRowData in childRowDataTreeList)
                        {
                            AddCategoryValueMappings(childRowData, placeholderData, ref chartPos);
                        }
                    }
					// Charts with no category/value pairs are dropped.
					if (chartPos.Data.Count > 0)
					{
						uint column, row;
						if (Util.ParseReference(chartPos.CellReference, out column, out row))
						{
							// The chart must cover Size.ColumnCount + 1 visible columns, and
							// hidden columns are skipped and counted in offsetColumnCount.
							// Example: ColumnCount 2 needs 3 visible columns; if the second column
							// from the anchor is hidden, the loop runs 4 times and
							// offsetColumnCount ends at 1.
							uint columnCountRequired = chartPos.Size.ColumnCount + 1;
							uint count = 0;
							uint offsetColumnCount = 0;
							uint rowCountRequired;
							uint rowCount;
							uint columnOffset = 0u;
							while (count < columnCountRequired)
							{
                                DOSpreadsheet.Column dOColumn;
                                if (ExcelWorksheet.GetColumn(dOWorksheet, column + columnOffset, out dOColumn) && ExcelColumn.IsHidden(dOColumn))
								{
									offsetColumnCount++;
								}
								else
								{
									count++;
								}
								columnOffset++;
							}
							rowCountRequired = chartPos.Size.RowCount + 1;
							rowCount = 0u;
							uint remainingCount = 0u;
                            // Rows are counted from the root of the whole tree, starting at the
                            // anchor row; remainingCount stays 0 when there is no root.
                            var rowDataTreeRoot = rowDataTree.GetRoot();
                            if (rowDataTreeRoot != null)
                            {
                                rowDataTreeRoot.GetRowCount(row, rowCountRequired, ref rowCount, ref remainingCount);
                            }
							// When the cell reference does not parse, no anchor indices are set,
							// but the position is still added below.
							chartPos.SetAnchorIndices(offsetColumnCount, remainingCount);
						}
                        if (drawingPosList == null)
                        {
                            drawingPosList = new List<DrawingPositioning>();
                        }
                        drawingPosList.Add(chartPos);
					}
				}
			}    
        }

        /// <summary>
        /// Recurses through nested row trees. For each leaf row with cell name placeholders, it
        /// adds one name-cell/value-cell/number entry per category whose name and value data names
        /// are both found in that row.
        /// </summary>
        private void AddCategoryValueMappings(RowDataTree rowDataTree, PlaceholderChartData chartData, ref ChartPositioning chartPositioning)
        {
            bool sortable = true;            
            foreach (RowDataNode rowDataNode in rowDataTree.RowDataNodeList)
            {
                RowDataTree childRowDataTree = rowDataNode as RowDataTree;
                if (childRowDataTree != null)
                {
                    AddCategoryValueMappings(childRowDataTree, chartData, ref chartPositioning);
                }
                else
                {
                    RowData rowData = rowDataNode as RowData;
                    PlaceholderDataList placeholderList;
                    if (rowData != null && rowData.PlaceholderDataList != null && rowData.PlaceholderDataList.GetList(typeof(PlaceholderCellNameData), out placeholderList))
                    {
                        foreach (PlaceholderChartInfo.Category category in chartData.Info.Categories)
                        {
                            /* Find the cell name data placeholders for the category name and value data names. */
                            string nameCellReference = null;
                            string valueCellReference = null;                            
                            foreach (PlaceholderCellNameData cellNameData in placeholderList)
                            {
                                // Only the first placeholder matching each data name is used; a
                                // single placeholder can satisfy both name and value when they
                                // share a data name.
                                if (nameCellReference == null && cellNameData.DataName.Equals(category.Name))
                                {
                                    nameCellReference = cellNameData.CellReference;                                    
                                }                                
                                if (valueCellReference == null && cellNameData.DataName.Equals(category.Value))
                                {
                                    valueCellReference = cellNameData.CellReference;
                                }
                                if (nameCellReference != null && valueCellReference != null)
                                {
                                    double value = 0;
                                    bool success = false;
                                    DOSpreadsheet.Cell cell;
                                    string text;
                                    // The number is read from the text of the row's value cell.
                                    // When the cell is missing or the text does not parse, the
                                    // entry is still added with value 0 and the data is marked
                                    // unsortable.
                                    if (ExcelRow.GetCell(rowData.Row, valueCellReference, out cell) && ExcelCell.GetCellText(cell, Template.SharedStringDictionary, out text))
                                    {
                                        success = Util.StringToDouble(text, Template.NumberFormatInfo, out value);
                                    }
                                    /* Only true if all values are double. */
                                    sortable &= success;
                                    chartPositioning.Data.Add(nameCellReference, valueCellReference, value);
                                    // Scanning stops once this category's pair is recorded, so
                                    // each category adds at most one entry per row.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Each call assigns Sortable from its own leaf rows only; a nested call's assignment
            // is overwritten when its caller finishes.
            chartPositioning.Data.Sortable = sortable;
        }

        /// <summary>
        /// Builds and inserts one chart per position on the named sheet. Returns true for any
        /// non-empty input, even if the worksheet or a chart cannot be obtained, so
        /// PostprocessExport keeps going.
        /// </summary>
        protected override bool InsertDrawingList(string sheetName, List<DrawingPositioning> drawingPosList)
        {
            if (string.IsNullOrEmpty(sheetName) || drawingPosList == null || drawingPosList.Count == 0)
            {
                return false;
            }
            DOSpreadsheet.Worksheet dOWorksheet;
			if (ExcelWorkbookPart.GetWorksheet(Template.WorkbookPart, sheetName, out dOWorksheet))
			{
				// Each entry is cast to ChartPositioning. GetDrawingInformation only adds that
				// type; any other DrawingPositioning would throw InvalidCastException here.
				foreach (ChartPositioning chartPosition in drawingPosList)
				{
                    ExcelChart chart;
                    if (ExcelChartFactory.GetExcelChart(dOWorksheet.WorksheetPart, chartPosition, out chart))
                    {
                        chart.InsertChart();
                    }
                }
			}
            return true;
        }
        #endregion
    }    		
	#endregion
	#endregion
}
