/*
 * Builds the formula text stored for a calculation placeholder in one data row. Once the
 * placeholder's filters match the row, column names in the placeholder text are replaced by the
 * row's values, and the resulting formula is kept with the target cell reference.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public class PlaceholderCalcData : PlaceholderData
    {
        public string Formula { get; private set; }

        public PlaceholderCalcData(string formula, string cellReference) : base(cellReference)
        {
            Formula = formula;
        }

        public static bool CreatePlaceholderData(Template template, DataRow dataRow, PlaceholderCalcInfo calcInfo, string cellReference, out PlaceholderCalcData data)
        {
            data = null;

            if(calcInfo != null && !string.IsNullOrEmpty(cellReference) && calcInfo.Match(dataRow, template.NumberFormatInfo))
            {
                PlaceholderCalcParser placeholderCalcParser = new PlaceholderCalcParser(template);

                if (placeholderCalcParser.GetPlaceholderTextWithoutFilter(calcInfo.Placeholder, out string formula))
                {
                    bool isValid = true;

                    if (new DataNameColumnParser().GetDataNameList(formula, out DataNameList dataNameColumnList))
                    {
                        foreach (DataName dataNameColumn in dataNameColumnList)
                        {
                            // Names that are not columns of the row's table, or whose values
                            // cannot be turned into text, stay in the formula unchanged.
                            if(dataRow.Table.Columns.Contains(dataNameColumn.Value) && Util.ValueToString(dataRow[dataNameColumn.Value], template.NumberFormatInfo, out string value))
                            {
                                // A DBNull value that converts to text discards the whole formula,
                                // so no data is created and the method returns false.
                                if (!Util.IsDBNull(dataRow[dataNameColumn.Value].GetType()))
                                {
                                    // Each replacement uses the column pattern, so names preceded
                                    // by a dollar sign are left as they are.
                                    formula = dataNameColumn.Replace(formula, value);
                                }
                                else
                                {
                                    isValid = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (isValid)
                    {
                        data = new PlaceholderCalcData(formula, cellReference);
                    }
                }
            }

            return data != null;
        }
    }
}
