/*
 * Exports the attributes of CAD objects as a table with one row per attribute. CreateDataTable
 * first builds the base object columns and then adds columns for the properties of
 * CadObjectAttributeMod under the "attribute" prefix. GetDataTableInternal walks the Attributes of
 * each listed object and fills a base row for the owning object plus the attribute's property
 * columns.
 */
using System.Collections.Generic;
using System.Data;


namespace ArCalcCad.ExportData
{
    public class ExportCadObjectAttributeDataTable : ExportCadObjectDataTable
    {
        protected const string cAttributePrefix = "attribute";

        public ExportCadObjectAttributeDataTable(string reportName) : base(reportName)
        {
            this.DataTableName = cAttributePrefix;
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
                    foreach (CadObjectAttributeMod propertyMod in cadObjectMod.Attributes.Values)
                    {
                        DataRow dataRow;

                        // A row is added only when both GetDataRow and FillPropertyColumns
                        // succeed; otherwise that attribute is skipped and the loop goes on.
                        if (GetDataRow(dataTable, cadObjectMod, out dataRow) && FillPropertyColumns(dataRow, propertyMod, cAttributePrefix))
                        {
                          dataTable.Rows.Add(dataRow);
                        }
                    }
                }
            }
        }

        protected override bool CreateDataTable(out DataTable dataTable, out List<CadObjectMod> cadObjectModList)
        {
          // The && short-circuits, so attribute columns are added only if the base table was
          // created; a false result leaves GetDataTableInternal without any rows.
          return base.CreateDataTable(out dataTable, out cadObjectModList) && AddPropertyColumns(dataTable, typeof(CadObjectAttributeMod), cAttributePrefix);
        }
    }
}
