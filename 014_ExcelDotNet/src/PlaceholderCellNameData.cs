/*
 * Records which cells carry a cell-name placeholder whose condition holds for a data row, and
 * strips those placeholders from the cell text. SubstituteAndCreatePlaceholderDataList looks up
 * the template's cached cell-name placeholders for one sheet and cell. It removes each placeholder
 * string from the text. For every placeholder whose Match succeeds against the row, it keeps an
 * entry holding that placeholder's data name and the cell reference.
 */
using CutilDotNet.Util;
using System;
using System.Data;

namespace ExcelDotNet
{
    public class PlaceholderCellNameData : PlaceholderData
    {
        public DataName DataName { get; private set; }

        public PlaceholderCellNameData(DataName dataName, string cellReference)
            : base(cellReference)
        {
            DataName = dataName;
        }

        public override string? ToString()
        {
            return DataName?.ToString() ?? String.Empty;
        }

        public override bool Equals(PlaceholderData? data)
        {
            bool isEqual = false;

            if (base.Equals(data))
            {
                PlaceholderCellNameData placeholderData = (PlaceholderCellNameData)data;

                isEqual = DataName.Equals(placeholderData.DataName);
            }

            return isEqual;
        }

        /**
         * DataRow contains data for substitution.
         */
        public static bool SubstituteAndCreatePlaceholderDataList(Template template, DataRow dataRow, string sheetName, string cellReference, string cellText, out string newCellText, out PlaceholderDataList? cellNameDataList)
        {
            newCellText = cellText;
            cellNameDataList = null;

            // If any input is missing or nothing is cached for the cell, the text is returned
            // unchanged, the list stays null and the result is false.
            if ((template != null) && !String.IsNullOrEmpty(sheetName) && !String.IsNullOrEmpty(cellReference) && !String.IsNullOrEmpty(cellText) && template.PlaceholderInfoCache.Get(sheetName, cellReference, typeof(PlaceholderCellNameInfo), out PlaceholderInfoList? placeholderInfoList))
            {
                cellNameDataList = new PlaceholderDataList();

                foreach (PlaceholderInfo placeholderInfo in placeholderInfoList)
                {
                    PlaceholderCellNameInfo cellNameInfo = (PlaceholderCellNameInfo)placeholderInfo;

                    // The placeholder is removed whether or not it matches, so a placeholder that
                    // does not match still disappears from the cell text.
                    newCellText = newCellText.Replace(placeholderInfo.Placeholder, String.Empty);

                    if (cellNameInfo.Match(dataRow, template.NumberFormatInfo))
                    {
                        cellNameDataList.Add(new PlaceholderCellNameData(placeholderInfo.DataName!, cellReference));
                    }
                }
            }

            return cellNameDataList != null;
        }
    }
}
