/*
 * Reads and maintains the CALROREX_OBJECT_ATTR_SEL table, which pairs object kinds with attribute
 * ids. One query finds the object kinds for given attributes in this table alone. Two others join
 * CAD objects with their attributes: one finds pairs used on objects that have no selection row,
 * and one lists every pair on objects of given storeys. DeleteRange only queues a bounded DELETE
 * on a transaction and does not run it.
 */
namespace arDotNet.Provider.Cad {
  using DbInterfaceDotNet;
  using DbInterfaceDotNet.Layer;
  using DbInterfaceDotNet.Provider;
  using System;
  using System.Collections.Generic;
  using System.Text;

  public class DataProviderObjectAttrSel : DataProviderTableCad {

    public readonly DefinitionFieldIntegerId ObjectKindId;
    public readonly DefinitionFieldIntegerId AttributeId;

    public DataProviderObjectAttrSel(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_OBJECT_ATTR_SEL", "ObjectAttrSel") {
      ObjectKindId = new DefinitionFieldIntegerId(this, "OBJECT_KIND_ID");
      AttributeId = new DefinitionFieldIntegerId(this, "ATTRIBUTE_ID");

      // Both columns together form the key of a pairing row.
      KeyFields(ObjectKindId);
      KeyFields(AttributeId);
    }

    public void GetObjectKindIdList(List<int> attributeIdList, ref List<int> objectKindIdList) {
      // With an empty attribute list no query runs and objectKindIdList is left as it was.
      if (attributeIdList.Count > 0) {
        bool isNull;
        int objectKindId;
        DatabaseQuery databaseQuery;
        StringBuilder commandText = new StringBuilder();

        // The first id opens the IN list and the loop prefixes each further id with a comma, so
        // [3, 7, 9] gives IN (3, 7, 9), with the ids written as numbers into the text.
        commandText.AppendFormat("SELECT DISTINCT {0} FROM {1} WHERE {2} IN ({3}", ObjectKindId.FullName, TableName, AttributeId.FullName, attributeIdList[0]);
        for (int index = 1; index < attributeIdList.Count; index++) {
          commandText.AppendFormat(", {0}", attributeIdList[index]);
        }
        commandText.Append(")");

        databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(commandText.ToString());
        while (databaseQuery.Read()) {
          objectKindId = databaseQuery.FieldAsInteger(ObjectKindId.FieldName, out isNull);
          if (!isNull) {
            // Ids are distinct within one query but are appended to the caller's list without
            // clearing it, so repeated calls can add the same id twice.
            objectKindIdList.Add(objectKindId);
          }
        }
      }
    }

    /// <summary>
    /// Returns the number of missing pairs, equal to the length of both out lists; the lists run in
    /// parallel, so index i of each forms one pair, ordered by object kind and then attribute.
    /// </summary>
    public int GetMissingObjectRelations(out List<int> objectKindIdList, out List<int> attributeIdList) {
      bool isNull = false;
      int attributeId = 0;
      int objectKindId = 0;
      DatabaseQuery databaseQuery;
      StringBuilder commandText = new StringBuilder();

      objectKindIdList = new List<int>();
      attributeIdList = new List<int>();

      commandText.Append("select distinct calrorex_cad_object.OBJECT_KIND_ID, calrorex_cad_object_attribute.ATTRIBUTE_ID");
      commandText.Append("\tfrom calrorex_cad_object, calrorex_cad_object_attribute");
      commandText.Append("\twhere calrorex_cad_object.OBJECT_ID = calrorex_cad_object_attribute.OBJECT_ID");
      // NOT EXISTS keeps only object kind and attribute combinations found on CAD objects that
      // have no row in the selection table yet, and DISTINCT merges repeats across objects.
      commandText.Append("    and not exists (select ATTRIBUTE_ID from calrorex_object_attr_sel");
      commandText.Append("      where calrorex_object_attr_sel.OBJECT_KIND_ID = calrorex_cad_object.OBJECT_KIND_ID");
      commandText.Append("      and calrorex_object_attr_sel.ATTRIBUTE_ID = calrorex_cad_object_attribute.ATTRIBUTE_ID)");
      commandText.Append("  order by calrorex_cad_object.OBJECT_KIND_ID, calrorex_cad_object_attribute.ATTRIBUTE_ID;");

      databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(commandText.ToString());
      while (databaseQuery.Read()) {
        // isNull from the object kind read carries into the check below: a null kind skips the
        // attribute read and the row, and a null attribute also drops the row.
        objectKindId = databaseQuery.FieldAsInteger("OBJECT_KIND_ID", out isNull);
        if (!isNull) {
          attributeId = databaseQuery.FieldAsInteger("ATTRIBUTE_ID", out isNull);
        }

        if (!isNull) {
          objectKindIdList.Add(objectKindId);
          attributeIdList.Add(attributeId);
        }

      }

      return objectKindIdList.Count;
    }

    /// <summary>
    /// Returns true when at least one pair was read; an empty storey list gives an empty list and
    /// false without any query.
    /// </summary>
    public bool GetRelations(List<int> storeyIdList, out List<Tuple<int, int>> relations) {
      relations = new List<Tuple<int, int>>();
      if (storeyIdList.Count > 0) {
        DatabaseQuery databaseQuery;
        StringBuilder commandText = new StringBuilder();

        // Unlike GetMissingObjectRelations there is no DISTINCT, so a pair appears once for each
        // matching object attribute row.
        commandText.Append("SELECT o.OBJECT_KIND_ID, a.ATTRIBUTE_ID FROM calrorex_cad_object o");
        commandText.Append(" INNER JOIN calrorex_cad_object_attribute a ON o.OBJECT_ID = a.OBJECT_ID");
        // Storey ids are written as numbers into an IN list, so [12, 15] gives IN (12, 15).
        commandText.AppendFormat(" WHERE o.STOREY_ID IN ({0}", storeyIdList[0]);
        for (int index = 1; index < storeyIdList.Count; index++) {
          commandText.AppendFormat(", {0}", storeyIdList[index]);
        }
        commandText.Append(")");

        databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(commandText.ToString());
        while (databaseQuery.Read()) {
          bool isNull;
          int attributeId = 0;
          int objectKindId;

          objectKindId = databaseQuery.FieldAsInteger("OBJECT_KIND_ID", out isNull);
          if (!isNull) {
            attributeId = databaseQuery.FieldAsInteger("ATTRIBUTE_ID", out isNull);
          }
          if (!isNull) {
            relations.Add(new Tuple<int, int>(objectKindId, attributeId));
          }
        }
      }

      return relations.Count > 0;
    }

    public void DeleteRange(Transaction transaction, int objKindCount, int attrKindCount) {
      // Adds the statement to the transaction's CommitList and sends nothing to the database here;
      // both bounds are exclusive, so with 5 and 20 the targets are rows with ObjectKindId below 5
      // and AttributeId below 20.
      transaction.CommitList.Add($"DELETE FROM {TableName} WHERE {ObjectKindId.FieldName} < {objKindCount} AND {AttributeId.FieldName} < {attrKindCount}");
    }

  }

}
