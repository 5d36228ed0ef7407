/*
 * Describes the CALROREX_CAD_OPTION table of the cad database, where each option row ties a norm,
 * a craft, an object kind and a value kind to a numeric value and an active flag. The constructor
 * registers every column with this provider and makes OPTION_ID the only key field.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>This class provides cad data tables.</summary>
	public class DataProviderCadOption : DataProviderTableCad
    {
		public readonly DefinitionFieldIntegerId OptionId;
		public readonly DefinitionFieldInteger NormId;
		public readonly DefinitionFieldInteger CraftId;
		public readonly DefinitionFieldInteger ObjectKindId;
		public readonly DefinitionFieldInteger ValueKindId;
		public readonly DefinitionFieldDouble Value;
		public readonly DefinitionFieldBoolean Active;

		public DataProviderCadOption(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_OPTION", "CadOption")
		{
			OptionId = new(this, "OPTION_ID");
			NormId = new(this, "NORM_ID");
			CraftId = new(this, "CRAFT_ID");
			ObjectKindId = new(this, "OBJECT_KIND_ID");
			ValueKindId = new(this, "VALUE_KIND_ID");
			Value = new(this, "VALUE", 4);
			Active = new(this, "ACTIVE");
			KeyFields(OptionId);
		}
	}
}
