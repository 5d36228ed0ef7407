/*
 * Defines the CALROREX_CAD_VARIANT table: each variant row has a VariantId key and stores its
 * project, a name of up to 4095 characters, CalcVersion, BaudProject and BaudVariant.
 */
namespace arDotNet.Provider.Cad {
  using DbInterfaceDotNet;
  using DbInterfaceDotNet.Provider;
  using System.Data.SqlTypes;

  public class DataProviderCadVariant : DataProviderTableCad {

    public readonly DefinitionFieldIntegerId VariantId;
    public readonly DefinitionFieldInteger ProjectId;
    public readonly DefinitionFieldString Name;
    public readonly DefinitionFieldInteger CalcVersion;
    public readonly DefinitionFieldString BaudProject;
    public readonly DefinitionFieldInteger BaudVariant;

    public DataProviderCadVariant(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_VARIANT", "CadVariant") {
      VariantId = new DefinitionFieldIntegerId(this, "VARIANT_ID");
      ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
      Name = new DefinitionFieldString(this, "NAME", 4095);
      CalcVersion = new DefinitionFieldInteger(this, "CALC_VERSION");
      BaudProject = new DefinitionFieldString(this, "BAUD_PROJECT", 255);
      BaudVariant = new DefinitionFieldInteger(this, "BAUD_VARIANT");

      // VariantId is the only key field; ProjectId links the row to its project without being part
      // of the key.
      KeyFields(VariantId);
    }

  }

}
