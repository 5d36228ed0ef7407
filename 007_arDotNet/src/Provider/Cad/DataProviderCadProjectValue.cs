using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 10.05.2025 16:38:53  
    /// </remarks> 
    public class DataProviderCadProjectValue : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// ProjectId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId ProjectId;
        /// <summary>
        /// ValueKindId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId ValueKindId;
        /// <summary>
        /// Value-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldDouble Value;
		#endregion

		#region Constructors
		/// <summary>
		/// Maps CALROREX_CAD_PROJECT_VALUE; one numeric value per project and value kind, keyed on both
		/// columns.
		/// </summary>
		public DataProviderCadProjectValue(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_PROJECT_VALUE", "CadProjectValue")
		{
			ProjectId = new DefinitionFieldIntegerId(this, "PROJECT_ID");
			ValueKindId = new DefinitionFieldIntegerId(this, "VALUE_KIND_ID");
			Value = new DefinitionFieldDouble(this, "VALUE", 4);
			KeyFields(ProjectId);
			KeyFields(ValueKindId);
		}
		#endregion

		/// <summary>
        /// Purges table by given projectId
        /// </summary>
        /// <remarks>
        /// Eingabe:
        ///	  Transaction transaction                     :  transaction to be used for deleting project values
        ///	  Int32 projectId                             :  projectId of project to be purged
        /// </remarks>
        public void DeleteByProjectId(Transaction transaction, int projectId)
		{
            // Purges all value rows of the project inside the caller's transaction, so a rollback
            // restores them together with the other project tables.
            Delete(transaction, DatabaseHelper.Condition(ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
		}
	}
}
