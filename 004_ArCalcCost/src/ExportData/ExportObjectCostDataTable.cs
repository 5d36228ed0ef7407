/*
 * Builds the "cost" table for the "CadObjCost" and "CostCadObj" reports, with one row per cost
 * entry of each selected CAD object. CreateDataTable selects the objects in SortForPrint order. It
 * keeps those that pass the data level, the attribute filters and the cost mode. It then builds
 * columns in a fixed order: object properties, Building, Storey, cost-element properties, the
 * columns from the virtual AddExtraColums and, when object states are active, the state columns.
 * GetDataRow fills the shared object and element part of a row, and SetObjectCostValues adds the
 * cost part. ExportObjectCostUnassignedDataTable reuses selection and GetDataRow but swaps the
 * extra columns and the row loop.
 */
using System.Collections.Generic;
using System.Data;
using ArCalcCad;
using ArCalcCad.ExportData;

namespace ArCalcCost.ExportData;

public class ExportObjectCostDataTable : ExportObjectDataTableBase
{
    protected const string cBuildingColumnName = "Building";
    protected const string cStoreyColumnName = "Storey";

    protected const string cFormulaDisplayColumnName = "FormulaDisplay";

    protected const string cObjectCostPrefix = "cost";
    protected const string cCostElementPrefix = "elem";

    /// <summary>
    /// Starts empty; SetObjectStates appends to it and Filter checks every CAD object against it.
    /// </summary>
    private AttributeFilterList attributeFilterList_;

    /// <summary>
    /// Defaults to All; Initialize switches it to WithCosts for the two reports it accepts, and the
    /// subclass sets All.
    /// </summary>
    private eObjectCostMode objectCostMode = eObjectCostMode.All;

    public AttributeFilterList AttributeFilterList => this.attributeFilterList_;

    protected eObjectCostMode ObjectCostMode
    {
        get => this.objectCostMode;
        set => this.objectCostMode = value;
    }

    public ExportObjectCostDataTable(string reportName) : base(reportName)
    {
        this.DataTableName = ExportObjectCostDataTable.cObjectCostPrefix;
        this.attributeFilterList_ = new AttributeFilterList();
    }

    public override void Initialize()
    {
        switch (this.ReportName)
        {
            case "CadObjCost":
            case "CostCadObj":
                this.ObjectCostMode = eObjectCostMode.WithCosts;
                this.Initialized = true;
                break;
        }
    }

    /// <summary>
    /// The base call runs first so ObstatActive reflects the new states. A filter on attribute 48
    /// is added only when states are active and the list is non-empty. Each call appends a new
    /// filter rather than replacing earlier ones.
    /// </summary>
    public override void SetObjectStates(List<string> objectStates)
    {
        base.SetObjectStates(objectStates);

        if (this.ObstatActive && objectStates.Count > 0)
        {
            var attributeFilter = new AttributeFilter(48);
            attributeFilter.AttributeValueList.AddRange(objectStates);

            this.AttributeFilterList.Add(attributeFilter);
        }
    }

