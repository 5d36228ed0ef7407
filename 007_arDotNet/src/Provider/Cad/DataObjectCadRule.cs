/*
 * Holds one rule row: a rule id, a rule kind and a language id and state, all integer fields bound
 * to the collection's DataProviderCadRule, with the id using the id field type. IsEqualTo adds
 * these four columns to the inherited comparison.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadRule : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldIntegerId RuleId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger RuleKind;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger LanguageId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger LanguageState;

		public DataObjectCadRule(DataCollectionCadRule dataCollectionCadRule) : base(dataCollectionCadRule)
		{			RuleId = new DbInterfaceDotNet.Provider.DataFieldIntegerId(this,dataCollectionCadRule.DataProviderCadRule.RuleId) ;
			RuleKind = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadRule.DataProviderCadRule.RuleKind) ;
			LanguageId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadRule.DataProviderCadRule.LanguageId) ;
			LanguageState = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadRule.DataProviderCadRule.LanguageState) ;
}

		/// <summary>
		/// Order: inherited check, type, RuleId, RuleKind, LanguageId, LanguageState. The first
		/// mismatch returns false, and only a full pass returns true.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadRule compareObj = obj as DataObjectCadRule;
			if (compareObj == null)
			{
				return false;
			}

			if (RuleId.Value != compareObj.RuleId.Value)
			{
				return false;
			}

			if (RuleKind.Value != compareObj.RuleKind.Value)
			{
				return false;
			}

			if (LanguageId.Value != compareObj.LanguageId.Value)
			{
				return false;
			}

			if (LanguageState.Value != compareObj.LanguageState.Value)
			{
				return false;
			}

			return true;
		}
	}
}
