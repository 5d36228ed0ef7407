/*
 * Extends the base class's export table list with cost tables chosen by report name. A null list
 * from the base is returned as is, and an unrecognised report name returns the base list
 * unchanged. "KostenEinheit" adds three tables, the first an object table for "GrundFlaechenSumme"
 * stored under the table name "storeyvalue". "CadObjCost" and "CostCadObj" share the object cost
 * table, and each remaining name adds one table built from the report name.
 */
namespace ArCalcCost.ExportData
{
    using ArCalcCad.ExportData;
    using System.Collections.Generic;

    public class ExportCostData : ExportCadData
    {
        protected override List<ExportDataTable> GetExportDataTableList(string reportName, string reportData, string reportProp)
        {
            List<ExportDataTable> list = base.GetExportDataTableList(reportName, reportData, reportProp);
            if (list != null)
            {
                switch (reportName)
                {
                    case "KostenEinheit":
                        {
                            list.Add(new ExportObjectDataTable("GrundFlaechenSumme")
                            {
                                DataTableName = "storeyvalue"
                            });
                            list.Add(new ExportCostDataTable(reportName));
                            list.Add(new ExportCostUnitDataTable(reportName));
                            return list;
                        }
                    case "CadObjCost":
                    case "CostCadObj":
                        {
                            list.Add(new ExportObjectCostDataTable(reportName));
                            return list;
                        }

                    case "ObjekteMitRegel":
                        {
                            list.Add(new ExportObjectCostUnassignedDataTable(reportName));
                            return list;
                        }

                    case "CostAssign":
                        {
                            list.Add(new ExportCostAssignDataTable(reportName));
                            return list;
                        }

                    case "Preise":
                        {
                            list.Add(new ExportCostElementDataTable(reportName));
                            return list;
                        }
                }
            }
            return list;
        }
    }
}
