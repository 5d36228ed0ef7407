using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Table contains all Ebkp norms
    /// </summary>
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 17.07.2024 13:14:58  
    /// </remarks> 
    public class DataProviderEbkpNorm : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// NormId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId NormId;
        /// <summary>
        /// Name-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString Name;
        /// <summary>
        /// Description-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldString Description;
        #endregion

        #region Constructors
        /// <summary>
        /// Maps CALROREX_EBKP_NORM, keyed on NORM_ID; name and description are each limited to 255
        /// characters.
        /// </summary>
        public DataProviderEbkpNorm(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_EBKP_NORM", "EbkpNorm")
        {
            NormId = new DefinitionFieldIntegerId(this, "NORM_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
            KeyFields(NormId);
        }
        #endregion

        /// <summary>
        /// Ensures that the last id is at least equal to the given minimal value.
        /// </summary>
        /// <remarks>
        /// Eingabe:
        ///	  Int32 minimalId                             :  lowest id to be used for next added Ebkp-Norm
        /// </remarks>
        public void EnsureCorrectLastId(int minimalId)
        {
            // Delegates to the last-id provider for this table's NORM_ID column, so newly added
            // norms get an id no lower than minimalId, for example after importing norms with
            // fixed ids.
            DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, NormId.FieldName, minimalId);
        }
    }
}
