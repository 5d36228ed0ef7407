using System.Collections.Generic;
using System.Linq;
using ArCalcCad;
using ArCalcCost;

namespace ArCalcDotNetDll
{
    /// <summary>Assignment of CAD objects to cost elements through the elements' cost assignment rules.</summary>
    public static class ArCalcFunction
    {
        /// <summary>
        /// The rules of the cost element that apply to the object: same object kind, the object has
        /// the rule's value and meets its conditions. None for an element the object already has.
        /// </summary>
        public static List<CostAssignMod> GetAssignsByObjKind(CadObjectMod cadObject, CostElementMod costElement)
        {
            if (costElement.HasCadObject(cadObject))
                return new List<CostAssignMod>();
            return costElement.CostAssigns.Values
                .Where(a => a.ObjectKindId == cadObject.ObjectKindId && cadObject.HasValue(a.ValueKindId)
                            && ArCalcExpression.CheckCondition(cadObject, a.Conditions))
                .ToList();
        }

        /// <summary>Gives the object a cost of the element by the rule's formula; calcValues totals the elements anew.</summary>
        public static void DoAssignObjKind(CostAssignMod costAssign, CadObjectMod cadObject, CostElementMod costElement, bool calcValues)
        {
            CadObjectCostMod cost = cadObject.AddObjectCost(costElement.Name, costAssign.Formula, true, costAssign.Id);
            cost.CostAssign = costAssign;
            if (!costElement.HasCadObject(cadObject))
                costElement.AddCadObject(cadObject, calcValues);
            else if (calcValues)
                CostElementBroker.CalcValues();
        }

        /// <summary>
        /// One rule can reach an object through two elements (the element and its trimmed name):
        /// of the costs made by the same rule only the first stays.
        /// </summary>
        public static void RemoveDoubleCostObjects(CadObjectMod cadObject)
        {
            var doubles = cadObject.Costs.Values.Where(c => c.AssignId > 0)
                .GroupBy(c => c.AssignId).SelectMany(g => g.Skip(1)).ToList();
            foreach (CadObjectCostMod cost in doubles)
            {
                cadObject.DeleteCadObjectCost(cost);
                CostElementBroker.GetCostElementByName(cost.CostName)?.RemoveCadObject(cadObject);
            }
        }
    }
}
