using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für Objektattribute aus der Costline CAD-Datenbank bereitstellt.
  /// </summary>
  public class DataProviderCadObjectAttribute : DataProviderCadObjectData {
    #region Felder

    /// <summary>
    /// Objektattributschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId ObjectAttributeId;

    /// <summary>
    /// Attributschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger AttributeId;

    /// <summary>
    /// Attributwert
    /// </summary>
    public readonly DefinitionFieldInteger AttributeValueId;

    /// <summary>
    /// Wert
    /// </summary>
    public readonly DefinitionFieldString Value;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderCadObjectAttribute</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderCadObjectAttribute(DatabaseManager inDatabaseManager)
      : base(inDatabaseManager, "CALROREX_CAD_OBJECT_ATTRIBUTE", "CadObjectAttribute") {
      // VALUE holds up to 8191 characters, far more than the 255 used for names elsewhere.
      ObjectAttributeId = new DefinitionFieldIntegerId(this, "OBJECT_ATTRIBUTE_ID");
      AttributeId = new DefinitionFieldInteger(this, "ATTRIBUTE_ID");
      AttributeValueId = new DefinitionFieldInteger(this, "ATTRIBUTE_VALUE_ID");
      Value = new DefinitionFieldString(this, "VALUE", 8191);

      // OBJECT_ATTRIBUTE_ID is the sole key. The object reference comes from
      // DataProviderCadObjectData.
      KeyFields(ObjectAttributeId);
    }

    #endregion Konstruktoren


    #region Methoden

    /// <summary>
    /// Löscht alle Datensätze, deren Objektattributschlüssel in der angegebenen Liste enthalten ist.
    /// </summary>
    /// <param name="transaction">Transaktion</param>
    /// <param name="objectAttributeIdList">Liste der Objektattributschlüssel</param>
    public void DeleteByObjectAttributeIdList(Transaction transaction, List<int> objectAttributeIdList) {
      // An empty list sends no statement, which avoids an invalid empty IN list.
      if (objectAttributeIdList.Count > 0) {
        StringBuilder stringBuilder = new StringBuilder();
        // The first id is written twice, since the loop starts at 0. For {4, 6} the condition
        // reads "(X IN (4, 4, 6))", which matches the same rows.
        stringBuilder.AppendFormat("({0} IN ({1}", ObjectAttributeId.FullName, objectAttributeIdList[0]);
        for (int i = 0; i < objectAttributeIdList.Count; i++) {
          stringBuilder.AppendFormat(", {0}", objectAttributeIdList[i]);
        }
        stringBuilder.Append("))");
        Delete(transaction, stringBuilder.ToString());
      }
    }
    #endregion Methoden
  }
}
