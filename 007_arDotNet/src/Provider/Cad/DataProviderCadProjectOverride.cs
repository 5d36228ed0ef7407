using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 10.05.2025 16:38:53  
    /// </remarks> 
    public class DataProviderCadProjectOverride : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// ProjectId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId ProjectId;
        /// <summary>
        /// Data-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldBinaryStream Data;
        #endregion

        #region Constructors
        /// <summary>
        /// Maps CALROREX_CAD_PROJECT_OVERRIDE; keyed on PROJECT_ID alone, so each project holds at most
        /// one binary DATA blob.
        /// </summary>
        public DataProviderCadProjectOverride(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_PROJECT_OVERRIDE", "CadProjectOverride")
        {
            ProjectId = new DefinitionFieldIntegerId(this, "PROJECT_ID");
            Data = new DefinitionFieldBinaryStream(this, "DATA");
            KeyFields(ProjectId);
        }
        #endregion

		/// <summary>
        /// Purges table by given projectId
        /// </summary>
        /// <remarks>
        /// Eingabe:
        ///	  Transaction transaction                     :  transaction to be used for deleting project
        ///	  Int32 projectId                             :  projectId of project to be purged
        /// </remarks>
        public void DeleteByProjectId(Transaction transaction, int projectId)
		{
            // Deletes the project's override row within the given transaction; no row present
            // means nothing is removed and no error arises.
            Delete(transaction, DatabaseHelper.Condition(ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
		}
	}
}
