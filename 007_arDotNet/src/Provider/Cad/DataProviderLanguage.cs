/*
 * Defines the CALROREX_LANGUAGE table, keyed by LanguageId, with Name, Description and ParentId
 * columns.
 */
namespace arDotNet.Provider.Cad {
  using DbInterfaceDotNet;
  using DbInterfaceDotNet.Layer;
  using DbInterfaceDotNet.Provider;

  public class DataProviderLanguage : DataProviderTableCad {

    public readonly DefinitionFieldIntegerId LanguageId;
    public readonly DefinitionFieldString Name;
    public readonly DefinitionFieldString Description;
    public readonly DefinitionFieldInteger ParentId;

    public DataProviderLanguage(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_LANGUAGE", "Language") {
      LanguageId = new DefinitionFieldIntegerId(this, "LANGUAGE_ID");
      Name = new DefinitionFieldString(this, "NAME", 255);
      Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
      ParentId = new DefinitionFieldInteger(this, "PARENT_ID");

      // LanguageId is the only key; the other three columns are plain data.
      KeyFields(LanguageId);
    }

  }

}
