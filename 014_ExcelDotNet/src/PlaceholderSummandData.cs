/*
 * Records the data name and cell reference of a variable placeholder whose column a summand
 * placeholder also names.
 */
using System;
using System.Data;
using System.Linq;

namespace ExcelDotNet
{
    public class PlaceholderSummandData : PlaceholderData
    {
        public DataName DataName { get; private set; }

        public PlaceholderSummandData(DataName dataName, string cellReference) : base(cellReference)
        {
            DataName = dataName;
        }

        public override bool Equals(PlaceholderData data)
        {
            bool ret = false;

            if (base.Equals(data))
            {
                PlaceholderSummandData placeholderSummandData = (PlaceholderSummandData)data;

                // Equal when the base check passes and the data names are equal by both value and
                // type.
                ret = DataName.Equals(placeholderSummandData.DataName);
            }

            return ret;
        }

        public static bool CreatePlaceholderData(DataRow dataRow, Status status, PlaceholderVariableInfo placeholder, string cellReference, out PlaceholderSummandData data)
        {
            data = null;

            // Data is created only when the status lists a summand info for the same data name,
            // the column exists, and the type of the row's value counts as numeric under
            // Util.IsNumeric.
            if(placeholder != null && status.FormulaPlaceholderInfoList.Has(typeof(PlaceholderSummandInfo), placeholder.DataName) && dataRow.Table.Columns.Contains(placeholder.DataName.Value) && Util.IsNumeric(dataRow[placeholder.DataName.Value].GetType()))
            {
                data = new PlaceholderSummandData(placeholder.DataName, cellReference);
            }

            return data != null;
        }
    }
}
