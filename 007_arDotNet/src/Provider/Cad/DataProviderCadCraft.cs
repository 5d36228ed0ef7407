namespace arDotNet.Provider.Cad
{
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;
	using DefinitionFieldIntegerId = DbInterfaceDotNet.Provider.DefinitionFieldIntegerId;
	using DefinitionFieldString = DbInterfaceDotNet.Provider.DefinitionFieldString;

	/// <summary>
	/// Craft table with one row per craft id and language.
	/// </summary>
	public class DataProviderCadCraft : DataProviderTableCad
	{
		/// <summary>
		/// Gets the ID of the Craft
		/// </summary>
		public readonly DefinitionFieldIntegerId CraftId;
		/// <summary>
		/// The Name of the Craft
		/// </summary>
		public readonly DefinitionFieldString Name;
		/// <summary>
		/// Gets the description of this Craft
		/// </summary>
		public readonly DefinitionFieldString Description;
		/// <summary>
		/// The ID of the language the session is running in
		/// </summary>
		public readonly DefinitionFieldInteger LanguageId;
		/// <summary>
		/// Values define if the record in default language is existing (undefined = missing, any other value = existing)
		/// </summary>
		public readonly DefinitionFieldInteger LanguageState;

		/// <summary>
		/// Instances a new DataProviderCadCraft
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		public DataProviderCadCraft(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "CALROREX_CAD_CRAFT", "CadCraft")
		{
			this.CraftId = new DefinitionFieldIntegerId(this, "CRAFT_ID");
			this.Name = new DefinitionFieldString(this, "NAME", 255);
			this.Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
			// The language id uses the id field type here, while other tables use a plain integer
			// for it.
			this.LanguageId = new DefinitionFieldIntegerId(this, "LANGUAGE_ID");
			// An undefined value means the record has no default-language row; any other value
			// means that row exists.
			this.LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");
			// The key is the craft id plus the language id, so one craft can hold a row for each
			// language.
			this.KeyFields(this.CraftId);
			this.KeyFields(this.LanguageId); // multilanguage stuff
		}
	}
}
