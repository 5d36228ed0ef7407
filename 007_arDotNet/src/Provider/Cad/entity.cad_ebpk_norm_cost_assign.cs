/*
 * Represents one link between a norm and a cost assignment as two id fields, bound to this object
 * from the collection's provider, and compares two such links in IsEqualTo.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //*******************************************
    //*** arCad.cad_ebkp_norm_cost_assign      ***
    //*******************************************
    public class DataObjectEbkpNormCostAssign : DataObjectTableCad
    {
        public readonly DataFieldIntegerId NormId;
        public readonly DataFieldIntegerId AssignId;
        public DataObjectEbkpNormCostAssign(DataCollectionEbkpNormCostAssign dataCollectionEbkpNormCostAssign)
            : base(dataCollectionEbkpNormCostAssign)
        {
            NormId = new DataFieldIntegerId(this, dataCollectionEbkpNormCostAssign.DataProviderEbkpNormCostAssign.NormId);
            AssignId = new DataFieldIntegerId(this, dataCollectionEbkpNormCostAssign.DataProviderEbkpNormCostAssign.AssignId);
        }

        /// <summary>
        /// The order is base check, then type check via as (another type or null gives false), then
        /// NormId and AssignId; both ids must match for true.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectEbkpNormCostAssign dataObjectEbkpNormCostAssign = obj as DataObjectEbkpNormCostAssign;
            if (dataObjectEbkpNormCostAssign == null) return false;
            if (NormId.Value != dataObjectEbkpNormCostAssign.NormId.Value) return false;
            if (AssignId.Value != dataObjectEbkpNormCostAssign.AssignId.Value) return false;
            return true;
        }
    }
}
