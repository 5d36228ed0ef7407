/*
 * Maps one EBKP norm row onto an id field and two text fields, built in the constructor from the
 * collection's provider columns, and lets IsEqualTo decide whether two norm objects hold the same
 * values.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //********************************************
    //*** arCad.cad_ebkp_norm                  ***
    //********************************************
    public class DataObjectEbkpNorm : DataObjectTableCad
    {
        public readonly DataFieldIntegerId NormId;
        public readonly DataFieldString Name;
        public readonly DataFieldString Description;
        public DataObjectEbkpNorm(DataCollectionEbkpNorm dataCollectionEbkpNorm)
            : base(dataCollectionEbkpNorm)
        {
            NormId = new DataFieldIntegerId(this, dataCollectionEbkpNorm.DataProviderEbkpNorm.NormId);
            Name = new DataFieldString(this, dataCollectionEbkpNorm.DataProviderEbkpNorm.Name);
            Description = new DataFieldString(this, dataCollectionEbkpNorm.DataProviderEbkpNorm.Description);
        }

        /// <summary>
        /// Returns false as soon as the base check fails, obj is not a DataObjectEbkpNorm, or any
        /// of the three fields differs; it returns true only when all of them agree.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectEbkpNorm dataObjectEbkpNorm = obj as DataObjectEbkpNorm;
            if (dataObjectEbkpNorm == null) return false;
            if (NormId.Value != dataObjectEbkpNorm.NormId.Value) return false;
            if (Name.Value != dataObjectEbkpNorm.Name.Value) return false;
            if (Description.Value != dataObjectEbkpNorm.Description.Value) return false;
            return true;
        }
    }
}
