/*
 * Describes the CALROREX_CAD_VALUE_KIND table, whose rows are keyed by value kind, norm and
 * language together, and lets callers pass an id on to the shared last-id bookkeeping of the CAD
 * database manager.
 */
namespace arDotNet.Provider.Cad {
  using DbInterfaceDotNet;
  using DbInterfaceDotNet.Provider;

  public class DataProviderCadValueKind : DataProviderTableCad {

    public readonly DefinitionFieldIntegerId ValueKindId;
    public readonly DefinitionFieldString Name;
    public readonly DefinitionFieldString Description;
    public readonly DefinitionFieldInteger NormId;
    public readonly DefinitionFieldInteger LanguageId;

    public DataProviderCadValueKind(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_VALUE_KIND", "CadValueKind") {
      ValueKindId = new DefinitionFieldIntegerId(this, "VALUE_KIND_ID");
      Name = new DefinitionFieldString(this, "NAME", 255);
      Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
      NormId = new DefinitionFieldInteger(this, "NORM_ID");
      LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");

      // The three KeyFields calls make the key composite, so one ValueKindId can appear with
      // several NormId and LanguageId pairs.
      KeyFields(ValueKindId);
      KeyFields(NormId);
      KeyFields(LanguageId);
    }

    public void EnsureCorrectLastId(int valueKindId) {
      // Passes this provider, the bare column name and the given id to the DataProviderCadLastId
      // held by the CAD manager.
      DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, ValueKindId.FieldName, valueKindId);
    }

  }

}
