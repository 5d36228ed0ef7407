using ArCalcCad;
using ArCalcCad.ExportData;
using ArCalcCost.ExportData;

namespace ArCalcCost;

/// <summary>
/// The report list with the cost reports: their tables (KostenEinheit, CadObjCost, CostCadObj,
/// ObjekteMitRegel, CostAssign, Preise) come from ExportCostData.
/// </summary>
public class ArCalcCostReports : ArCalcCadReports
{
    protected override ExportCadData NewExportData()
    {
        return new ExportCostData();
    }
}
