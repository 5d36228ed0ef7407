namespace arDotNet.Provider.Cad
{
	using System;
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;
	using DefinitionFieldIntegerId = DbInterfaceDotNet.Provider.DefinitionFieldIntegerId;
	using DefinitionFieldString = DbInterfaceDotNet.Provider.DefinitionFieldString;

	/// <summary>
	/// Attribute value table with one row per value id and language.
	/// </summary>
	public class DataProviderCadAttributeValue : DataProviderTableCad
	{
		/// <summary>
		/// Gets the ID of the attribute value
		/// </summary>
		public readonly DefinitionFieldIntegerId AttributeValueId;
		/// <summary>
		/// The ID of the attribute
		/// </summary>
		public readonly DefinitionFieldInteger AttributeId;
		/// <summary>
		/// The ID of the object kind
		/// </summary>
		public readonly DefinitionFieldInteger ObjectKindId;
		/// <summary>
		/// The Name of the Attribute
		/// </summary>
		public readonly DefinitionFieldString Name;
		/// <summary>
		/// Gets the description of this attribute value
		/// </summary>
		public readonly DefinitionFieldString Description;
		/// <summary>
		/// The ID of the language
		/// </summary>
		public readonly DefinitionFieldInteger LanguageId;

		/// <summary>
		/// Instances a new DataProviderCadAttributeValue
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		public DataProviderCadAttributeValue(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "CALROREX_CAD_ATTRIBUTE_VALUE", "CadAttributeValue")
		{
			// Only the value id is an id-type field; the attribute and object kind ids are plain
			// integers here.
			this.AttributeValueId = new DefinitionFieldIntegerId(this, "ATTRIBUTE_VALUE_ID");
			this.AttributeId = new DefinitionFieldInteger(this, "ATTRIBUTE_ID");
			this.ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
			// The name holds up to 60 characters and the description up to 80, narrower than the
			// 255 used by the other text tables.
			this.Name = new DefinitionFieldString(this, "NAME", 60);
			this.Description = new DefinitionFieldString(this, "DESCRIPTION", 80);
			this.LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
			// The key is the value id plus the language id, so translated rows share the value id.
			this.KeyFields(this.AttributeValueId);
			this.KeyFields(this.LanguageId); // multilanguage stuff
		}

		/// <summary>
		/// Ensures that the last stored id is higher or equal to the given attribute value id
		/// </summary>
		/// <param name="attributeValueId">The id of the attribute value to test</param>
		public void EnsureCorrectLastId(int attributeValueId)
		{
			// Call this after inserting rows with explicit ids, so later generated ids do not
			// collide with them.
			this.DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, this.AttributeValueId.FieldName, attributeValueId);
		}
	}
}
