using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für Objektwerte aus der Costline CAD-Datenbank bereitstellt.
  /// </summary>
  public class DataProviderCadObjectValue : DataProviderCadObjectData {
    #region Felder

    /// <summary>
    /// Objektwertschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId ObjectValueId;

    /// <summary>
    /// Wertartschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger ValueKindId;

    /// <summary>
    /// Gewerkeschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger CraftId;

    /// <summary>
    /// Wert
    /// </summary>
    public readonly DefinitionFieldDouble Value;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderCadObjectValue</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderCadObjectValue(DatabaseManager inDatabaseManager)
      : base(inDatabaseManager, "CALROREX_CAD_OBJECT_VALUE", "CadObjectValue") {
      // VALUE_KIND_ID and CRAFT_ID are plain references. Only OBJECT_VALUE_ID is the key.
      ObjectValueId = new DefinitionFieldIntegerId(this, "OBJECT_VALUE_ID");
      ValueKindId = new DefinitionFieldInteger(this, "VALUE_KIND_ID");
      CraftId = new DefinitionFieldInteger(this, "CRAFT_ID");
      // Four decimal places.
      Value = new DefinitionFieldDouble(this, "VALUE", 4);

      KeyFields(ObjectValueId);
    }

    #endregion Konstruktoren


    #region Methoden

    /// <summary>
    /// Löscht alle Datensätze, deren Objektwertschlüssel in der angegebenen Liste enthalten ist.
    /// </summary>
    /// <param name="transaction">Transaktion</param>
    /// <param name="objectValueIdList">Liste der Objektwertschlüssel</param>
    public void DeleteByObjectValueIdList(Transaction transaction, List<int> objectValueIdList) {
      // An empty list sends no statement.
      if (objectValueIdList.Count > 0) {
        StringBuilder stringBuilder = new StringBuilder();
        // The loop starts at 0, so the first id appears twice. "(X IN (1, 1, 3))" matches the same
        // rows as "(X IN (1, 3))".
        stringBuilder.AppendFormat("({0} IN ({1}", ObjectValueId.FullName, objectValueIdList[0]);
        for (int i = 0; i < objectValueIdList.Count; i++) {
          stringBuilder.AppendFormat(", {0}", objectValueIdList[i]);
        }
        stringBuilder.Append("))");
        Delete(transaction, stringBuilder.ToString());
      }
    }


    /// <summary>
    /// Ermittelt alle Wertartschlüssel, die in dieser Tabelle verwendet werden.
    /// </summary>
    /// <param name="valueKindIdList">Liste der Wertartschlüssel</param>
    /// <param name="usedValueKindIdList">Liste der tatsächlich verwendeten Wertartschlüssel</param>
    public void GetUsedValueKindIdList(List<int> valueKindIdList, ref List<int> usedValueKindIdList) {
      // The result can only be a subset of the ids passed in. With an empty input nothing is
      // queried.
      if (valueKindIdList.Count > 0) {
        bool suc = false;
        int valueKindId = 0;
        StringBuilder stringBuilder = new StringBuilder();
        // The alias makes the column readable under its field name, since FieldName is used for
        // reading below.
        stringBuilder.AppendFormat("SELECT DISTINCT {0} AS {1} FROM {2} WHERE {0} IN ({3}",
                                   ValueKindId.FullName, ValueKindId.FieldName, TableName, valueKindIdList[0]);
        for (int i = 1; i < valueKindIdList.Count; i++) {
          stringBuilder.AppendFormat(", {0}", valueKindIdList[i]);
        }
        stringBuilder.Append(")");
        DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(stringBuilder.ToString());
        while (databaseQuery.Read()) {
          valueKindId = databaseQuery.FieldAsInteger(ValueKindId.FieldName, out suc);
          // An id is added only when the out flag is false and the id is not already in the
          // caller's list. The list therefore stays free of duplicates across calls.
          if (!suc && !usedValueKindIdList.Contains(valueKindId)) {
            usedValueKindIdList.Add(valueKindId);
          }
        }
      }
    }
    #endregion Methoden
  }
}
