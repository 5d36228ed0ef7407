/*
 * Describes the table that relates CAD object kinds. Each row links an object kind id to a parent
 * object kind id and carries an integer relation kind. The constructor binds the three columns to
 * the table and makes the object kind id alone the key.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
  public class DataProviderCadObjectKindRelation : DataProviderTableCad
  {
    public readonly DefinitionFieldIntegerId ObjectKindId;
    public readonly DefinitionFieldIntegerId ParentObjectKindId;
    public readonly DefinitionFieldInteger RelationKind;

    public DataProviderCadObjectKindRelation(DbInterfaceDotNet.DatabaseManager inDatabaseManager)
    : base(inDatabaseManager, "CALROREX_CAD_OBJECT_KIND_RELATION", "CadObjectKindRelation")
    {
      ObjectKindId = new DefinitionFieldIntegerId(this, "OBJECT_KIND_ID");
      ParentObjectKindId = new DefinitionFieldIntegerId(this, "PARENT_OBJECT_KIND_ID");
      RelationKind = new DefinitionFieldInteger(this, "RELATION_TYPE");

      // Only ObjectKindId is the key, so at most one parent relation per object kind can be
      // addressed by key.
      KeyFields(new DefinitionFieldBase[] { ObjectKindId });
    }

    /// <summary>
    /// Delegates to the shared last-id provider, passing this table and the key column so that
    /// provider can check its stored last id against the given object kind id.
    /// </summary>
    public void EnsureCorrectLastId(int objectKindId)
    {
      DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, ObjectKindId.FieldName, objectKindId);
    }
  }
}
