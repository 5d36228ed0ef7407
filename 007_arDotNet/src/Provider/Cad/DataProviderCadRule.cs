using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>
	///	<para>
	/// This class provide access to the data table CALROREX_CAD_RULE.
	///	</para>
	///	<para>
	/// This data table saves informations about value rules. A value rule varies an existing value by adding or substracting a constant or by multiplying or dividing.
	///	</para>
	///	</summary>
	public class DataProviderCadRule : DataProviderTableCad
    {
		/// <summary>
		/// Value rules. The key is rule id plus language, so one rule has one row per language.
		/// </summary>
		public readonly DefinitionFieldIntegerId RuleId;
		public readonly DefinitionFieldInteger RuleKind;
		public readonly DefinitionFieldInteger LanguageId;
		public readonly DefinitionFieldInteger LanguageState;

		/// <summary>This constructor can be called only by the <see cref="DatabaseManager"/>-object.</summary>
		/// <param name="inDatabaseManager">The <see cref="DatabaseManager"/> object of the calling database manager.</param>
		public DataProviderCadRule(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_RULE", "CadRule")
		{
			RuleId = new(this, "RULE_ID");
			RuleKind = new(this, "RULE_KIND");
			LanguageId = new(this, "LANGUAGE_ID");
			LanguageState = new(this, "LANGUAGE_STATE");
			// Rows of one rule in several languages differ only in LANGUAGE_ID.
			KeyFields(RuleId);
			KeyFields(LanguageId);
		}
    }
}
