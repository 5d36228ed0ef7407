/*
 * Placeholder information with an optional filter list that decides which data rows the
 * placeholder applies to; a null list matches every row.
 */
using System;
using System.Data;
using System.Globalization;

namespace ExcelDotNet
{
    public abstract class PlaceholderFilterInfo : PlaceholderInfo
    {
        public DataNameValueFilterList FilterList { get; private set; }

        public PlaceholderFilterInfo(string placeholder, DataName dataName, DataNameValueFilterList filterList) : base(placeholder, dataName)
        {
            FilterList = filterList;
        }

        public override bool Equals(PlaceholderInfo info)
        {
            bool ret = base.Equals(info);

            if (ret)
            {
                // Filter lists count as equal when both are null, or when both are set and hold
                // the same filters in any order; one null and one set is unequal.
                if (FilterList != null || ((PlaceholderFilterInfo)info).FilterList != null) {
                    ret = FilterList != null && FilterList == ((PlaceholderFilterInfo)info).FilterList;
                }
            }

            return ret;
        }

        public bool Match(DataRow dataRow, NumberFormatInfo numberFormatInfo)
        {
            return FilterList == null || FilterList.Match(dataRow, numberFormatInfo);
        }
    }
}
