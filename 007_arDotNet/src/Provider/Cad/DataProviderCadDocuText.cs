namespace arDotNet.Provider.Cad
{
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;

	/// <summary>
	/// Holds the last documentation number used for each project, variant, storey and object kind.
	/// </summary>
	public class DataProviderCadDocuText : DataProviderTableCad
	{
		/// <summary>
		/// Gets the ProjectID identifying a result from ISOLATION
		/// </summary>
		public readonly DefinitionFieldInteger ProjectId;
		/// <summary>
		/// Gets the VariantID identifying a result from ISOLATION
		/// </summary>
		public readonly DefinitionFieldInteger VariantId;
		/// <summary>
		/// Gets the StoreyID identifying a result from ISOLATION
		/// </summary>
		public readonly DefinitionFieldInteger StoreyId;
		/// <summary>
		/// Gets the ID identifying the ObjectKind a DOCU text is valid for
		/// </summary>
		public readonly DefinitionFieldInteger ObjectKindId;
		/// <summary>
		/// The last DocuNumber used for this table depending on the other fields
		/// </summary>
		public readonly DefinitionFieldInteger LastDocuNr;

		/// <summary>
		/// Instances a new DataProviderCadDocuText
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		public DataProviderCadDocuText(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "CALROREX_CAD_DOCU_TEXT", "CadDocuText")
		{
			this.ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
			this.VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
			this.StoreyId = new DefinitionFieldInteger(this, "STOREY_ID");
			this.ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
			// This is the only field outside the key; it is the counter stored for the key
			// combination.
			this.LastDocuNr = new DefinitionFieldInteger(this, "LAST_DOCU_NR");
			// All four ids together form the key, so each combination keeps its own counter.
			// Example: project 5, variant 1, storey 2 and object kind 7 have one number, separate
			// from storey 3.
			this.KeyFields(this.ProjectId);
			this.KeyFields(this.VariantId);
			this.KeyFields(this.StoreyId);
			this.KeyFields(this.ObjectKindId);
		}
	}
}
