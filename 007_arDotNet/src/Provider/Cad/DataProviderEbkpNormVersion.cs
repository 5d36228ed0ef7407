using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Table contains assignments of versions to Ebkp-Norm
    /// </summary>
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 17.07.2024 13:14:58  
    /// </remarks> 
    public class DataProviderEbkpNormVersion : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// NormId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId NormId;
        /// <summary>
        /// VersionMin-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId VersionMin;
		#endregion

		#region Constructors
		/// <summary>
		/// Maps CALROREX_EBKP_NORM_VERSION; each row gives a norm together with a minimal version, keyed
		/// on both.
		/// </summary>
		public DataProviderEbkpNormVersion(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_EBKP_NORM_VERSION", "EbkpNormVersion")
		{
			NormId = new DefinitionFieldIntegerId(this, "NORM_ID");
			VersionMin = new DefinitionFieldIntegerId(this, "VERSION_MIN");
			KeyFields(NormId);
			KeyFields(VersionMin);
		}
		#endregion

		/// <summary>
        /// Gets Ebkp-Norm Id by given version.
        /// </summary>
        /// <remarks>
        /// Eingabe:
        ///	  Int32 version                               :  normVersion to be got normId for
        /// </remarks>
        public int GetEbkpNormId(int version)
		{
            // Argument 2 is the version number and argument 3 is the VERSION_MIN column name, so
            // the order of the format arguments decides the shape of the query.
            string select = string.Format("SELECT {0} FROM {1} WHERE {2} >= {3} ORDER BY {3} DESC", NormId.FieldName, TableName, version, VersionMin.FieldName);
            DatabaseQuery query = DatabaseManager.DatabaseConnection.OpenQuery(select);
            // Only the first row of the result is read; any further rows are ignored.
            if (query.Read())
            {
                int normId = query.FieldAsInteger(NormId.FieldName, out bool isNull);
                if (!isNull)
                {
                    return normId;
                }
            }
            // Zero is returned when no row matches or NORM_ID is null, so callers have to treat 0
            // as "no norm found".
            return 0;
		}
	}
}
