/*
 * Builds concatenation formulas from the summands looked up by a placeholder's data name. For each
 * summand row that passes the placeholder's filters, it adds the cell to an Excel CONCATENATE
 * formula and also builds a precomputed result string. The remaining overrides only bind this
 * export to PlaceholderConcatInfo, PlaceholderConcatData and a fresh PlaceholderConcatExport on
 * the same Template.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Data;
using System.Globalization;
using System.Text;

namespace ExcelDotNet
{
	/// <summary>
	/// Class that keeps track of and inserts concatenation placeholders into the cells.
	/// </summary>
	public class PlaceholderConcatExport : PlaceholderSummandExport
	{
		/// <summary>
		/// Constructor for the <see cref="PlaceholderConcatExport"/> class.
		/// </summary>
		/// <param name="template">The <see cref="Template"/> that contains all the mappings and workbook parts.</param>
		public PlaceholderConcatExport(Template template) : base(template)
		{			
		}

        /// <summary>
        /// 以下の置き換え要素の数式文字列と数式結果文字列をつくる。
        /// </summary>
        /// <param name="placeholderSummandInfo">置き換え要素</param>
        /// <param name="numberFormatInfo">数値と文字の変換情報。</param>
        /// <param name="formulaString">つくった数式文字列。</param>
        /// <param name="sumString">つくった数式結果文字列。</param>
        /// <param name="summandCount">置き換え要素の数。</param>
        /// <returns>つくったら true, つくれなければ false。</returns>
        protected override bool GetFormulaString(PlaceholderSummandInfo placeholderSummandInfo, NumberFormatInfo numberFormatInfo, out string formulaString, out string sumString, out int summandCount)
        {
            formulaString = null;
            sumString = null;
            summandCount = 0;

            // Only PlaceholderConcatInfo is handled; any other info type, a null numberFormatInfo
            // or a data name with no summands yields false.
            if (placeholderSummandInfo is PlaceholderConcatInfo concatInfo && numberFormatInfo != null && GetSummandInfoList(concatInfo.DataName, out SummandInfoList summandInfoList))
            {
                StringBuilder formulaBuilder = null;
                StringBuilder sumBuilder = null;
                bool allValuesAreNumeric = true;
                foreach (SummandInfo summandInfo in summandInfoList)
                {
                    // Each summand row is filtered by the placeholder's filter list, and
                    // summandCount counts only the rows that pass.
                    if (concatInfo.Match(summandInfo.DataRow, numberFormatInfo))
                    {
                        summandCount++;
                        if (formulaBuilder == null)
                        {
                            formulaBuilder = new StringBuilder();
                            // The first matching cell opens the formula, and each later cell is
                            // preceded by SeparatorFormula when it is set. Example: cells A2 and
                            // A3 with SeparatorFormula S give =CONCATENATE(A2,S,A3).
                            formulaBuilder.AppendFormat("=CONCATENATE({0}", summandInfo.CellReference);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(concatInfo.SeparatorFormula))
                            {
                                formulaBuilder.AppendFormat(",{0}", concatInfo.SeparatorFormula);
                            }
                            formulaBuilder.AppendFormat(",{0}", summandInfo.CellReference);
                        }

                        if (allValuesAreNumeric)
                        {
                            // The assignment inside the condition latches: the first matching
                            // summand with a null Value turns allValuesAreNumeric false for good,
                            // and no later values are appended.
                            if (allValuesAreNumeric = (summandInfo.Value != null))
                            {
                                if (sumBuilder == null)
                                {
                                    sumBuilder = new StringBuilder();
                                }
                                else if (!string.IsNullOrEmpty(concatInfo.Separator))
                                {
                                    sumBuilder.Append(concatInfo.Separator);
                                }
                                sumBuilder.Append(summandInfo.ValueString);
                            }
                        }
                    }
                }
                if (formulaBuilder != null)
                {
                    formulaBuilder.Append(")");
                    formulaString = formulaBuilder.ToString();
                }
                if (allValuesAreNumeric && sumBuilder != null)
                {
                    sumString = sumBuilder.ToString();
                }
            }
            // Both strings are required, so a null value among the matches, or a result that joins
            // to an empty string, returns false even though a formula was built.
            return !string.IsNullOrEmpty(formulaString) && !string.IsNullOrEmpty(sumString);
        }

		/// <summary>
		/// Creates a new concatenation exporter bound to the same Template.
		/// </summary>
		protected override void Create(out PlaceholderFormulaExport formulaExport)
		{
			formulaExport = new PlaceholderConcatExport(Template);
		}

		protected override string EmptyFormulaString()
		{
			return "";
		}	

        /// <summary>
        /// These three type getters tie this export to the concatenation info, data and export
        /// classes when placeholders are looked up by type.
        /// </summary>
        protected override Type PlaceholderInfoType()
		{
			return typeof(PlaceholderConcatInfo);
		}

		protected override Type PlaceholderDataType()
		{
			return typeof(PlaceholderConcatData);
		}

		protected override Type PlaceholderExportType()
		{
			return typeof(PlaceholderConcatExport);
		}
	}
}
