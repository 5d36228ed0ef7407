using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;
using Velnevel.Define.Cad;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für CAD-Objekte aus der Costline Datenbank bereitstellt.
  /// </summary>
  public class DataProviderCadObject : DataProviderTableCad {
    #region Felder

    /// <summary>
    /// Objektschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId ObjectId;

    /// <summary>
    /// Geschossschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger StoreyId;

    /// <summary>
    /// CAD-Schlüssel
    /// </summary>
    public readonly DefinitionFieldString CadId;

    /// <summary>
    /// Verweis auf ein Objektart
    /// </summary>
    public readonly DefinitionFieldInteger ObjectKindId;

    /// <summary>
    /// OrgIndetifier für das Zuordnen
    /// </summary>
    public readonly DefinitionFieldString DocuText;

    /// <summary>
    /// Änderungsdatum des CAD-Objektes
    /// </summary>
    public readonly DefinitionFieldLong CadTime;

    /// <summary>
    /// Verweis auf das zugeordnete Objekt
    /// </summary>
    public readonly DefinitionFieldInteger ParentId;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderCadObject</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderCadObject(DatabaseManager inDatabaseManager)
      : base(inDatabaseManager, "CALROREX_CAD_OBJECT", "CadObject") {
      // Step is set before the fields are defined. Its effect lies in the base class.
      Step = 100;

      ObjectId = new DefinitionFieldIntegerId(this, "OBJECT_ID");
      StoreyId = new DefinitionFieldInteger(this, "STOREY_ID");
      CadId = new DefinitionFieldString(this, "CAD_ID", 255);
      ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
      DocuText = new DefinitionFieldString(this, "DOCU_TEXT", 255);
      CadTime = new DefinitionFieldLong(this, "CAD_TIME");
      ParentId = new DefinitionFieldInteger(this, "PARENT_ID");

      // OBJECT_ID alone identifies a row. STOREY_ID and PARENT_ID are references without key
      // status.
      KeyFields(ObjectId);
    }

    #endregion Konstruktoren


    #region Methoden

    /// <summary>
    /// Löscht alle Datensätze eines bestimmten Geschosses aus dieser Tabelle.
    /// </summary>
    /// <param name="transaction">Transaktion</param>
    /// <param name="storeyId">Geschossschlüssel</param>
    public void DeleteByStoreyId(Transaction transaction, int storeyId) {
      // This removes every object on the storey, whatever its kind or parent.
      Delete(transaction, DatabaseHelper.Condition(StoreyId.FullName, DatabaseHelper.Operator.Equal, storeyId));
    }


    /// <summary>
    /// Löscht alle Datensätze, deren Objektschlüssel in der angegebenen Liste enthalten ist.
    /// </summary>
    /// <param name="transaction">Transaktion</param>
    /// <param name="objectIdList">Liste der Objektschlüssel</param>
    public void DeleteByObjectIdList(Transaction transaction, List<int> objectIdList) {
      // An empty list would give "IN ()", so nothing is deleted and no statement is sent.
      if (objectIdList.Count > 0) {
        StringBuilder stringBuilder = new StringBuilder();
        // The first id opens the list and the loop then appends entries. For ids {5, 7} the
        // condition reads "(X IN (5, 5, 7))". The repeated value does not change the matched set.
        stringBuilder.AppendFormat("({0} IN ({1}", ObjectId.FullName, objectIdList[0]);
        for (int i = 0; i < objectIdList.Count; i++) {
          stringBuilder.AppendFormat(", {0}", objectIdList[i]);
        }
        stringBuilder.Append("))");
        Delete(transaction, stringBuilder.ToString());
      }
    }


    /// <summary>
    /// Ermittelt die eindeutigen Schlüssel der CAD-Datenbank, die in einer Liste von Objektschlüsseln ermittelt werden.
    /// </summary>
    /// <param name="objectIdList">Liste der Objektschlüssel</param>
    /// <param name="cadDbKeys">Liste der CAD-Datenbankschlüssel</param>
    public void GetCadDbKeyList(List<int> objectIdList, ref List<string> cadDbKeys) {
      // With an empty id list nothing is queried and cadDbKeys stays unchanged.
      if (objectIdList.Count > 0) {
        string cadDbKey;
        StringBuilder stringBuilder = new StringBuilder();
        // For ids {3, 8} the condition becomes "X IN (3, 8)". The first id is written here and the
        // loop starts at index 1.
        stringBuilder.AppendFormat("SELECT {0} FROM {1} WHERE {2} IN ({3}",
                                   CadId.FullName, TableName, ObjectId.FullName, objectIdList[0]);
        for (int i = 1; i < objectIdList.Count; i++) {
          stringBuilder.AppendFormat(", {0}", objectIdList[i]);
        }
        stringBuilder.Append(")");
        DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(stringBuilder.ToString());
        while (databaseQuery.Read()) {
          cadDbKey = databaseQuery.FieldAsString(CadId.FieldName);
          // Duplicates are filtered in memory, with a linear Contains for each row, rather than
          // with DISTINCT in SQL.
          if (!cadDbKeys.Contains(cadDbKey)) {
            cadDbKeys.Add(cadDbKey);
          }
        }
      }
    }


    /// <summary>
    /// Ermittelt die Objektschlüssel aller CAD-Objekte, die in einem bestimmten Geschoss und auf einem bestimmten Layer gezeichnet sind.
    /// </summary>
    /// <param name="storeyIdList">Liste der Geschossschlüssel</param>
    /// <param name="objectKindIdList">Liste der Layerschlüssel</param>
    /// <param name="objectIdList">Objektschlüssel</param>
    public void GetObjectIdList(List<int> storeyIdList, List<int> objectKindIdList, ref List<int> objectIdList) {
      // Both lists must be non-empty, because either one being empty would produce invalid "IN ()"
      // SQL. If either is empty, objectIdList is left untouched.
      if (storeyIdList.Count > 0 && objectKindIdList.Count > 0) {
        bool suc = false;
        int id = 0;
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.AppendFormat("SELECT DISTINCT {0} FROM {1} WHERE {2} IN ({3}",
                                   ObjectId.FullName, TableName, StoreyId.FullName, storeyIdList[0]);
        for (int i = 1; i < storeyIdList.Count; i++) {
          stringBuilder.AppendFormat(", {0}", storeyIdList[i]);
        }
        // This closes the storey list and opens the kind list. Storeys {1, 2} and kinds {9} give
        // "... IN (1, 2) AND ... IN (9)".
        stringBuilder.AppendFormat(") AND {0} IN ({1}", ObjectKindId.FullName, objectKindIdList[0]);
        for (int i = 1; i < objectKindIdList.Count; i++) {
          stringBuilder.AppendFormat(", {0}", objectKindIdList[i]);
        }
        stringBuilder.Append(")");
        DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(stringBuilder.ToString());
        while (databaseQuery.Read()) {
          id = databaseQuery.FieldAsInteger(ObjectId.FieldName, out suc);
          // An id is added only when the out flag is false, matching the other readers.
          if (!suc) {
            objectIdList.Add(id);
          }
        }
      }
    }


    /// <summary>
    /// Ermittelt die eindeutigen Schlüssel der CAD-Datenbank für alle freies Objekte.
    /// </summary>
    /// <param name="projectId">Projektschlüssel</param>
    /// <param name="variantId">Variantenschlüssel</param>
    /// <param name="includeChildren">Verweis auf ein übergeordnetes Objekt mit einbeziehen</param>
    /// <param name="cadDbKeyList">Liste der CAD-Datenbankschlüssel</param>
    public void GetFreeObjectList(int projectId, int variantId, bool includeChildren, ref List<string> cadDbKeyList) {
      StringBuilder stringBuilder = new StringBuilder();
      // Tables are referenced by fixed names and aliases rather than through the providers'
      // TableName properties. CAD_ID is written unqualified and is resolved by the database.
      stringBuilder.AppendFormat("SELECT {0} FROM CALROREX_CAD_OBJECT o ", CadId.FieldName);
      stringBuilder.Append(" INNER JOIN CALROREX_CAD_OBJECT_ATTRIBUTE a ON o.OBJECT_ID = a.OBJECT_ID");
      stringBuilder.Append(" INNER JOIN CALROREX_CAD_STOREY s ON o.STOREY_ID = s.STOREY_ID");
      stringBuilder.Append(" INNER JOIN CALROREX_CAD_BUILDING b ON s.BUILDING_ID = b.BUILDING_ID");
      stringBuilder.Append(" INNER JOIN CALROREX_CAD_VARIANT v ON b.VARIANT_ID = v.VARIANT_ID WHERE");
      // PARENT_ID = 0 marks objects without a parent. When includeChildren is false, only those
      // are returned.
      if (!includeChildren) {
        stringBuilder.Append(" o.PARENT_ID = 0 AND");
      }
      // An object counts as free when its ItemAssignment attribute holds the None value. Both enum
      // values are written into the SQL as integers.
      stringBuilder.AppendFormat(" a.ATTRIBUTE_ID = {0} AND a.ATTRIBUTE_VALUE_ID = {1}", (int)CadAttributeId.ItemAssignment,
                                 (int)CadAttributeValueId.None);
      // Variant matching goes through the building-to-variant join, so the object must have a
      // storey in a building of this variant.
      stringBuilder.AppendFormat(" AND v.PROJECT_ID = {0} AND v.VARIANT_ID = {1}", projectId, variantId);
      DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(stringBuilder.ToString());
      while (databaseQuery.Read()) {
        cadDbKeyList.Add(databaseQuery.FieldAsString(CadId.FieldName));
      }
    }
    #endregion Methoden
  }
}
