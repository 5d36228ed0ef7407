/*
 * Replaces count placeholders in cells with the number of distinct values that a column takes
 * among the rows passing the placeholder's filters. During row preprocessing it stores a data
 * name, value and row item for each count data entry in the DataCountList of the exporter it is
 * given. Merge folds another exporter's items into this one through the same Set logic. When a
 * cell is processed, the distinct matching values are counted, formatted and put in place of the
 * placeholder text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public class PlaceholderCountExport : PlaceholderFormulaExport
    {
        private DataCountList DataCount { get; } = new DataCountList();

        public PlaceholderCountExport(Template template) : base(template)
        {
        }

        protected override bool PreprocessPlaceholderDataList(RowDataTree rowDataTree, RowData rowData, PlaceholderFormulaExport formulaExport)
        {
            PlaceholderDataList placeholderDataList = rowData?.PlaceholderDataList;

            if (placeholderDataList == null)
            {
                return false;
            }

            // Items go into the DataCount of the exporter that was passed in, not this instance's,
            // when that exporter is a PlaceholderCountExport; any other type is ignored and the
            // method still returns true.
            if (formulaExport is PlaceholderCountExport placeholderCountExport && placeholderDataList.GetList(typeof(PlaceholderCountData), out PlaceholderDataList placeholderDataListTemp))
            {
                foreach (PlaceholderCountData placeholderCountData in placeholderDataListTemp)
                {
                    placeholderCountExport.DataCount.Set(placeholderCountData.DataName, placeholderCountData.Value, rowData.DataRow);
                }
            }

            return true;
        }

        protected override bool PreprocessCell(DocumentFormat.OpenXml.Spreadsheet.Cell cell, PlaceholderInfo placeholderInfo, PlaceholderFormulaExport formulaExport)
        {
            if (cell == null)
            {
                return false;
            }

            bool ret = false;

            if (placeholderInfo is PlaceholderCountInfo placeholderCountInfo)
            {
                // All four steps must succeed, and the count is formatted with the template's
                // NumberFormatInfo before it replaces the placeholder.
                if (formulaExport is PlaceholderCountExport placeholderCountExport && placeholderCountExport.DataCount.Get(placeholderCountInfo, Template.NumberFormatInfo, out int count) && ExcelCell.GetCellText(cell, Template.SharedStringDictionary, out string cellText) && Util.ConvertNumericToStringValue(count, Template.NumberFormatInfo, out string value))
                {
                    cellText = cellText.Replace(placeholderCountInfo.Placeholder, value);

                    // The cell becomes a number only when the placeholder was its entire text, for
                    // example a count of 3 leaving "3"; mixed text stays a string.
                    if (cellText == value)
                    {
                        ExcelCell.SetDataType(cell, DocumentFormat.OpenXml.Spreadsheet.CellValues.Number);
                    }

                    ret = ExcelCell.SetCellText(cell, Template.SharedStringDictionary, cellText);
                }
            }

            return ret;
        }

        protected override void Create(out PlaceholderFormulaExport formulaExport)
        {
            // Creates a fresh exporter with the same template and an empty DataCount.
            formulaExport = new PlaceholderCountExport(Template);
        }

        protected override bool Merge(PlaceholderFormulaExport formulaExport)
        {
            return formulaExport is PlaceholderCountExport placeholderCountExport && DataCount.Merge(placeholderCountExport.DataCount);
        }

        /// <summary>
        /// Get counts through a set of values, so the result does not depend on order and there is
        /// nothing to sort.
        /// </summary>
        protected override void Sort()
        {
        }

        protected override bool GetPlaceholderInfoList(string sheetName, string templateCellReference, out PlaceholderInfoList placeholderInfoList)
        {
            placeholderInfoList = null;

            if (Template.PlaceholderInfoCache != null && !string.IsNullOrEmpty(sheetName) && !string.IsNullOrEmpty(templateCellReference))
            {
                // Returns only the cached placeholders of type PlaceholderCountInfo for this sheet
                // and template cell.
                Template.PlaceholderInfoCache.Get(sheetName, templateCellReference, typeof(PlaceholderCountInfo), out placeholderInfoList);
            }

            return placeholderInfoList != null;
        }

        public class DataCountList
        {
            public List<DataCountItem> DataCountItemList { get; } = new List<DataCountItem>();

            public DataCountList()
            {
            }

            /// <summary>
            /// Counts distinct value texts, not rows: the items (Dept,"A",r1), (Dept,"A",r2) and
            /// (Dept,"B",r3), with every row passing the filter, give 2. Returns true with a count
            /// of 0 when nothing matches, and false only for null arguments.
            /// </summary>
            public bool Get(PlaceholderCountInfo countInfo, System.Globalization.NumberFormatInfo numberFormatInfo, out int count)
            {
                bool ret = false;

                count = 0;

                if ((ret = countInfo != null && numberFormatInfo != null))
                {
                    HashSet<string> values = new HashSet<string>();

                    foreach(DataCountItem dataCountItem in DataCountItemList)
                    {
                        if(dataCountItem.DataName == countInfo.DataName && countInfo.Match(dataCountItem.DataRow, numberFormatInfo))
                        {
                            values.Add(dataCountItem.Value);
                        }
                    }

                    count = values.Count;
                }

                return ret;
            }

            /// <summary>
            /// A data name and value pair is skipped only when first stored for the same record, so
            /// the filters later see every record with that value; returns false in every case.
            /// </summary>
            public bool Set(DataName dataName, string columnValue, DataRow dataRow)
            {
                bool ret = false;

                // Example: storing (Dept,"A",r1) twice keeps one item, but a later (Dept,"A",r2)
                // adds a second item because the first stored item holds r1.
                if (dataName != null && dataRow != null && dataRow.Table.Columns.Contains(dataName.Value) && (!Find(dataName, columnValue, out DataCountItem dataCountItem) || dataCountItem.DataRow != dataRow))
                {
                    DataCountItemList.Add(new DataCountItem(dataName, columnValue, dataRow));
                }

                return ret;
            }

            public bool Merge(DataCountList dataCount)
            {
                bool ret = false;

                // Returns true for any non-null list; the result of each Set call is ignored.
                if ((ret = dataCount != null))
                {
                    foreach (DataCountItem dataCountItem in dataCount.DataCountItemList)
                    {
                        Set(dataCountItem.DataName, dataCountItem.Value, dataCountItem.DataRow);
                    }
                }

                return ret;
            }

            /// <summary>
            /// A linear scan that returns only the first item with the same name and value.
            /// </summary>
            private bool Find(DataName dataName, string columnValue, out DataCountItem dataCountItem)
            {
                dataCountItem = null;

                if (dataName != null)
                {
                    foreach (DataCountItem item in DataCountItemList)
                    {
                        if (item.DataName == dataName && item.Value == columnValue)
                        {
                            dataCountItem = item;
                            break;
                        }
                    }
                }

                return dataCountItem != null;
            }

            /// <summary>
            /// Its properties are set only in the constructor; Set compares the DataRow reference
            /// to tell records apart.
            /// </summary>
            public class DataCountItem
            {
                public DataName DataName { get; private set; }
                public string Value { get; private set; }
                public DataRow DataRow { get; private set; }

                public DataCountItem(DataName dataName, string columnValue, DataRow dataRow)
                {
                    DataName = dataName;
                    Value = columnValue;
                    DataRow = dataRow;
                }
            }
        }
    }
}
