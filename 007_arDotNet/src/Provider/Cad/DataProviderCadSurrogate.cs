/*
 * Maps the CALROREX_CAD_SURROGATE table to typed field definitions keyed by project id and object
 * name, and removes all rows of one project variant in a single call.
 */
namespace arDotNet.Provider.Cad {
  using DbInterfaceDotNet;
  using DbInterfaceDotNet.Layer;
  using DbInterfaceDotNet.Provider;

  public class DataProviderCadSurrogate : DataProviderTableCad {

    public readonly DefinitionFieldInteger ProjectId;
    public readonly DefinitionFieldInteger VariantId;
    public readonly DefinitionFieldString ObjectName;
    public readonly DefinitionFieldInteger SurrogateId;

    public DataProviderCadSurrogate(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_SURROGATE", "CadSurrogate") {
      ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
      VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
      ObjectName = new DefinitionFieldString(this, "OBJECT_NAME", 255);
      SurrogateId = new DefinitionFieldInteger(this, "SURROGATE_ID");

      // ProjectId plus ObjectName form the key; VariantId and SurrogateId are plain columns, so
      // the variant is not part of the key.
      KeyFields(ProjectId);
      KeyFields(ObjectName);
    }

    public void DeleteSurrogateIds(Transaction transaction, int projectId, int variantId) {
      string condition;
      // Both equality conditions are joined with AND, so only rows matching project and variant
      // together go: for project 4 and variant 2, rows of project 4 with variant 3 stay.
      condition = $"{DatabaseHelper.Condition(ProjectId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, projectId)} AND {DatabaseHelper.Condition(VariantId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, variantId)}";
      Delete(transaction, condition);
    }
  }

}
