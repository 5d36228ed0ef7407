/*
 * Exports the values of CAD objects as a table with one row per value. It works the same way as
 * the attribute table, but over the Values collection, with the properties of CadObjectValueMod
 * and the "value" prefix. CreateDataTable must succeed before GetDataTableInternal fills any rows.
 */
using System.Collections.Generic;
using System.Data;


namespace ArCalcCad.ExportData
{
    public class ExportCadObjectValueDataTable : ExportCadObjectDataTable
    {
        protected const string cValuePrefix = "value";

        public ExportCadObjectValueDataTable(string reportName) : base(reportName)
        {
            this.DataTableName = cValuePrefix;
        }

        public override void Initialize()
        {
            base.Initialize();

            // This table is marked initialized only for the "CadObjekte" report.
            if (ReportName == "CadObjekte")
            {
                Initialized = true;
            }
        }

        protected override void GetDataTableInternal(out DataTable dataTable)
        {
            List<CadObjectMod> cadObjectModList;

            if (CreateDataTable(out dataTable, out cadObjectModList))
            {
                foreach (CadObjectMod cadObjectMod in cadObjectModList)
                {
                    foreach (CadObjectValueMod propertyMod in cadObjectMod.Values.Values)
                    {
                        DataRow dataRow;

                        // Each value becomes its own row, repeating the owning object's base
                        // columns; a value whose row cannot be built or filled is skipped.
                        if (GetDataRow(dataTable, cadObjectMod, out dataRow) && FillPropertyColumns(dataRow, propertyMod, cValuePrefix))
                        {
                          dataTable.Rows.Add(dataRow);
                        }
                    }
                }
            }
        }

        protected override bool CreateDataTable(out DataTable dataTable, out List<CadObjectMod> cadObjectModList)
        {
          // Value columns are added only after the base table was created; if either step fails,
          // no rows are produced.
          return base.CreateDataTable(out dataTable, out cadObjectModList) && AddPropertyColumns(dataTable, typeof(CadObjectValueMod), cValuePrefix);
        }
    }
}
