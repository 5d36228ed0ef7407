/*
 * Models one option preset as an id and a name, bound from the collection's provider, and compares
 * two presets in IsEqualTo by base check, type and both fields.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //***************************
    //*** arCad.cad_option_preset   ***
    //***************************
    public class DataObjectCadOptionPreset : DataObjectTableCad
    {
        public readonly DataFieldIntegerId PresetId;
        public readonly DataFieldString Name;
        public DataObjectCadOptionPreset(DataCollectionCadOptionPreset dataCollectionCadOptionPreset)
            : base(dataCollectionCadOptionPreset)
        {
            PresetId = new DataFieldIntegerId(this, dataCollectionCadOptionPreset.DataProviderCadOptionPreset.PresetId);
            Name = new DataFieldString(this, dataCollectionCadOptionPreset.DataProviderCadOptionPreset.Name);
        }

        /// <summary>
        /// Two presets with the same PresetId but different names are not equal, because Name is
        /// compared as well as the id.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadOptionPreset dataObjectCadOptionPreset = obj as DataObjectCadOptionPreset;
            if (dataObjectCadOptionPreset == null) return false;
            if (PresetId.Value != dataObjectCadOptionPreset.PresetId.Value) return false;
            if (Name.Value != dataObjectCadOptionPreset.Name.Value) return false;
            return true;
        }
    }
}
