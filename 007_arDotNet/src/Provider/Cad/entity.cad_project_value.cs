/*
 * Stores one numeric project value, keyed by a project id and a value-kind id (both id fields),
 * with the number in a double field. All three fields are bound from the collection's provider,
 * and IsEqualTo compares two rows.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //********************************************
    //*** arCad.cad_project_value          ***
    //********************************************
    public class DataObjectCadProjectValue : DataObjectTableCad
    {
        public readonly DataFieldIntegerId ProjectId;
        public readonly DataFieldIntegerId ValueKindId;
        public readonly DataFieldDouble Value;
        public DataObjectCadProjectValue(DataCollectionCadProjectValue dataCollectionCadProjectValue)
            : base(dataCollectionCadProjectValue)
        {
            ProjectId = new DataFieldIntegerId(this, dataCollectionCadProjectValue.DataProviderCadProjectValue.ProjectId);
            ValueKindId = new DataFieldIntegerId(this, dataCollectionCadProjectValue.DataProviderCadProjectValue.ValueKindId);
            Value = new DataFieldDouble(this, dataCollectionCadProjectValue.DataProviderCadProjectValue.Value);
        }

        /// <summary>
        /// Equality needs the base check, the same row type, both ids and an exactly equal double;
        /// for example, project 4, kind 2, value 1.5 against project 4, kind 2, value 1.50001 gives
        /// false.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadProjectValue dataObjectCadProjectValue = obj as DataObjectCadProjectValue;
            if (dataObjectCadProjectValue == null) return false;
            if (ProjectId.Value != dataObjectCadProjectValue.ProjectId.Value) return false;
            if (ValueKindId.Value != dataObjectCadProjectValue.ValueKindId.Value) return false;
            if (Value.Value != dataObjectCadProjectValue.Value.Value) return false;
            return true;
        }
    }
}
