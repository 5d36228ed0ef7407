using System;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Table to rank different context-types
    /// </summary>
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 17.09.2025 10:55:31  
    /// </remarks> 
    public class DataProviderMatProdMappingRank : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// PresetId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString PresetId;
        /// <summary>
        /// Guid-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString Guid;
        /// <summary>
        /// ProjectId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger ProjectId;
        /// <summary>
        /// TimeStamp-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldLong TimeStamp;
        /// <summary>
        /// LanguageId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger LanguageId;
        /// <summary>
        /// Context-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString Context;
        /// <summary>
        /// SourceId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger SourceId;
        /// <summary>
        /// TypeId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger TypeId;
        /// <summary>
        /// Value-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldDouble Value;
        /// <summary>
        /// LanguageState-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger LanguageState;
		#endregion

		#region Constructors
		/// <summary>
		/// Maps ECAD_MAT_PROD_MAPPING_RANK; it repeats the mapping key columns and adds PRESET_ID,
		/// so one mapping may have a separate rank in each preset.
		/// </summary>
		public DataProviderMatProdMappingRank(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "ECAD_MAT_PROD_MAPPING_RANK", "MatProdMappingRank")
		{
			PresetId = new DefinitionFieldString(this, "PRESET_ID", 60);
			Guid = new DefinitionFieldString(this, "GUID", 60);
			ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
			TimeStamp = new DefinitionFieldLong(this, "TIME_STAMP");
			LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
			Context = new DefinitionFieldString(this, "CONTEXT", 60);
			SourceId = new DefinitionFieldInteger(this, "SOURCE_ID");
			TypeId = new DefinitionFieldInteger(this, "TYPE_ID");
			// The double value is declared with -1 as its precision argument, unlike the 4 used by
			// other tables.
			Value = new DefinitionFieldDouble(this, "VALUE", -1);
			LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");
			// The key has seven columns; TIME_STAMP, VALUE and LANGUAGE_STATE are excluded and can
			// change without creating a new row.
			KeyFields(PresetId);
			KeyFields(Guid);
			KeyFields(ProjectId);
			KeyFields(LanguageId);
			KeyFields(Context);
			KeyFields(SourceId);
			KeyFields(TypeId);
		}
		#endregion
	}
}
