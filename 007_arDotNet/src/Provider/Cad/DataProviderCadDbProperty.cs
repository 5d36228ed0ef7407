namespace arDotNet.Provider.Cad
{
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DefinitionFieldDouble = DbInterfaceDotNet.Provider.DefinitionFieldDouble;
	using DefinitionFieldIntegerId = DbInterfaceDotNet.Provider.DefinitionFieldIntegerId;
	using DefinitionFieldString = DbInterfaceDotNet.Provider.DefinitionFieldString;

	/// <summary>
	/// Table of named numeric properties, keyed by a single id.
	/// </summary>
	public class DataProviderCadDbProperty : DataProviderTableCad
	{
		/// <summary>
		/// Gets the Property ID
		/// </summary>
		public readonly DefinitionFieldIntegerId Id;
		/// <summary>
		/// The Name of the Property
		/// </summary>
		public readonly DefinitionFieldString Name;
		/// <summary>
		/// Gets the Value
		/// </summary>
		public readonly DefinitionFieldDouble Value;

		/// <summary>
		/// Instances a new DataProviderCadDbProperty
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		public DataProviderCadDbProperty(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "CALROREX_CAD_DB_PROPERTY", "CadDbProperty")
		{
			this.Id = new DefinitionFieldIntegerId(this, "ID");
			this.Name = new DefinitionFieldString(this, "NAME", 255);
			// The value is stored as a double; the 4 passed here is the field's size or precision
			// argument.
			this.Value = new DefinitionFieldDouble(this, "VALUE", 4);
			this.KeyFields(this.Id);
		}
	}
}
