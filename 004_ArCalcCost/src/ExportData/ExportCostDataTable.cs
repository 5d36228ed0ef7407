/*
 * Builds a fixed four-row cost summary table named "cost" for the "KostenEinheit" report.
 * CreateDataTable adds five unprefixed columns: Id, Name, BKP, Unit and Value.
 * GetDataTableInternal then writes one row per BKP range. Each row takes its label from
 * ExcelReport.ReportText by key, shows the range as text, uses the unit "CHF" and takes its value
 * from PriceElementBroker.GetSum over the same range. ExportCostUnitDataTable inherits the column
 * layout and these column-name constants and fills them with per-area and per-volume figures.
 */
using System.Data;
using ArCalcCad;
using ArCalcCad.ExportData;

namespace ArCalcCost.ExportData;

public class ExportCostDataTable : ExportDataTable
{
    /// <summary>
    /// Column names shared with ExportCostUnitDataTable, which writes the same five columns through
    /// these constants.
    /// </summary>
    protected const string cIdColumnName = "Id";
    protected const string cNameColumnName = "Name";
    protected const string cBkpColumnName = "BKP";
    protected const string cUnitColumnName = "Unit";
    protected const string cValueColumnName = "Value";

    public ExportCostDataTable(string reportName) : base(reportName)
    {
        this.DataTableName = "cost";
    }

    /// <summary>
    /// ExportCostUnitDataTable also initializes for "KostenEinheit", so both exporters become
    /// active for that report.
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
            // Post-incremented at each row, so the four rows get Ids 0, 1, 2 and 3 in the order
            // they are added.
            var id = 0;

            DataRow dataRow;

            dataRow = dataTable.NewRow();
            this.SetValue(dataRow, ExportCostDataTable.cIdColumnName, id++);
            this.SetValue(dataRow, ExportCostDataTable.cNameColumnName, ExcelReport.ReportText["TXT_AKIK"].Value);
            // The BKP text mirrors the range passed to GetSum on the Value line; change both
            // together.
            this.SetValue(dataRow, ExportCostDataTable.cBkpColumnName, "A-Z");
            this.SetValue(dataRow, ExportCostDataTable.cUnitColumnName, "CHF");
            // The sum runs from group "A" through group "Z"; the other rows narrow this to
            // "A"–"A", "B"–"W" and "C"–"G".
            this.SetValue(dataRow, ExportCostDataTable.cValueColumnName, PriceElementBroker.GetSum("A", "Z", null));
            dataTable.Rows.Add(dataRow);

            dataRow = dataTable.NewRow();
            this.SetValue(dataRow, ExportCostDataTable.cIdColumnName, id++);
            this.SetValue(dataRow, ExportCostDataTable.cNameColumnName, ExcelReport.ReportText["TXT_GK"].Value);
            this.SetValue(dataRow, ExportCostDataTable.cBkpColumnName, "A");
            this.SetValue(dataRow, ExportCostDataTable.cUnitColumnName, "CHF");
            // Start and end are both "A", so this row covers that single group.
            this.SetValue(dataRow, ExportCostDataTable.cValueColumnName, PriceElementBroker.GetSum("A", "A", null));
            dataTable.Rows.Add(dataRow);

            dataRow = dataTable.NewRow();
            this.SetValue(dataRow, ExportCostDataTable.cIdColumnName, id++);
            this.SetValue(dataRow, ExportCostDataTable.cNameColumnName, ExcelReport.ReportText["TXT_EK"].Value);
            this.SetValue(dataRow, ExportCostDataTable.cBkpColumnName, "B-W");
            this.SetValue(dataRow, ExportCostDataTable.cUnitColumnName, "CHF");
            this.SetValue(dataRow, ExportCostDataTable.cValueColumnName, PriceElementBroker.GetSum("B", "W", null));
            dataTable.Rows.Add(dataRow);

            dataRow = dataTable.NewRow();
            this.SetValue(dataRow, ExportCostDataTable.cIdColumnName, id++);
            this.SetValue(dataRow, ExportCostDataTable.cNameColumnName, ExcelReport.ReportText["TXT_BK"].Value);
            this.SetValue(dataRow, ExportCostDataTable.cBkpColumnName, "C-G");
            this.SetValue(dataRow, ExportCostDataTable.cUnitColumnName, "CHF");
            this.SetValue(dataRow, ExportCostDataTable.cValueColumnName, PriceElementBroker.GetSum("C", "G", null));
            dataTable.Rows.Add(dataRow);
        }
    }

    /// <summary>
    /// Always returns true; columns use the AddColumn overload without a prefix, so the names are
    /// exactly the constants.
    /// </summary>
    protected virtual bool CreateDataTable(out DataTable dataTable)
    {
        dataTable = new DataTable(this.DataTableName);

        this.AddColumn(dataTable, ExportCostDataTable.cIdColumnName, typeof(int));
        this.AddColumn(dataTable, ExportCostDataTable.cNameColumnName, typeof(string));
        this.AddColumn(dataTable, ExportCostDataTable.cBkpColumnName, typeof(string));
        this.AddColumn(dataTable, ExportCostDataTable.cUnitColumnName, typeof(string));
        this.AddColumn(dataTable, ExportCostDataTable.cValueColumnName, typeof(double));

        return true;
    }
}
