/*
 * Defines the camera table with project, variant, name, binary data and size columns. ProjectId,
 * VariantId and Name together form the key, each registered with its own KeyFields call, and
 * DeleteByProjectIdVariantId removes rows by project and variant.
 */
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet;

namespace arDotNet.Provider.Cad
{
  public class DataProviderCadCamera : DataProviderTableCad
  {
    public readonly DefinitionFieldInteger      ProjectId;
    public readonly DefinitionFieldInteger      VariantId;
    public readonly DefinitionFieldString       Name;
    public readonly DefinitionFieldBinaryStream Data;
    public readonly DefinitionFieldInteger      Size;

    public DataProviderCadCamera(DatabaseManager inDatabaseManager) :
      base(inDatabaseManager, "CALROREX_CAD_CAMERA", "CadCamera")
    {
      ProjectId   = new DefinitionFieldInteger(this, "PROJECT_ID");
      VariantId   = new DefinitionFieldInteger(this, "VARIANT_ID");
      Name        = new DefinitionFieldString(this, "NAME", 255);
      Data        = new DefinitionFieldBinaryStream(this, "DATA");
      Size        = new DefinitionFieldInteger(this, "SIZE");

      KeyFields(ProjectId);
      KeyFields(VariantId);
      KeyFields(Name);
    }

    /// <summary>
    /// The condition joins two equality tests with AND and leaves Name out. For projectId 5 and
    /// variantId 2, every camera row with those values is deleted within the given transaction,
    /// whatever its name.
    /// </summary>
    public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
    {
      Delete(transaction, DatabaseHelper.Condition(ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                          DatabaseHelper.Condition(VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
    }
  }
}
