using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Contains information about available layer and projects which contain the layers in presets.
    /// </summary>
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 17.09.2025 10:55:30  
    /// </remarks> 
    public class DataProviderMatProdMappingProjectPreset : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// ProjectId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger ProjectId;
        /// <summary>
        /// PresetId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString PresetId;
		#endregion

		#region Constructors
		/// <summary>
		/// Maps ECAD_MAT_PROD_MAPPING_PROJECT_PRESET; keyed on project only, so each project points
		/// to at most one mapping preset.
		/// </summary>
		public DataProviderMatProdMappingProjectPreset(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "ECAD_MAT_PROD_MAPPING_PROJECT_PRESET", "DataProviderMatProdMappingProjectPreset")
		{
			ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
			PresetId = new DefinitionFieldString(this, "PRESET_ID", 60);
			KeyFields(ProjectId);
		}
		#endregion
	}
}
