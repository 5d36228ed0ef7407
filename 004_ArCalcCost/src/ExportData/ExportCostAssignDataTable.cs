/*
 * Builds the "cost" table for the "CostAssign" report, with one row per cost assignment of every
 * cost element held by CostElementBroker. CreateDataTable first lays out the columns:
 * CostElementMod properties under the "elem" prefix, CostAssignMod properties under "assign", and
 * two text columns. GetDataTableInternal then fills each row in the same prefix order. The formula
 * and conditions of each assignment are turned into readable text by
 * ArCalcExpression.DBFormulaToText. A row is added only when both property fills succeed.
 */
using System.Data;
using ArCalcCad;
using ArCalcCad.ExportData;

namespace ArCalcCost.ExportData;

public class ExportCostAssignDataTable : ExportDataTable
{
    protected const string cCostElementPrefix = "elem";
    protected const string cCostAssignPrefix = "assign";

    protected const string cFormulaDisplayColumnName = "FormulaDisplay";
    protected const string cConditionsDisplayColumnName = "ConditionsDisplay";

    public ExportCostAssignDataTable(string reportName) : base(reportName)
    {
        this.DataTableName = "cost";
    }

    /// <summary>
    /// Only the report name "CostAssign" sets Initialized; any other name leaves it unchanged.
    /// </summary>
    public override void Initialize()
    {
        if (this.ReportName == "CostAssign")
            this.Initialized = true;
    }

    protected override void GetDataTableInternal(out DataTable dataTable)
    {
        if (this.CreateDataTable(out dataTable))
        {
            // Outer loop over elements, inner over each element's assignments, so an element with
            // no assignments contributes no rows.
            foreach (CostElementMod costElementMod in CostElementBroker.CostElements.Values)
            {
                foreach (CostAssignMod costAssignMod in costElementMod.CostAssigns.Values)
                {
                    var dataRow = dataTable.NewRow();

                    // The && short-circuits, so when the element fill fails the assignment fill is
                    // skipped and the row is dropped without being added.
                    if (this.FillPropertyColumns(dataRow, costElementMod, ExportCostAssignDataTable.cCostElementPrefix) &&
                        this.FillPropertyColumns(dataRow, costAssignMod, ExportCostAssignDataTable.cCostAssignPrefix))
                    {
                        this.SetValue(dataRow, ExportCostAssignDataTable.cFormulaDisplayColumnName,
                            ExportCostAssignDataTable.cCostAssignPrefix, ArCalcExpression.DBFormulaToText(costAssignMod.Formula));

                        this.SetValue(dataRow, ExportCostAssignDataTable.cConditionsDisplayColumnName,
                            ExportCostAssignDataTable.cCostAssignPrefix, ArCalcExpression.DBFormulaToText(costAssignMod.Conditions));

                        dataTable.Rows.Add(dataRow);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns false, without the two display columns, when either property-column set cannot be
    /// added; GetDataTableInternal then adds no rows.
    /// </summary>
    protected virtual bool CreateDataTable(out DataTable dataTable)
    {
        dataTable = new DataTable(this.DataTableName);

        if (this.AddPropertyColumns(dataTable, typeof(CostElementMod), ExportCostAssignDataTable.cCostElementPrefix) &&
            this.AddPropertyColumns(dataTable, typeof(CostAssignMod), ExportCostAssignDataTable.cCostAssignPrefix))
        {
            this.AddColumn(dataTable, ExportCostAssignDataTable.cFormulaDisplayColumnName, ExportCostAssignDataTable.cCostAssignPrefix, typeof(string));
            this.AddColumn(dataTable, ExportCostAssignDataTable.cConditionsDisplayColumnName, ExportCostAssignDataTable.cCostAssignPrefix, typeof(string));

            return true;
        }

        return false;
    }
}
