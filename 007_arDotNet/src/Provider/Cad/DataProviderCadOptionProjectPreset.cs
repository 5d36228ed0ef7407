using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 10.05.2025 16:38:54  
    /// </remarks> 
    public class DataProviderCadOptionProjectPreset : DataProviderTableCad
    {
        #region Fields

		/// <summary>
        /// ProjectId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId ProjectId;
		/// <summary>
        /// PresetId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger PresetId;
		#endregion

		#region Constructors
		/// <summary>
		/// Maps CALROREX_CAD_OPTION_PROJECT_PRESET; only PROJECT_ID is the key, so a project references
		/// one preset at most.
		/// </summary>
		public DataProviderCadOptionProjectPreset(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_OPTION_PROJECT_PRESET", "CadOptionProjectPreset")
		{
			ProjectId = new DefinitionFieldIntegerId(this, "PROJECT_ID");
			PresetId = new DefinitionFieldInteger(this, "PRESET_ID");
			KeyFields(ProjectId);
		}
		#endregion
	}
}
