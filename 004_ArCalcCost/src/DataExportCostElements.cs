/*
 * Writes an "EA:" line, formatted by ExportString, for each cost element with a positive Main
 * whose EAID equals its Detelguid wrapped in braces.
 */
using ArCalcCad;

namespace ArCalcCost
{
    public class DataExportCostElements : DataExportBase
    {
        public override void Export(DataExport export)
        {
            foreach (CostElementMod cost in CostElementBroker.CostElements.Values)
            {
                // The doubled braces are escapes, so the text is the GUID's default hyphenated
                // form between "{" and "}".
                string guid = $"{{{cost.Detelguid}}}";
                if (cost.Main > 0 && cost.EAID == guid)
                {
                    export.WriteLine($"EA:{cost.ExportString()}");
                }
            }
        }
    }
}
