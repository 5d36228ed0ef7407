/*
 * Extends the mapping row with a PresetId column taken from DataProviderMatProdMappingPresetValue,
 * after the base constructor has bound the fourteen mapping columns. Two rows are equal only if
 * all the base mapping checks pass and the other object is a preset value with the same PresetId.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataObjectMatProdMappingPresetValue : DataObjectMatProdMapping
	{
		public readonly DataFieldString PresetId;

		public DataObjectMatProdMappingPresetValue(DataCollectionMatProdMappingPresetValue dataCollectionMatProdMappingPresetValue) : base(dataCollectionMatProdMappingPresetValue)
		{
			this.PresetId = new DataFieldString(this, dataCollectionMatProdMappingPresetValue.DataProviderMatProdMappingPresetValue.PresetId);
		}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}
			DataObjectMatProdMappingPresetValue dataObjectMatProdMappingPresetValue = obj as DataObjectMatProdMappingPresetValue;
			if (dataObjectMatProdMappingPresetValue == null)
			{
				return false;
			}
			if (this.PresetId.Value != dataObjectMatProdMappingPresetValue.PresetId.Value)
			{
				return false;
			}
			return true;
		}
	}
}
