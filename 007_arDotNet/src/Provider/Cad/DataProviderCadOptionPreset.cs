using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 10.05.2025 16:38:54  
    /// </remarks> 
    public class DataProviderCadOptionPreset : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// PresetId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId PresetId;
        /// <summary>
        /// Name-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString Name;
        #endregion

        #region Constructors
        /// <summary>
        /// Maps CALROREX_CAD_OPTION_PRESET, keyed on PRESET_ID alone, so each preset id holds exactly
        /// one name.
        /// </summary>
        public DataProviderCadOptionPreset(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_OPTION_PRESET", "CadOptionPreset")
        {
            PresetId = new DefinitionFieldIntegerId(this, "PRESET_ID");
            // Names longer than 255 characters do not fit the column.
            Name = new DefinitionFieldString(this, "NAME", 255);
            KeyFields(PresetId);
        }
        #endregion
	}
}
