/*
 * Exports formula data for CAD objects so that the formulas of several value kinds sit side by
 * side, one row per formula id. AddFormulaColumns creates a column group for each value kind in
 * FormulaValueKindIdList, named after its neutral value kind name. FillFormulaColumns first merges
 * split formula parts with CombineFormulaParts, then walks the formula id range and fills each
 * kind's group of the same row. Both methods rely on the same value kind list and name lookup, so
 * every value that is filled has a matching column.
 */
using arDotNet.Calc;
using arDotNet.Provider.Cad;
using System.Collections.Generic;
using System.Data;

namespace ArCalcCad.ExportData
{
    public abstract class ExportFormulaParallelDataTable : ExportFormulaDataTable
    {
        #region Constructors

        public ExportFormulaParallelDataTable(string reportName)
            : base(reportName)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns false for an empty FormulaValueKindIdList or when the first kind has no neutral
        /// name. A later kind without a name keeps the previous result. A failed AddPropertyColumns
        /// ends the loop.
        /// </summary>
        protected override bool AddFormulaColumns(DataTable dataTable)
        {
            var result = false;

            foreach (var formulaValueKindId in FormulaValueKindIdList)
            {
                if(GetNeutralValueKindName(formulaValueKindId, out string NeutralVkName))
                {
                    result = AddPropertyColumns(dataTable, typeof(CadObjectFormulaMod), NeutralVkName);
                }

                if (!result)
                {
                    break;
                }
            }

            return result;
        }

        protected override bool FillFormulaColumns(DataTable dataTable, CadObjectMod cadObjectMod)
        {
            var result = false;
            var preparing = (dataTable != null) && (cadObjectMod != null);

            // The result only reports that both arguments were given; it stays true even when no
            // row was added.
            result = preparing;

            if (preparing)
            {
                var rowCount = 0;

                if (CombineFormulaParts(cadObjectMod.Formulas, out var combinedFormulaDic, out var minFormulaId, out var maxFormulaId))
                {
                    // The craft id must match the one used in CombineFormulaParts, or no key is
                    // found. With IgnoreCraft both sides use 0; otherwise value 227, cast to int,
                    // must equal the formula's CraftId.
                    var craftId = IgnoreCraft ? 0 : (int)cadObjectMod.GetValue(227, 0d);

                    // Ids with no formula for any value kind give no row: with formula ids 1 and
                    // 3, id 2 finds no key and dataRow stays null. If nothing was combined, min is
                    // int.MaxValue and max is 0, so the loop does not run.
                    for (var formulaId = minFormulaId; formulaId <= maxFormulaId; formulaId++)
                    {
                        DataRow dataRow = null;

                        foreach (var valueKindId in FormulaValueKindIdList)
                        {
                            var cadObjectValueMod = cadObjectMod.GetValueByValueKindId(valueKindId);

                            if (cadObjectValueMod != null)
                            {
                                var key = DataObjectCadObjectFormulaBase.MakeKey(cadObjectMod.Id, cadObjectValueMod.Id, craftId, formulaId, 0);

                                if (combinedFormulaDic.ContainsKey(key) && GetNeutralValueKindName(valueKindId, out string NeutralVkName))
                                {
                                    // The first value kind with a formula for this id creates the
                                    // row, and the rest reuse it. If GetDataRow fails, the next
                                    // kind tries again.
                                    if ((dataRow != null) || GetDataRow(dataTable, cadObjectMod, out dataRow))
                                    {
                                        if (FillPropertyColumns(dataRow, combinedFormulaDic[key], NeutralVkName))
                                        {
                                            FillExtraFormulaColumns(dataRow, cadObjectMod, combinedFormulaDic[key]);
                                        }
                                    }
                                }
                            }
                        }

                        if (dataRow != null)
                        {
                            dataTable.Rows.Add(dataRow);
                            rowCount++;
                        }
                    }
                }

                if (AllowEmptyFormula && (rowCount == 0) && GetDataRow(dataTable, cadObjectMod, out var dataRowObject))
                {
                    dataTable.Rows.Add(dataRowObject);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a new dictionary using the same MakeKey keys as FillFormulaColumns. Formulas with
        /// empty DocuText are dropped. Parts that share a key are joined in SortForPrint order by
        /// appending their Formula strings to a new CadObjectFormulaMod built from the first part.
        /// Example: parts "a+" and "b" give one entry with Formula "a+b". Returns false only for a
        /// null input; an empty result still returns true.
        /// </summary>
        protected bool CombineFormulaParts(Dictionary<string, CadObjectFormulaMod> formulas, out Dictionary<string, CadObjectFormulaMod> combinedFormulas, out int minFormulaId, out int maxFormulaId)
        {
            combinedFormulas = null;

            minFormulaId = int.MaxValue;
            maxFormulaId = 0;

            if (formulas != null)
            {
                combinedFormulas = new Dictionary<string, CadObjectFormulaMod>();

                foreach (var kvp in formulas.SortForPrint())
                {
                    var formula = kvp.Value;

                    if (!string.IsNullOrEmpty(formula.DocuText))
                    {
                        var craftId = IgnoreCraft ? 0 : formula.CraftId;

                        var key = DataObjectCadObjectFormulaBase.MakeKey(formula.ObjectId, formula.ValueId, craftId, formula.Id, 0);

                        if (combinedFormulas.ContainsKey(key))
                        {
                            combinedFormulas[key].Formula += formula.Formula;
                        }
                        else
                        {
                            var clonedFormula = new CadObjectFormulaMod(formula);

                            combinedFormulas.Add(key, clonedFormula);

                            // Min and max only change on the first part of a key, since later
                            // parts carry the same formula id.
                            minFormulaId = System.Math.Min(minFormulaId, formula.Id);
                            maxFormulaId = System.Math.Max(maxFormulaId, formula.Id);
                        }
                    }
                }
            }

            return combinedFormulas != null;
        }
        #endregion
    }
}
