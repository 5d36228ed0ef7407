/*
 * Defines a table whose key combines the three integer columns ObjectValueId, CraftId and Id. Each
 * key stores a CadId string of up to 255 characters, and CadId is not part of the key. Id here is
 * a plain DefinitionFieldInteger, not a DefinitionFieldIntegerId.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
  public class DataProviderCadObjectFormulaGroundObject : DataProviderCadObjectData
  {
    public readonly DefinitionFieldInteger     ObjectValueId;
    public readonly DefinitionFieldInteger     CraftId;
    public readonly DefinitionFieldInteger     Id;
    public readonly DefinitionFieldString      CadId;

    public DataProviderCadObjectFormulaGroundObject(DatabaseManager inDatabaseManager) :
      base(inDatabaseManager, "CALROREX_CAD_OBJECT_FORMULA_GROUND_OBJECT", "CadObjectFormulaGroundObject")
    {
      ObjectValueId = new DefinitionFieldInteger(this, "OBJECT_VALUE_ID");
      CraftId       = new DefinitionFieldInteger(this, "CRAFT_ID");
      Id            = new DefinitionFieldInteger(this, "ID");
      CadId         = new DefinitionFieldString(this, "CAD_ID", 255);

      KeyFields(ObjectValueId);
      KeyFields(CraftId);
      KeyFields(Id);
    }
  }
}
