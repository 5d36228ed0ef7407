namespace arDotNet.Provider.Cad
{
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;
	using DefinitionFieldIntegerId = DbInterfaceDotNet.Provider.DefinitionFieldIntegerId;
	using DefinitionFieldString = DbInterfaceDotNet.Provider.DefinitionFieldString;

	/// <summary>
	/// Attribute table in which one attribute id can hold a row per norm and language.
	/// </summary>
	public class DataProviderCadAttributeId : DataProviderTableCad
	{
		/// <summary>
		/// The ID of the attribute
		/// </summary>
		public readonly DefinitionFieldIntegerId AttributeId;
		/// <summary>
		/// Name of the attribute
		/// </summary>
		public readonly DefinitionFieldString Name;
		/// <summary>
		/// Description of the attribute
		/// </summary>
		public readonly DefinitionFieldString Description;
		/// <summary>
		/// The ID of the norm
		/// </summary>
		public readonly DefinitionFieldInteger NormId;
		/// <summary>
		/// The ID of the language
		/// </summary>
		public readonly DefinitionFieldInteger LanguageId;

		/// <summary>
		/// Instances a new DataProviderCadAttributeId
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		public DataProviderCadAttributeId(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "CALROREX_CAD_ATTRIBUTE_ID", "CadAttributeId")
		{
			this.AttributeId = new DefinitionFieldIntegerId(this, "ATTRIBUTE_ID");
			this.Name = new DefinitionFieldString(this, "NAME", 255);
			this.Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
			this.NormId = new DefinitionFieldInteger(this, "NORM_ID");
			this.LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
			// The key is the attribute id, norm id and language id together, so the same attribute
			// id may repeat across norms and languages.
			this.KeyFields(this.AttributeId);
			this.KeyFields(this.NormId); // multilanguage stuff
			this.KeyFields(this.LanguageId); // multilanguage stuff
		}

		/// <summary>
		/// Ensures that the last stored id is higher or equal to the given minimal id
		/// </summary>
		/// <param name="minimalId">The minimal id</param>
		public void EnsureCorrectLastId(int minimalId)
		{
			// The counter is keyed on this table's name, so the next id handed out stays above any
			// existing or imported id.
			this.DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, this.AttributeId.FieldName, minimalId);
		}
	}
}
