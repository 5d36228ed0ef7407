using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>
	/// This class provide access to the data table CALROREX_CAD_RULE_PARAMETER.
	/// <para>This data table saves all informations about the parameters of a rule. For example name and arithmetic operator.</para>
	/// </summary>
	public class DataProviderCadRuleParameter : DataProviderTableCad
    {
		/// <summary>
		/// Parameters of a rule. The key is rule, parameter number and language, so each numbered
		/// parameter exists once per language.
		/// </summary>
		public readonly DefinitionFieldIntegerId RuleId;
		public readonly DefinitionFieldInteger ParamNo;
		public readonly DefinitionFieldString ParamName;
		public readonly DefinitionFieldString ParamValue;
		public readonly DefinitionFieldInteger LanguageId;
		public readonly DefinitionFieldInteger LanguageState;

		/// <summary>This constructor can be called only by the DatabaseManager.</summary>
		/// <param name="inDatabaseManager">The <see cref="DatabaseManager"/> object of the calling database manager.</param>
		public DataProviderCadRuleParameter(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_RULE_PARAMETER", "CadRuleParameter")
		{
			RuleId = new(this, "RULE_ID");
			ParamNo = new(this, "PARAM_NO");
			ParamName = new(this, "PARAM_NAME", 255);
			ParamValue = new(this, "PARAM_VALUE", 255);
			LanguageId = new(this, "LANGUAGE_ID");
			LanguageState = new(this, "LANGUAGE_STATE");
			KeyFields(RuleId);
			// Parameter numbers are unique only within one rule and language.
			KeyFields(ParamNo);
			KeyFields(LanguageId);
		}
	}
}
