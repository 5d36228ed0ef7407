/*
 * Describes the CALROREX_NORM table: an id column, name and description strings capped at 255, and
 * a language id, with NORM_ID and LANGUAGE_ID passed in turn to KeyFields. EnsureCorrectLastId
 * forwards the id column's name to the shared last-id provider.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataProviderNorm : DataProviderTableCad
    {
        public readonly DefinitionFieldIntegerId NormId;
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldString Description;
        public readonly DefinitionFieldInteger LanguageId;

        public DataProviderNorm(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "CALROREX_NORM", "Norm")
        {
            NormId = new DefinitionFieldIntegerId(this, "NORM_ID");
            Name = new DefinitionFieldString(this, "NAME", 255);
            Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
            
            KeyFields(new[] { NormId });
            KeyFields(new[] { LanguageId });
        }

        /// <summary>
        /// Hands this provider, the NORM_ID column name and minimalId unchanged to the last-id
        /// provider reached through DatabaseManagerCad.
        /// </summary>
        public void EnsureCorrectLastId(int minimalId)
        {
            DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, NormId.FieldName, minimalId);
        }
    }
}
