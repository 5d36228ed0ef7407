using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Table contains all sources from score structure and its attributes and priorities
    /// </summary>
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 17.09.2025 10:55:30  
    /// </remarks> 
    public class DataProviderMatProdMappingSource : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// SourceId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger SourceId;
        /// <summary>
        /// AttributeId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger AttributeId;
        /// <summary>
        /// AttributeValueId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger AttributeValueId;
        /// <summary>
        /// Priority-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger Priority;
		#endregion

		#region Constructors
		/// <summary>
		/// Maps ECAD_MAT_PROD_MAPPING_SOURCE; only SOURCE_ID is the key, so each source holds one
		/// attribute, attribute value and priority.
		/// </summary>
		public DataProviderMatProdMappingSource(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "ECAD_MAT_PROD_MAPPING_SOURCE", "MatProdMappingSource")
		{
			SourceId = new DefinitionFieldInteger(this, "SOURCE_ID");
			AttributeId = new DefinitionFieldInteger(this, "ATTRIBUTE_ID");
			AttributeValueId = new DefinitionFieldInteger(this, "ATTRIBUTE_VALUE_ID");
			Priority = new DefinitionFieldInteger(this, "PRIORITY");
			KeyFields(SourceId);
		}
		#endregion
	}
}
