/*
 * Records, for one data row, the text value of each column named by a count placeholder, so that
 * distinct values can be counted later. Entries carry no cell reference.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace ExcelDotNet
{
    public class PlaceholderCountData : PlaceholderData
    {
        public DataName DataName { get; private set; }

        public string Value { get; private set; }

        public PlaceholderCountData(DataName dataName, string value) : base(null)
        {
            DataName = dataName;
            Value = value;
        }

        public override bool Equals(PlaceholderData data)
        {
            bool ret = false;

            if (base.Equals(data))
            {
                PlaceholderCountData placeholderCountData = (PlaceholderCountData)data;

                // Equal only when the base check passes and both the value text and the data name
                // match; == applies DataName's type-aware equality.
                ret = Value == placeholderCountData.Value && DataName == placeholderCountData.DataName;
            }

            return ret;
        }

        public static bool CreatePlaceholderDataList(DataRow dataRow, Status status, NumberFormatInfo numberFormatInfo, out PlaceholderDataList placeholderDataList)
        {
            placeholderDataList = null;

            // Every condition must hold, including the status having count placeholders; otherwise
            // the method returns false with a null list.
            if (dataRow != null && dataRow.Table != null && dataRow.Table.Columns != null && status != null && numberFormatInfo != null && status.FormulaPlaceholderInfoList.GetList(typeof(PlaceholderCountInfo), out PlaceholderInfoList placeholderCountInfoList))
            {
                foreach (PlaceholderInfo placeholderInfo in placeholderCountInfoList)
                {
                    DataName dataName = placeholderInfo.DataName;

                    if (dataRow.Table.Columns.Contains(dataName.Value) && Util.ValueToString(dataRow[dataName.Value], numberFormatInfo, out string value))
                    {
                        PlaceholderCountData placeholderCountData = new PlaceholderCountData(dataName, value);

                        // The list is created on the first hit, so a row that supplies no value
                        // leaves it null and the method returns false.
                        if (placeholderDataList == null)
                        {
                            placeholderDataList = new PlaceholderDataList();
                        }

                        // An entry that placeholderDataList.Has reports as already present is not
                        // added a second time.
                        if (!placeholderDataList.Has(placeholderCountData))
                        {
                            placeholderDataList.Add(placeholderCountData);
                        }
                    }
                }
            }

            return placeholderDataList != null;
        }
    }
}
