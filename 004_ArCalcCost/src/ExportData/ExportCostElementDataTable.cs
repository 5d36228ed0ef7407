/*
 * Builds the "cost" price table for the "Preise" report, with one row per cost element whose price
 * element carries any non-zero quantity, price or total. Each row combines four sources under
 * separate prefixes: the element itself ("elem"), its main group found by the first character of
 * its name ("maingroup"), its element group found by the first three characters ("elemgroup") and
 * its price element ("price"). A final column gives the element's total as a fraction of the
 * overall total from PriceElementBroker.GetTotal. The element named "Z 1.1" is handled apart: its
 * VAT is computed first and its own Price is used.
 */
using System.Data;
using ArCalcCad;
using ArCalcCad.ExportData;

namespace ArCalcCost.ExportData;

public class ExportCostElementDataTable : ExportDataTable
{
    protected const string cCostElementPrefix = "elem";
    protected const string cCostMainGroupPrefix = "maingroup";
    protected const string cCostElemGroupPrefix = "elemgroup";
    protected const string cPriceElementPrefix = "price";

    protected const string cRatioPercentColumnName = "RatioPercent";

    public ExportCostElementDataTable(string reportName) : base(reportName)
    {
        this.DataTableName = "cost";
    }

    public override void Initialize()
    {
        if (this.ReportName == "Preise")
            this.Initialized = true;
    }

    protected override void GetDataTableInternal(out DataTable dataTable)
    {
        if (this.CreateDataTable(out dataTable))
        {
            // The grand total is read once, before the loop, and serves as the divisor for every
            // row.
            var totalTotal = PriceElementBroker.GetTotal(string.Empty);

            // A zero total is replaced by 1 so the division cannot be by zero; each ratio then
            // equals the element's raw total.
            if (totalTotal == 0)
                totalTotal = 1;

            foreach (CostElementMod costElementMod in CostElementBroker.CostElements.Values)
            {
                PriceElement priceElement = null;

                // For "Z 1.1", CalcVAT runs before its Price is read, so the exported price
                // reflects that calculation; other elements come from the broker lookup.
                if (costElementMod.Name == "Z 1.1")
                {
                    costElementMod.CalcVAT();
                    priceElement = costElementMod.Price;
                }
                else
                {
                    priceElement = PriceElementBroker.GetPriceElement(costElementMod);
                }

                if (priceElement != null)
                {
                    // Elements whose quantity, price and total are all zero get no row.
                    if (priceElement.Quantity != 0 || priceElement.Price != 0 || priceElement.Total != 0)
                    {
                        var dataRow = dataTable.NewRow();

                        this.FillPropertyColumns(dataRow, costElementMod, ExportCostElementDataTable.cCostElementPrefix);

                        // Group lookups are by name prefix: for "B 2.3" the main group is "B" and
                        // the element group is "B 2". A missing group leaves those columns unset.
                        var costElementHauptgruppeAkm = CostElementBroker.GetCostElementByName(costElementMod.Name.Substring(0, 1));
                        if (costElementHauptgruppeAkm != null)
                            this.FillPropertyColumns(dataRow, costElementHauptgruppeAkm, ExportCostElementDataTable.cCostMainGroupPrefix);

                        // Names shorter than three characters skip the element-group lookup, so
                        // Substring(0, 3) is never called on them.
                        if (costElementMod.Name.Length >= 3)
                        {
                            var costElementElementgruppeAkm = CostElementBroker.GetCostElementByName(costElementMod.Name.Substring(0, 3));
                            if (costElementElementgruppeAkm != null)
                                this.FillPropertyColumns(dataRow, costElementElementgruppeAkm, ExportCostElementDataTable.cCostElemGroupPrefix);
                        }

                        this.FillPropertyColumns(dataRow, priceElement, ExportCostElementDataTable.cPriceElementPrefix);

                        // A fraction rather than a percentage: a total of 25,000 against 100,000
                        // gives 0.25.
                        var ratioPercent = priceElement.Total / totalTotal;

                        this.SetValue(dataRow, ExportCostElementDataTable.cRatioPercentColumnName,
                            ExportCostElementDataTable.cPriceElementPrefix, ratioPercent);

                        dataTable.Rows.Add(dataRow);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The same CostElementMod property set is added three times, under three prefixes, so element,
    /// main group and element group fit in one row. Each step runs only if the previous ones
    /// succeeded, and the ratio column is added only on full success.
    /// </summary>
    protected virtual bool CreateDataTable(out DataTable dataTable)
    {
        dataTable = new DataTable(this.DataTableName);

        var result = this.AddPropertyColumns(dataTable,
            typeof(CostElementMod),
            ExportCostElementDataTable.cCostElementPrefix);

        if (result)
        {
            result = this.AddPropertyColumns(dataTable,
                typeof(CostElementMod),
                ExportCostElementDataTable.cCostMainGroupPrefix);
        }

        if (result)
        {
            result = this.AddPropertyColumns(dataTable,
                typeof(CostElementMod),
                ExportCostElementDataTable.cCostElemGroupPrefix);
        }

        if (result)
        {
            result = this.AddPropertyColumns(dataTable,
                typeof(PriceElement),
                ExportCostElementDataTable.cPriceElementPrefix);
        }

        if (result)
        {
            this.AddColumn(dataTable,
                ExportCostElementDataTable.cRatioPercentColumnName,
                ExportCostElementDataTable.cPriceElementPrefix,
                typeof(double));
        }

        return result;
    }
}
