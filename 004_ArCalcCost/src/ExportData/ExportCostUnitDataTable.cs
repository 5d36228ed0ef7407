/*
 * Builds a "costunit" table of cost per unit for the "KostenEinheit" report, reusing the five
 * columns and CreateDataTable of ExportCostDataTable. It first walks all CAD objects of the
 * current variant. For each object of kind 57 it sums three values into volume, grosByArea and
 * netByArea. It then writes four rows, ids 0 to 3, each a PriceElementBroker.GetSum over a BKP
 * range divided by one of those sums. Labels join two ReportText entries with " / ", and units are
 * "CHF / m²" or "CHF / m³".
 */
using System.Data;
using ArCalcCad;
using ArCalcCad.ExportData;

namespace ArCalcCost.ExportData;

public class ExportCostUnitDataTable : ExportCostDataTable
{
    public ExportCostUnitDataTable(string reportName) : base(reportName)
    {
        // Overrides the "cost" name set by the base constructor, which runs first.
        this.DataTableName = "costunit";
    }

    /// <summary>
    /// Same report name as the base class, so both the cost and cost-unit tables are produced for
    /// "KostenEinheit".
    /// </summary>
    public override void Initialize()
    {
        if (this.ReportName == "KostenEinheit")
            this.Initialized = true;
    }

    protected override void GetDataTableInternal(out DataTable dataTable)
    {
        if (this.CreateDataTable(out dataTable))
        {
            var id = 0;
            double volume = 0;
            double grosByArea = 0;
            double netByArea = 0;

            // Objects of any other kind are ignored; if none has kind 57, all three sums stay 0.
            foreach (CadObjectMod cadObjectMod in CadVariantBroker.CadVariant.CadObjects.Values)
            {
                if (cadObjectMod.ObjectKindId == 57)
                {
                    // The second argument 0 is passed alike to all three GetValue calls.
                    volume += cadObjectMod.GetValue(19, 0);
                    grosByArea += cadObjectMod.GetValue(135, 0);
                    netByArea += cadObjectMod.GetValue(21, 0);
                }
            }

            // Each zero sum is replaced by 1 so the divisions below cannot be by zero; the value
            // then shows the raw cost sum.
            if (volume == 0)
                volume = 1;

            if (grosByArea == 0)
                grosByArea = 1;

            if (netByArea == 0)
                netByArea = 1;

            DataRow dataRow;

            dataRow = dataTable.NewRow();
            this.SetValue(dataRow, ExportCostDataTable.cIdColumnName, id++);
            this.SetValue(dataRow, ExportCostDataTable.cNameColumnName, string.Concat(ExcelReport.ReportText["TXT_AKIK"].Value, " / ", ExcelReport.ReportText["TXT_NGF"].Value));
            this.SetValue(dataRow, ExportCostDataTable.cBkpColumnName, string.Concat("A-Z / ", ExcelReport.ReportText["TXT_NGF"].Value));
            this.SetValue(dataRow, ExportCostDataTable.cUnitColumnName, "CHF / m²");
            // For example, a sum of 2,000,000 over a net area of 1,600 gives 1,250 CHF per m².
            this.SetValue(dataRow, ExportCostDataTable.cValueColumnName, PriceElementBroker.GetSum("A", "Z", null) / netByArea);
            dataTable.Rows.Add(dataRow);

            dataRow = dataTable.NewRow();
            this.SetValue(dataRow, ExportCostDataTable.cIdColumnName, id++);
            this.SetValue(dataRow, ExportCostDataTable.cNameColumnName, string.Concat(ExcelReport.ReportText["TXT_EK"].Value, " / ", ExcelReport.ReportText["TXT_NGF"].Value));
            this.SetValue(dataRow, ExportCostDataTable.cBkpColumnName, string.Concat("B-W / ", ExcelReport.ReportText["TXT_NGF"].Value));
            this.SetValue(dataRow, ExportCostDataTable.cUnitColumnName, "CHF / m²");
            this.SetValue(dataRow, ExportCostDataTable.cValueColumnName, PriceElementBroker.GetSum("B", "W", null) / netByArea);
            dataTable.Rows.Add(dataRow);

            dataRow = dataTable.NewRow();
            this.SetValue(dataRow, ExportCostDataTable.cIdColumnName, id++);
            this.SetValue(dataRow, ExportCostDataTable.cNameColumnName, string.Concat(ExcelReport.ReportText["TXT_EK"].Value, " / ", ExcelReport.ReportText["TXT_BGF"].Value));
            this.SetValue(dataRow, ExportCostDataTable.cBkpColumnName, string.Concat("B-W / ", ExcelReport.ReportText["TXT_BGF"].Value));
            this.SetValue(dataRow, ExportCostDataTable.cUnitColumnName, "CHF / m²");
            // Same B–W sum as the rows before it, divided by the gross area instead of the net
            // area.
            this.SetValue(dataRow, ExportCostDataTable.cValueColumnName, PriceElementBroker.GetSum("B", "W", null) / grosByArea);
            dataTable.Rows.Add(dataRow);

            dataRow = dataTable.NewRow();
            this.SetValue(dataRow, ExportCostDataTable.cIdColumnName, id++);
            this.SetValue(dataRow, ExportCostDataTable.cNameColumnName, string.Concat(ExcelReport.ReportText["TXT_EK"].Value, " / ", ExcelReport.ReportText["TXT_BRI"].Value));
            this.SetValue(dataRow, ExportCostDataTable.cBkpColumnName, string.Concat("B-W / ", ExcelReport.ReportText["TXT_BRI"].Value));
            this.SetValue(dataRow, ExportCostDataTable.cUnitColumnName, "CHF / m³");
            // The only volume-based row, hence the unit m³.
            this.SetValue(dataRow, ExportCostDataTable.cValueColumnName, PriceElementBroker.GetSum("B", "W", null) / volume);
            dataTable.Rows.Add(dataRow);
        }
    }
}
