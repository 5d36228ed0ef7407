/*
 * For the "ObjekteMitRegel" report, lists pairs of CAD object and cost element where the element
 * has no link to the object yet but one of its cost assignments would apply. An assignment applies
 * when its object kind matches, the object has the assignment's value kind and
 * ArCalcExpression.CheckCondition accepts its conditions. Object selection and the object, element
 * and state part of each row come from ExportObjectCostDataTable. Here the cost columns are
 * replaced by assignment columns, the formula text and the formula's value computed on the object.
 */
using System.Data;
using ArCalcCad;
using ArCalcCad.ExportData;

namespace ArCalcCost.ExportData
{
    public class ExportObjectCostUnassignedDataTable : ExportObjectCostDataTable
    {
        protected const string cCostAssignPrefix = "assign";

        protected const string cFormulaValueColumnName = "FormulaValue";

        public ExportObjectCostUnassignedDataTable(string reportName) : base(reportName)
        {
        }

        public override void Initialize()
        {
            // Mode All keeps objects whether or not they already have costs, so only the data
            // level and attribute filters narrow the list.
            if (this.ReportName == "ObjekteMitRegel")
            {
                this.ObjectCostMode = eObjectCostMode.All;
                this.Initialized = true;
            }
        }

        protected override void GetDataTableInternal(out DataTable dataTable)
        {
            if (this.CreateDataTable(out dataTable, out var cadObjectModList))
            {
                foreach (var cadObjectMod in cadObjectModList)
                {
                    foreach (CostElementMod costElementMod in CostElementBroker.CostElements.Values)
                    {
                        // Elements already linked to this object are skipped, so only links that
                        // are not yet made are listed.
                        if (!costElementMod.HasCadObject(cadObjectMod))
                        {
                            // Every matching assignment gives its own row, so one object and
                            // element pair can appear more than once.
                            foreach (CostAssignMod costAssignMod in costElementMod.CostAssigns.Values)
                            {
                                if (costAssignMod.ObjectKindId == cadObjectMod.ObjectKindId)
                                {
                                    if (cadObjectMod.HasValue(costAssignMod.ValueKindId))
                                    {
                                        if (ArCalcExpression.CheckCondition(cadObjectMod, costAssignMod.Conditions))
                                        {
                                            if (this.GetDataRow(dataTable, cadObjectMod, costElementMod, out var dataRow))
                                            {
                                                if (this.SetObjectCost(dataRow, cadObjectMod, costAssignMod))
                                                    dataTable.Rows.Add(dataRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the base "cost" columns. FormulaDisplay moves to the "assign" prefix, and
        /// FormulaValue is added without a prefix through the two-argument AddColumn.
        /// </summary>
        protected override bool AddExtraColums(DataTable dataTable)
        {
            var result = false;

            if (dataTable != null)
            {
                result = this.AddPropertyColumns(dataTable, typeof(CostAssignMod), ExportObjectCostUnassignedDataTable.cCostAssignPrefix);

                if (result)
                {
                    this.AddColumn(dataTable, ExportObjectCostDataTable.cFormulaDisplayColumnName, ExportObjectCostUnassignedDataTable.cCostAssignPrefix,
                        typeof(string));

                    // Unprefixed, matching the three-argument SetValue call in SetObjectCost.
                    this.AddColumn(dataTable, ExportObjectCostUnassignedDataTable.cFormulaValueColumnName, typeof(double));
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the assignment part of a row from the CostAssignMod; the formula value is computed
        /// only after the property fill succeeds.
        /// </summary>
        protected bool SetObjectCost(DataRow dataRow, CadObjectMod cadObjectMod, CostAssignMod costAssignMod)
        {
            var result = this.FillPropertyColumns(dataRow, costAssignMod, ExportObjectCostUnassignedDataTable.cCostAssignPrefix);

            if (result)
            {
                this.SetValue(dataRow, ExportObjectCostDataTable.cFormulaDisplayColumnName, ExportObjectCostUnassignedDataTable.cCostAssignPrefix,
                    ArCalcExpression.DBFormulaToText(costAssignMod.Formula));

                // The formula is evaluated against this object; whatever GetFormulaValue returns
                // is not checked, and formulaValue is written as it comes back.
                cadObjectMod.GetFormulaValue(costAssignMod.Formula, out var formulaValue);

                this.SetValue(dataRow, ExportObjectCostUnassignedDataTable.cFormulaValueColumnName, formulaValue);
            }

            return result;
        }
    }
}
