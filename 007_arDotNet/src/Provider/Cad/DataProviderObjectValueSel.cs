/*
 * Reads and maintains the CALROREX_OBJECT_VALUE_SEL table, which pairs object kinds with value
 * kinds. Both query methods join CAD objects with their values: one reports pairs used on objects
 * but missing from the selection table, and the other lists every pair on objects of given
 * storeys. DeleteRange queues a bounded DELETE on a transaction.
 */
namespace arDotNet.Provider.Cad {
  using DbInterfaceDotNet;
  using DbInterfaceDotNet.Layer;
  using DbInterfaceDotNet.Provider;
  using System;
  using System.Collections.Generic;
  using System.Text;

  public class DataProviderObjectValueSel : DataProviderTableCad {

    public readonly DefinitionFieldIntegerId ObjectKindId;
    public readonly DefinitionFieldIntegerId ValueKindId;

    public DataProviderObjectValueSel(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_OBJECT_VALUE_SEL", "ObjectValueSel") {
      ObjectKindId = new DefinitionFieldIntegerId(this, "OBJECT_KIND_ID");
      ValueKindId = new DefinitionFieldIntegerId(this, "VALUE_KIND_ID");

      // Both columns together form the key of a pairing row.
      KeyFields(ObjectKindId);
      KeyFields(ValueKindId);
    }

    /// <summary>
    /// The return value equals the length of both out lists, which are filled in parallel, so index
    /// i of each forms one missing pair, ordered by object kind and then value kind.
    /// </summary>
    public int GetMissingObjectRelations(out List<int> objectKindIdList, out List<int> valueKindIdList) {
      bool isNull = false;
      int valueKindId = 0;
      int objectKindId = 0;
      DatabaseQuery databaseQuery;
      StringBuilder commandText = new StringBuilder();

      objectKindIdList = new List<int>();
      valueKindIdList = new List<int>();

      commandText.Append("select distinct calrorex_cad_object.OBJECT_KIND_ID, calrorex_cad_object_value.VALUE_KIND_ID");
      commandText.Append("\tfrom calrorex_cad_object, calrorex_cad_object_value");
      commandText.Append("  where calrorex_cad_object.OBJECT_ID = calrorex_cad_object_value.OBJECT_ID");
      // NOT EXISTS drops every combination already present in the selection table, and DISTINCT
      // merges repeats across objects.
      commandText.Append("    and not exists (select VALUE_KIND_ID from calrorex_object_value_sel");
      commandText.Append("      where calrorex_object_value_sel.OBJECT_KIND_ID = calrorex_cad_object.OBJECT_KIND_ID");
      commandText.Append("      and calrorex_object_value_sel.VALUE_KIND_ID = calrorex_cad_object_value.VALUE_KIND_ID)");
      commandText.Append("  order by calrorex_cad_object.OBJECT_KIND_ID, calrorex_cad_object_value.VALUE_KIND_ID;");

      databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(commandText.ToString());
      while (databaseQuery.Read()) {
        // A null object kind leaves isNull true, so the value kind is not read and the row is
        // skipped; a null value kind also drops the row.
        objectKindId = databaseQuery.FieldAsInteger("OBJECT_KIND_ID", out isNull);
        if (!isNull) {
          valueKindId = databaseQuery.FieldAsInteger("VALUE_KIND_ID", out isNull);
        }

        if (!isNull) {
          objectKindIdList.Add(objectKindId);
          valueKindIdList.Add(valueKindId);
        }

      }

      return objectKindIdList.Count;
    }

    /// <summary>
    /// An empty storey list returns false without querying; otherwise the result is true when any
    /// pair was read.
    /// </summary>
    public bool GetRelations(List<int> storeyIdList, out List<Tuple<int, int>> relations) {
      relations = new List<Tuple<int, int>>();
      if (storeyIdList.Count > 0) {
        DatabaseQuery databaseQuery;
        StringBuilder commandText = new StringBuilder();

        commandText.Append("SELECT o.OBJECT_KIND_ID, v.VALUE_KIND_ID FROM calrorex_cad_object o");
        commandText.Append(" INNER JOIN calrorex_cad_object_value v ON o.OBJECT_ID = v.OBJECT_ID");
        // Storey ids go into the IN list as numbers, so [12, 15] gives IN (12, 15); there is no
        // DISTINCT, so duplicate pairs stay.
        commandText.AppendFormat(" WHERE o.STOREY_ID IN ({0}", storeyIdList[0]);
        for (int index = 1; index < storeyIdList.Count; index++) {
          commandText.AppendFormat(", {0}", storeyIdList[index]);
        }
        commandText.Append(")");

        databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(commandText.ToString());
        while (databaseQuery.Read()) {
          bool isNull;
          int valueKindId = 0;
          int objectKindId;

          objectKindId = databaseQuery.FieldAsInteger("OBJECT_KIND_ID", out isNull);
          if (!isNull) {
            valueKindId = databaseQuery.FieldAsInteger("VALUE_KIND_ID", out isNull);
          }
          if (!isNull) {
            relations.Add(new Tuple<int, int>(objectKindId, valueKindId));
          }
        }
      }

      return relations.Count > 0;
    }

    public void DeleteRange(Transaction transaction, int objKindCount, int valKindCount) {
      // Only adds the statement to the transaction's CommitList; with 5 and 30, the targets are
      // rows with ObjectKindId below 5 and ValueKindId below 30.
      transaction.CommitList.Add($"DELETE FROM {TableName} WHERE {ObjectKindId.FieldName} < {objKindCount} AND {ValueKindId.FieldName} < {valKindCount}");
    }

  }

}
