using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 10.05.2025 16:38:54  
    /// </remarks> 
    public class DataProviderCadProjectAttribute : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// ProjectId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId ProjectId;
        /// <summary>
        /// AttributeId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId AttributeId;
        /// <summary>
        /// Value-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString Value;
        #endregion

        #region Constructors
        /// <summary>
        /// Maps CALROREX_CAD_PROJECT_ATTRIBUTE; one string value per project and attribute pair.
        /// </summary>
        public DataProviderCadProjectAttribute(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_PROJECT_ATTRIBUTE", "CadProjectAttribute")
        {
            ProjectId = new DefinitionFieldIntegerId(this, "PROJECT_ID");
            AttributeId = new DefinitionFieldIntegerId(this, "ATTRIBUTE_ID");
            // Attribute values are limited to 8191 characters by the column definition.
            Value = new DefinitionFieldString(this, "VALUE", 8191);
            KeyFields(ProjectId);
            KeyFields(AttributeId);
        }
        #endregion

		/// <summary>
        /// Purges table by given projectId
        /// </summary>
        /// <remarks>
        /// Eingabe:
        ///	  Transaction transaction                     :  transaction to be used for deleting project attributes
        ///	  Int32 projectId                             :  projectId of project to be purged
        /// </remarks>
        public void DeleteByProjectId(Transaction transaction, int projectId)
		{
            // Removes every attribute row of the project inside the caller's transaction, so it
            // commits or rolls back with the rest of the project purge; a project without rows
            // deletes nothing.
            Delete(transaction, DatabaseHelper.Condition(ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
		}
	}
}
