/*
 * Holds a per-project binary payload as two fields, a project id and a binary stream, both bound
 * to this object from the collection's provider. IsEqualTo checks the base comparison, then the
 * type, then the two fields.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //****************************************
    //*** arCad.cad_project_override          ***
    //****************************************
    public class DataObjectCadProjectOverride : DataObjectTableCad
    {
        public readonly DataFieldIntegerId ProjectId;
        public readonly DataFieldBinaryStream Data;
        public DataObjectCadProjectOverride(DataCollectionCadProjectOverride dataCollectionCadProjectOverride)
            : base(dataCollectionCadProjectOverride)
        {
            ProjectId = new DataFieldIntegerId(this, dataCollectionCadProjectOverride.DataProviderCadProjectOverride.ProjectId);
            Data = new DataFieldBinaryStream(this, dataCollectionCadProjectOverride.DataProviderCadProjectOverride.Data);
        }

        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadProjectOverride dataObjectCadProjectOverride = obj as DataObjectCadProjectOverride;
            if (dataObjectCadProjectOverride == null) return false;
            // ProjectId is checked first, so two overrides of different projects return false
            // before the payload is looked at.
            if (ProjectId.Value != dataObjectCadProjectOverride.ProjectId.Value) return false;
            if (Data.Value != dataObjectCadProjectOverride.Data.Value) return false;
            return true;
        }
    }
}
