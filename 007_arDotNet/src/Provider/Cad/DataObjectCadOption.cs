/*
 * Holds one option row: an option id, four integer classifiers (norm, craft, object kind and value
 * kind), a numeric value and an active flag. Each is a typed data field bound to the collection's
 * DataProviderCadOption. IsEqualTo extends the inherited comparison across all seven columns and
 * stops at the first one that differs.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadOption : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldIntegerId OptionId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger NormId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger CraftId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ObjectKindId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ValueKindId;

		public readonly DbInterfaceDotNet.Provider.DataFieldDouble Value;
		/// <summary>
		/// Active is a boolean field compared with != like the integers, so a toggled flag alone
		/// makes two otherwise equal rows unequal.
		/// </summary>
		public readonly DbInterfaceDotNet.Provider.DataFieldBoolean Active;

		public DataObjectCadOption(DataCollectionCadOption dataCollectionCadOption) : base(dataCollectionCadOption)
		{			OptionId = new DbInterfaceDotNet.Provider.DataFieldIntegerId(this,dataCollectionCadOption.DataProviderCadOption.OptionId) ;
			NormId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadOption.DataProviderCadOption.NormId) ;
			CraftId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadOption.DataProviderCadOption.CraftId) ;
			ObjectKindId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadOption.DataProviderCadOption.ObjectKindId) ;
			ValueKindId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadOption.DataProviderCadOption.ValueKindId) ;

			Value = new DbInterfaceDotNet.Provider.DataFieldDouble(this,dataCollectionCadOption.DataProviderCadOption.Value) ;
			Active = new DbInterfaceDotNet.Provider.DataFieldBoolean(this,dataCollectionCadOption.DataProviderCadOption.Active) ;
}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadOption compareObj = obj as DataObjectCadOption;
			if (compareObj == null)
			{
				return false;
			}

			if (OptionId.Value != compareObj.OptionId.Value)
			{
				return false;
			}

			if (NormId.Value != compareObj.NormId.Value)
			{
				return false;
			}

			if (CraftId.Value != compareObj.CraftId.Value)
			{
				return false;
			}

			if (ObjectKindId.Value != compareObj.ObjectKindId.Value)
			{
				return false;
			}

			if (ValueKindId.Value != compareObj.ValueKindId.Value)
			{
				return false;
			}

			// The numeric Value is compared with != on the stored values, with no tolerance, so
			// results that differ only in the last digit count as different.
			if (Value.Value != compareObj.Value.Value)
			{
				return false;
			}

			if (Active.Value != compareObj.Active.Value)
			{
				return false;
			}

			return true;
		}
	}
}
