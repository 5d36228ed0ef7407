/*
 * Stores one option value of a preset as four fields: a preset id, an option id, a double value
 * and an active flag, each bound to this object from the collection's provider. IsEqualTo requires
 * the base comparison and all four fields to match.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    // Bezugswert von einem Preset
    public class DataObjectCadOptionPresetValue : DataObjectTableCad
    {
        public readonly DataFieldInteger PresetId;
        public readonly DataFieldInteger OptionId;
        public readonly DataFieldDouble Value;
        public readonly DataFieldBoolean Active;
        public DataObjectCadOptionPresetValue(DataCollectionCadOptionPresetValue dataCollectionCadOptionPresetValue)
            : base(dataCollectionCadOptionPresetValue)
        {
            PresetId = new DataFieldInteger(this, dataCollectionCadOptionPresetValue.DataProviderCadOptionPresetValue.PresetId);
            OptionId = new DataFieldInteger(this, dataCollectionCadOptionPresetValue.DataProviderCadOptionPresetValue.OptionId);
            Value = new DataFieldDouble(this, dataCollectionCadOptionPresetValue.DataProviderCadOptionPresetValue.Value);
            Active = new DataFieldBoolean(this, dataCollectionCadOptionPresetValue.DataProviderCadOptionPresetValue.Active);
        }

        /// <summary>
        /// Value is a double compared with != and no tolerance, so 0.1 and 0.10000000001 count as
        /// different. An active and an inactive row with the same value also differ, because Active
        /// is compared too.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadOptionPresetValue dataObjectCadOptionPresetValue = obj as DataObjectCadOptionPresetValue;
            if (dataObjectCadOptionPresetValue == null) return false;
            if (PresetId.Value != dataObjectCadOptionPresetValue.PresetId.Value) return false;
            if (OptionId.Value != dataObjectCadOptionPresetValue.OptionId.Value) return false;
            if (Value.Value != dataObjectCadOptionPresetValue.Value.Value) return false;
            if (Active.Value != dataObjectCadOptionPresetValue.Active.Value) return false;
            return true;
        }
    }
}
