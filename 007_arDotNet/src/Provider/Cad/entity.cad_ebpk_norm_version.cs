/*
 * Holds a norm id and a minimum version as two id fields created from the collection's provider
 * columns. IsEqualTo treats two objects as equal when the base comparison passes and both fields
 * match.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //********************************************
    //*** arCad.cad_ebkp_norm_version          ***
    //********************************************
    public class DataObjectEbkpNormVersion : DataObjectTableCad
    {
        public readonly DataFieldIntegerId NormId;
        public readonly DataFieldIntegerId VersionMin;
        public DataObjectEbkpNormVersion(DataCollectionEbkpNormVersion dataCollectionEbkpNormVersion)
            : base(dataCollectionEbkpNormVersion)
        {
            NormId = new DataFieldIntegerId(this, dataCollectionEbkpNormVersion.DataProviderEbkpNormVersion.NormId);
            VersionMin = new DataFieldIntegerId(this, dataCollectionEbkpNormVersion.DataProviderEbkpNormVersion.VersionMin);
        }

        /// <summary>
        /// The as cast yields null for an object of any other table class, so comparing different
        /// row types returns false instead of throwing.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectEbkpNormVersion dataObjectEbkpNormVersion = obj as DataObjectEbkpNormVersion;
            if (dataObjectEbkpNormVersion == null) return false;
            if (NormId.Value != dataObjectEbkpNormVersion.NormId.Value) return false;
            if (VersionMin.Value != dataObjectEbkpNormVersion.VersionMin.Value) return false;
            return true;
        }
    }
}
