using System;
using System.Data;
using System.Collections.Generic;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Für die Listen, die auf Objektart-Id, Attribute-Id und Flag-Id-Eigenschaften basieren.
    public abstract class ExportFormulaDataTable : ExportObjectDataTable
    {
        /// <summary>
        /// The formula tables are always named with this constant, which is also the table name set
        /// by both constructors.
        /// </summary>
        protected const string cFormulaPrefix = "formula";

        protected bool AllowEmptyFormula { get; set; }
        protected bool IgnoreCraft { get; set; }
        protected int CraftIdToUse { get; set; }

        /// <summary>
        /// Lists the value kind ids whose formulas this report exports. The derived Initialize
        /// methods fill it.
        /// </summary>
        protected List<int> FormulaValueKindIdList { get; } = new List<int>();

        // Konstruktor.
        public ExportFormulaDataTable(string reportName)
            : base(reportName)
        {
            // Die Datentabelle ist die Formel-Datentabelle.
            DataTableName = cFormulaPrefix;
        }

        // Konstruktor.
        public ExportFormulaDataTable(string reportName, string reportData)
            : base(reportName, reportData)
        {
            // Die Datentabelle ist die Formel-Datentabelle.
            DataTableName = cFormulaPrefix;
        }

        // Filtert die CAD-Objekte zusätzlich nach der Konstruktion.
        protected override bool Filter(CadObjectMod cadObjectMod)
        {
            // Both the base filter and the trade filter must pass, and the trade check runs only
            // after the base filter accepts.
            return base.Filter(cadObjectMod) && FilterCraft(cadObjectMod);
        }

        // Gibt 'true' zurück, wenn das CAD-Objekt in der Konstruktion enthalten ist.
        protected bool FilterCraft(CadObjectMod cadObjectMod)
        {
            // The trade id is read from value 227 and cast to int, so a fraction is truncated. A
            // missing value gives 0.
            return cadObjectMod != null && CheckCraftId((int)cadObjectMod.GetValue(227, 0d));
        }

        // Gibt 'true' zurück, wenn die gefilterte Konstruktion zu verwenden ist.
        protected bool CheckCraftId(int craftId)
        {
            // Semantics of CraftIdToUse: a negative value excludes that trade and a positive one
            // includes only it. For example, -8 keeps every object whose trade is not 8, while 8
            // keeps only trade 8. With 0 only trade 0 passes unless IgnoreCraft is set.
            if (IgnoreCraft)
                return true;
            else
                return Math.Sign(CraftIdToUse) == -1 ? craftId != -CraftIdToUse : craftId == CraftIdToUse;
        }

        // Erzeugt die Datentabelle.
        protected override void GetDataTableInternal(out DataTable dataTable)
        {
            List<CadObjectMod> cadObjectModList;

            // Rows are filled only when the table, its formula columns and its extra columns were
            // all created.
            if (CreateDataTable(out dataTable, out cadObjectModList))
            {
                foreach (var cadObjectMod in cadObjectModList)
                    FillFormulaColumns(dataTable, cadObjectMod);

                // Empty columns are removed only after every object has been filled, because a
                // column may get its value only from a later object.
                DeleteEmptyAttributeColumns(dataTable);
                DeleteEmptyValueColumns(dataTable);
            }
        }

        // Erzeugt die Datentabelle in der Grundform.
        protected override bool CreateDataTable(out DataTable dataTable, out List<CadObjectMod> cadObjectModList)
        {
            bool result = false;

            // The formula columns are added after the base columns, and the extra columns only if
            // the formula columns succeeded.
            if (base.CreateDataTable(out dataTable, out cadObjectModList))
            {
                if (AddFormulaColumns(dataTable))
                    result = AddExtraFormulaColumns(dataTable);
            }

            return result;
        }

        // Fügt die Datenspalten je Formel-Objekt ein.
        protected virtual bool AddExtraFormulaColumns(DataTable dataTable)
        {
            // This hook is for derived tables. The base version only checks the table, and
            // overrides call it first.
            return dataTable != null;
        }

        /// <summary>
        /// Overrides call this first, so it works as the shared null guard for the row, object and
        /// formula.
        /// </summary>
        protected virtual bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            return dataRow != null && cadObjectMod != null && formulaMod != null;
        }

        // Fügt die Datenspalten für die spezifischen Formeln ein.
        protected abstract bool AddFormulaColumns(DataTable dataTable);

        // Füllt die Datenspalten für die spezifischen Formeln.
        protected abstract bool FillFormulaColumns(DataTable dataTable, CadObjectMod cadObjectMod);
    }
}
