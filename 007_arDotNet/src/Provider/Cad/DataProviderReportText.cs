/*
 * Describes CALROREX_REPORT_TEXT, where a text VALUE of up to 4095 characters is stored under a
 * name, a norm id and a language id.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataProviderReportText : DataProviderTableCad
    {
        public readonly DefinitionFieldString Name;
        public readonly DefinitionFieldInteger NormId;
        public readonly DefinitionFieldInteger LanguageId;
        public readonly DefinitionFieldString Value;

        public DataProviderReportText(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "CALROREX_REPORT_TEXT", "ReportText")
        {
            Name = new DefinitionFieldString(this, "NAME", 255);
            NormId = new DefinitionFieldInteger(this, "NORM_ID");
            LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
            Value = new DefinitionFieldString(this, "VALUE", 4095);
            
            // All three lookup columns go to KeyFields, one per call and in this order, and VALUE
            // alone is left out.
            KeyFields(new[] { Name });
            KeyFields(new[] { NormId });
            KeyFields(new[] { LanguageId });
        }
    }
}
