/*
 * Holds one cost entry of a CAD object: its name, formula, auto flag, assignment id and
 * assignment, and a numeric value. CopyFrom copies all of them only when the base copy succeeds
 * and the source is also a cost entry; otherwise it returns false.
 */
using arDotNet.Provider.Cad;

namespace ArCalcCad;

public class CadObjectCostMod : CadDataModBase {
    public int ObjectId { get; set; }
    public string CostName { get; set; }
    public string Formula { get; set; }
    public bool Auto { get; set; }
    public int AssignId { get; set; }
    public double Value { get; set; }
    public CostAssignMod CostAssign { get; set; }


    public CadObjectCostMod(int id) : base(id) { }


    public override bool CopyFrom(CadModBase o) {
        if (base.CopyFrom(o) && o is CadObjectCostMod obj) {
            ObjectId = obj.ObjectId;
            CostName = obj.CostName;
            Formula = obj.Formula;
            Auto = obj.Auto;
            AssignId = obj.AssignId;
            Value = obj.Value;
            CostAssign = obj.CostAssign;

            return true;
        }

        return false;
    }
}
