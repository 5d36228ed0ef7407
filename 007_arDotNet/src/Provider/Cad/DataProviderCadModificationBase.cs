using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>This class provides access to the table CALROREX_CAD_MODIFICATION of the cad database.</summary>
	/// <remarks>
	///<para>
	///This data provider table stores all informations about CAD modifications (CADMOD).
	///</para>
	///</remarks>
	public class DataProviderCadModificationBase : DataProviderTableCad
	{
		public readonly DefinitionFieldInteger ProjectId;
		public readonly DefinitionFieldInteger VariantId;
		public readonly DefinitionFieldIntegerId Id;
		public readonly DefinitionFieldString CadId;
		public readonly DefinitionFieldInteger ModType;

		/// <summary>This constructor can be called only by the <see cref="DbInterfaceDotNet.DatabaseManager"/>-object.</summary>
		/// <param name="inDatabaseManager">The <see cref="DatabaseManager"/> object of the calling database manager.</param>
		public DataProviderCadModificationBase(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_MODIFICATION", "CadModification")
		{
			// The row key is project, variant and id together, so the same id may repeat across
			// projects or variants.
			ProjectId = new(this, "PROJECT_ID");
			VariantId = new(this, "VARIANT_ID");
			Id = new(this, "ID");
			CadId = new(this, "CAD_ID", 255);
			ModType = new(this, "MOD_TYPE");
			KeyFields(ProjectId);
			KeyFields(VariantId);
			KeyFields(Id);
		}

        /// <summary>
        /// Removes every modification of one variant of a project in the given transaction; if no
        /// row matches, nothing is deleted.
        /// </summary>
        public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
        {
            Delete(transaction, DatabaseHelper.Condition(ProjectId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, projectId) + " AND " + DatabaseHelper.Condition(VariantId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, variantId));
        }

		/// <summary>
		/// Passes the id column and the given id to the last-id table so that later id assignment
		/// for this table takes the given id into account.
		/// </summary>
		public void EnsureCorrectLastId(int id)
		{
			DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, Id.FieldName, id);
		}
	}
}
