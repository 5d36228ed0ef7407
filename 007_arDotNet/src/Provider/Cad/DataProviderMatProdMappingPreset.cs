using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Contains information for linkage between mp-preset and mp-value
    /// </summary>
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 17.09.2025 10:55:30  
    /// </remarks> 
    public class DataProviderMatProdMappingPreset : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// PresetId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString PresetId;
        /// <summary>
        /// Protected-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldBoolean Protected;
        /// <summary>
        /// Name-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString Name;
		#endregion

		#region Constructors
		/// <summary>
		/// Maps ECAD_MAT_PROD_MAPPING_PRESET; presets use a string id of up to 60 characters as the
		/// only key.
		/// </summary>
		public DataProviderMatProdMappingPreset(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "ECAD_MAT_PROD_MAPPING_PRESET", "DataProviderMatProdMappingPreset")
		{
			PresetId = new DefinitionFieldString(this, "PRESET_ID", 60);
			// Stores a protected flag per preset next to its name.
			Protected = new DefinitionFieldBoolean(this, "PROTECTED");
			Name = new DefinitionFieldString(this, "NAME", 255);
			KeyFields(PresetId);
		}
		#endregion
	}
}
