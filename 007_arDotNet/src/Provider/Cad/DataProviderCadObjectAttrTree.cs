/*
 * Defines the attribute tree table, where each row has an integer Id as its only key and points to
 * its parent row through ParentId. Type, sub type, unit, name and value columns hold the attribute
 * itself, and DeleteByIdList removes a set of rows in one Delete call.
 */
using System;
using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
  // Gibt die Baumstruktur des Objektes an. Dabei wird die id der Kindelemente angegegeben.
  public class DataProviderCadObjectAttrTree : DataProviderCadObjectData
  {
    public readonly DefinitionFieldIntegerId   Id;
    public readonly DefinitionFieldString      Type;
    public readonly DefinitionFieldInteger     SubType;
    public readonly DefinitionFieldString      Unit;
    public readonly DefinitionFieldInteger     ParentId;
    public readonly DefinitionFieldString      Name;
    public readonly DefinitionFieldString      Value;

    public DataProviderCadObjectAttrTree(DatabaseManager inDatabaseManager) :
      base(inDatabaseManager, "CALROREX_CAD_OBJECT_ATTR_TREE", "CadObjectAttrTree")
    {
      Id      = new DefinitionFieldIntegerId(this, "ID");
      Type    = new DefinitionFieldString(this, "TYPE", 255);
      SubType = new DefinitionFieldInteger(this, "SUB_TYPE");
      Unit    = new DefinitionFieldString(this, "UNIT", 255);
      ParentId     = new DefinitionFieldInteger(this, "PARENT_ID");
      Name    = new DefinitionFieldString(this, "NAME", 255);
      // Value allows up to 8191 characters, while the other string columns are limited to 255.
      Value   = new DefinitionFieldString(this, "VALUE", 8191);

      KeyFields(Id);
    }

    public void DeleteByIdList(Transaction transaction, List<int> idList)
    {
      // An empty list sends no delete at all. Otherwise the ids go into a single IN condition on
      // the Id column, so every listed row is removed within the given transaction.
      if (idList.Count > 0)
      {
        StringBuilder condition = new StringBuilder();
        condition.AppendFormat("({0} IN ({1}", Id.FullName, idList[0]);
        for (int i = 0; i < idList.Count; ++i)
          condition.AppendFormat(", {0}", idList[i]);
        condition.Append("))");

        Delete(transaction, condition.ToString());
      }
    }
  }
}