    protected override void GetDataTableInternal(out DataTable dataTable)
    {
        // When no object passes Filter, CreateDataTable returns false and dataTable stays null.
        if (this.CreateDataTable(out dataTable, out var cadObjectModList))
        {
            foreach (var cadObjectMod in cadObjectModList)
            {
                foreach (var objectCostMod in cadObjectMod.Costs.Values)
                {
                    // The element is looked up by the cost's name so its properties can fill the
                    // "elem" columns of the row.
                    var costElementMod = CostElementBroker.GetCostElementByName(objectCostMod.CostName);

                    // A row is added only when both the object and element fill and the cost fill
                    // succeed; otherwise it is discarded.
                    if (this.GetDataRow(dataTable, cadObjectMod, costElementMod, out var dataRow))
                    {
                        if (this.SetObjectCostValues(dataRow, cadObjectMod, objectCostMod))
                            dataTable.Rows.Add(dataRow);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns false with a null table when no object is selected. Otherwise the result is true
    /// only if every column group was added; later groups are skipped after the first failure.
    /// </summary>
    protected virtual bool CreateDataTable(out DataTable dataTable, out List<CadObjectMod> cadObjectModList)
    {
        var result = false;
        dataTable = null;
        cadObjectModList = new List<CadObjectMod>();

        // SortForPrint fixes the object order, and with it the row order of the exported table.
        foreach (var keyValuePair in CadVariantBroker.CadVariant.CadObjects.SortForPrint())
        {
            if (this.Filter(keyValuePair.Value))
                cadObjectModList.Add(keyValuePair.Value);
        }

        if (cadObjectModList.Count > 0)
        {
            dataTable = new DataTable(this.DataTableName);

            result = this.AddPropertyColumns(dataTable, typeof(CadObjectMod), ExportDataTable.DefaultPrefix);

            if (result)
            {
                this.AddColumn(dataTable, ExportObjectCostDataTable.cBuildingColumnName, ExportDataTable.DefaultPrefix, typeof(string));
                this.AddColumn(dataTable, ExportObjectCostDataTable.cStoreyColumnName, ExportDataTable.DefaultPrefix, typeof(string));
                result = this.AddPropertyColumns(dataTable, typeof(CostElementMod), ExportObjectCostDataTable.cCostElementPrefix);
            }

            // Virtual hook: here it adds the CadObjectCostMod columns, while the subclass adds
            // assignment columns instead.
            if (result)
                result = this.AddExtraColums(dataTable);

            // State columns exist only when ObstatActive, matching the state fill in GetDataRow.
            if (result && this.ObstatActive)
                result = this.AddObjectStateColumns(dataTable, ExportDataTable.DefaultPrefix);
        }

        return result;
    }

    /// <summary>
    /// Adds the "cost"-prefixed properties and a FormulaDisplay column under the "elem" prefix,
    /// where SetObjectCostValues writes the formula text.
    /// </summary>
    protected virtual bool AddExtraColums(DataTable dataTable)
    {
        var result = false;

        if (dataTable != null)
        {
            result = this.AddPropertyColumns(dataTable, typeof(CadObjectCostMod), ExportObjectCostDataTable.cObjectCostPrefix);
        }

        if (result)
        {
            this.AddColumn(dataTable, ExportObjectCostDataTable.cFormulaDisplayColumnName, ExportObjectCostDataTable.cCostElementPrefix, typeof(string));
        }

        return result;
    }

    /// <summary>
    /// Objects failing the data level or the attribute filters are rejected whatever the mode;
    /// WithCosts keeps objects with at least one cost, WithoutCosts only those with none.
    /// </summary>
    protected virtual bool Filter(CadObjectMod cadObjectMod)
    {
        var result = false;

        if (this.DataLevel.Check(cadObjectMod) && this.AttributeFilterList.Filter(cadObjectMod))
        {
            switch (this.ObjectCostMode)
            {
                case eObjectCostMode.WithCosts:
                    result = cadObjectMod.Costs.Count > 0;
                    break;
                case eObjectCostMode.WithoutCosts:
                    result = cadObjectMod.Costs.Count == 0;
                    break;
                case eObjectCostMode.All:
                    result = true;
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// The row is created even when a fill fails, but the caller adds it only when this returns
    /// true.
    /// </summary>
    protected bool GetDataRow(DataTable dataTable, CadObjectMod cadObjectMod, CostElementMod costElementMod, out DataRow dataRow)
    {
        var result = false;
        dataRow = null;

        if (dataTable != null)
        {
            dataRow = dataTable.NewRow();

            result = this.FillPropertyColumns(dataRow, cadObjectMod, ExportDataTable.DefaultPrefix);

            if (result)
            {
                // A missing building or storey leaves an empty string in the column instead of
                // null.
                this.SetValue(dataRow, ExportObjectCostDataTable.cBuildingColumnName, ExportDataTable.DefaultPrefix,
                    cadObjectMod?.Building?.Name ?? string.Empty);

                this.SetValue(dataRow, ExportObjectCostDataTable.cStoreyColumnName, ExportDataTable.DefaultPrefix,
                    cadObjectMod?.Storey?.Name ?? string.Empty);

                result = this.FillPropertyColumns(dataRow, costElementMod, ExportObjectCostDataTable.cCostElementPrefix);
            }

            // State columns are filled only when the object has attribute 48; without it, result
            // stays true and the row is still accepted.
            if (result && this.ObstatActive)
            {
                var cadObjectAttributeMod = cadObjectMod.GetAttribute(48);

                if (cadObjectAttributeMod != null)
                    result = this.FillObjectStateColumns(dataRow, ExportDataTable.DefaultPrefix, cadObjectAttributeMod.Value);
            }
        }

        return result;
    }

    /// <summary>
    /// The FormulaDisplay text comes from the object cost's own Formula, not from the cost element.
    /// </summary>
    protected bool SetObjectCostValues(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectCostMod objectCostMod)
    {
        var result = this.FillPropertyColumns(dataRow, objectCostMod, ExportObjectCostDataTable.cObjectCostPrefix);

        if (result)
            this.SetValue(dataRow, ExportObjectCostDataTable.cFormulaDisplayColumnName, ExportObjectCostDataTable.cCostElementPrefix,
                ArCalcExpression.DBFormulaToText(objectCostMod.Formula));

        return result;
    }

    /// <summary>
    /// Selects which objects Filter keeps, by whether they have any costs.
    /// </summary>
    protected enum eObjectCostMode
    {
        WithCosts = 0,
        WithoutCosts = 1,
        All = 2
    }
}
