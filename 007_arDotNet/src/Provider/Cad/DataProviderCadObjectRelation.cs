using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für Objektbeziehungen aus der CALROREX CAD-Datenbank bereitstellt.
  /// </summary>
  public class DataProviderCadObjectRelation : DataProviderTableCad {
    #region Felder

    /// <summary>
    /// Verweis auf das aktuelle Objekt
    /// </summary>
    public readonly DefinitionFieldInteger ObjectId;

    /// <summary>
    /// Objektbeziehungsschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId Id;

    /// <summary>
    /// Verweis auf das Objekt, welches mit diesem gemeinsam einem Bauteil zugeordnet ist
    /// </summary>
    public readonly DefinitionFieldInteger ObjectId2;

    /// <summary>
    /// Beziehungsart
    /// </summary>
    public readonly DefinitionFieldInteger RelationId;

    /// <summary>
    /// Beziehungskz.
    /// </summary>
    public readonly DefinitionFieldBoolean IsUnique;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderCadObjectRelation</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderCadObjectRelation(DatabaseManager inDatabaseManager) 
      : base(inDatabaseManager, "CALROREX_CAD_OBJECT_RELATION", "CadObjectRelation") {
      // OBJECT_ID and OBJECT_ID2 reference the two related objects. ID is the key of the relation
      // row itself.
      ObjectId = new DefinitionFieldInteger(this, "OBJECT_ID");
      Id = new DefinitionFieldIntegerId(this, "ID");
      ObjectId2 = new DefinitionFieldInteger(this, "OBJECT_ID2");
      RelationId = new DefinitionFieldInteger(this, "RELATION_ID");
      IsUnique = new DefinitionFieldBoolean(this, "IS_UNIQUE");

      KeyFields(Id);
    }

    #endregion Konstruktoren


    #region Methoden

    /// <summary>
    /// Löscht alle Datensätze, deren Objektbeziehungsschlüssel in der angegebenen Liste enthalten ist.
    /// </summary>
    /// <param name="transaction">Transaktion</param>
    /// <param name="idList">Liste der Objektbeziehungsschlüssel</param>
    public void DeleteByIdList(Transaction transaction, List<int> idList) {
      // An empty list sends nothing.
      if (idList.Count > 0) {
        // Two deletes run. The first removes rows whose first object is in the list, and the
        // second removes rows whose second object is in the list. A relation is gone if either
        // side matches.
        string[] objectIdFields = { ObjectId.FullName, ObjectId2.FullName };
        foreach (string objectIdField in objectIdFields) {
          StringBuilder stringBuilder = new StringBuilder();
          // For {2, 5} each pass builds "(column IN (2, 5))".
          stringBuilder.AppendFormat("({0} IN ({1}", objectIdField, idList[0]);
          for (int i = 1; i < idList.Count; i++) {
            stringBuilder.AppendFormat(", {0}", idList[i]);
          }
          stringBuilder.Append("))");
          Delete(transaction, stringBuilder.ToString());
        }
      }
    }
    #endregion Methoden
  }
}
