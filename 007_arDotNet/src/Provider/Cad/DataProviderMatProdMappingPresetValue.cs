using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Contains values of different presets as extension of layer definitions
    /// </summary>
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 17.09.2025 10:55:30  
    /// </remarks> 
    public class DataProviderMatProdMappingPresetValue : DataProviderMatProdMapping
    {
        #region Fields

        /// <summary>
        /// PresetId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString PresetId;
		#endregion

		#region Constructors
		/// <summary>
		/// Reuses every column and key of the mapping table under
		/// ECAD_MAT_PROD_MAPPING_PRESET_VALUE and adds the preset id.
		/// </summary>
		public DataProviderMatProdMappingPresetValue(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "ECAD_MAT_PROD_MAPPING_PRESET_VALUE", "MatProdMappingPresetValue")
		{
			PresetId = new DefinitionFieldString(this, "PRESET_ID", 60);
			// Runs after the base constructor, so PRESET_ID becomes the last of seven key columns
			// and mapping rows are separated per preset.
			KeyFields(PresetId);
		}
		#endregion
	}
}
