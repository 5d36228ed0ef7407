/*
 * Writes one "RULE:" line, formatted by ExportString, for each cost assignment of every loaded
 * cost element, visiting the elements in the dictionary's sorted order.
 */
using ArCalcCad;

namespace ArCalcCost
{
    public class DataExportCostAssigns : DataExportBase
    {
        public override void Export(DataExport export)
        {
            foreach (CostElementMod costElement in CostElementBroker.CostElements.Values)
            {
                foreach (CostAssignMod costAssign in costElement.CostAssigns.Values)
                {
                    export.WriteLine($"RULE:{costAssign.ExportString()}");
                }
            }
        }
    }
}
