using System;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;
using System.Windows.Forms;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Table to store all correspondances between static data and additional score-sctructure
    /// </summary>
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 17.09.2025 10:55:31  
    /// </remarks> 
    public class DataProviderMatProdMapping : DataProviderTableCad
    {
        #region Fields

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
        public readonly DefinitionFieldString Value;
        /// <summary>
        /// Constraints-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString Constraints;
        /// <summary>
        /// Mode-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger Mode;
        /// <summary>
        /// AddInfo-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString AddInfo;
        /// <summary>
        /// Username-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString Username;
        /// <summary>
        /// ModifyDateTime-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldDateTime ModifyDateTime;
        /// <summary>
        /// LanguageState-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger LanguageState;
        #endregion

        #region Constructors
        /// <summary>
        /// The public constructor binds the default table ECAD_MAT_PROD_MAPPING; derived tables use
        /// the protected constructor to reuse the same column set under another table name.
        /// </summary>
        public DataProviderMatProdMapping(DatabaseManager inDatabaseManager) : this(inDatabaseManager, "ECAD_MAT_PROD_MAPPING", "MatProdMapping")
        {}

		/// <summary>
		/// All columns and key fields are declared here, so a subclass inherits them and only adds
		/// its own.
		/// </summary>
		protected DataProviderMatProdMapping(DatabaseManager databaseManager, string tableName, string displayName) : base(databaseManager, tableName, displayName)
		{
			Guid = new DefinitionFieldString(this, "GUID", 60);
			ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
			TimeStamp = new DefinitionFieldLong(this, "TIME_STAMP");
			LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
			Context = new DefinitionFieldString(this, "CONTEXT", 60);
			SourceId = new DefinitionFieldInteger(this, "SOURCE_ID");
			TypeId = new DefinitionFieldInteger(this, "TYPE_ID");
			// Value holds up to 8191 characters and Constraints up to 4095; longer text does not
			// fit the columns.
			Value = new DefinitionFieldString(this, "VALUE", 8191);
			Constraints = new DefinitionFieldString(this, "CONSTRAINTS", 4095);
			Mode = new DefinitionFieldInteger(this, "MODE");
			AddInfo = new DefinitionFieldString(this, "ADD_INFO", 255);
			Username = new DefinitionFieldString(this, "USERNAME", 255);
			// Username and ModifyDateTime are plain columns, not key fields, so they never take
			// part in identifying a row.
			ModifyDateTime = new DefinitionFieldDateTime(this, "MODIFY_DATETIME");
			LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");
			// A row is identified by GUID, project, language, context, source and type together;
			// TIME_STAMP, MODE and LANGUAGE_STATE are data only, so changing them updates a row
			// instead of adding one.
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
