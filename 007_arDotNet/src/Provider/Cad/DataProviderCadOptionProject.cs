using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 10.05.2025 16:38:53  
    /// </remarks> 
    public class DataProviderCadOptionProject : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// OptionId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId OptionId;
        /// <summary>
        /// ProjectId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger ProjectId;
        /// <summary>
        /// Value-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldDouble Value;
        /// <summary>
        /// Active-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldBoolean Active;
		#endregion

		#region Constructors
		/// <summary>
		/// Maps CALROREX_CAD_OPTION_PROJECT; the key is option plus project, so each project stores one
		/// value and active flag per option.
		/// </summary>
		public DataProviderCadOptionProject(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_OPTION_PROJECT", "CadOptionProject")
		{
			OptionId = new DefinitionFieldIntegerId(this, "OPTION_ID");
			ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
			Value = new DefinitionFieldDouble(this, "VALUE", 4);
			Active = new DefinitionFieldBoolean(this, "ACTIVE");
			KeyFields(OptionId);
			KeyFields(ProjectId);
		}
		#endregion
	}
}
