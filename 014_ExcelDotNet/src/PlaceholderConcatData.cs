/*
 * Creates concat placeholder data for a cell when the data name is registered as a concat formula
 * placeholder and the row's table has a matching column.
 */
using System;
using System.Data;
using System.Linq;
using CutilDotNet;

namespace ExcelDotNet
{
    public class PlaceholderConcatData : PlaceholderSummandData
    {
        public PlaceholderConcatData(DataName dataName, string cellReference) : base(dataName, cellReference)
        {

        }

        public static bool CreatePlaceholderData(DataRow dataRow, Status status, PlaceholderVariableInfo placeholder, string cellReference, out PlaceholderConcatData data)
        {
            data = null;

            // The null check comes first so the other conditions never dereference a null
            // placeholder; if any check fails, data stays null and the method returns false.
            if (placeholder != null
                && status.FormulaPlaceholderInfoList.Has(typeof(PlaceholderConcatInfo), placeholder.DataName)
                && dataRow.Table.Columns.Contains(placeholder.DataName.Value))
            {
                data = new PlaceholderConcatData(placeholder.DataName, cellReference);
            }

            return data != null;
        }
    }
}
