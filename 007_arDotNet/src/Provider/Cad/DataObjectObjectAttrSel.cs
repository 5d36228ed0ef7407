/*
 * Holds one object-attribute selector record, the pair ObjectKindId and AttributeId, both bound in
 * the constructor to the matching members of the collection's DataProviderObjectAttrSel. IsEqualTo
 * returns true only when the base table-name check passes, obj is a DataObjectObjectAttrSel and
 * both ids are equal.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Vorhalten der Daten eines Objekt-Attribut-Selektors.
  /// </summary>
  public class DataObjectObjectAttrSel : DataObjectTableCad {
    /// <summary>
    /// Both fields are DataFieldIntegerId, so the record consists only of the two ids.
    /// </summary>
    public readonly DataFieldIntegerId ObjectKindId;
    public readonly DataFieldIntegerId AttributeId;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="dataCollectionObjectAttrSel"></param>
    public DataObjectObjectAttrSel (
        DataCollectionObjectAttrSel dataCollectionObjectAttrSel)
      : base (dataCollectionObjectAttrSel) {
      ObjectKindId = new DataFieldIntegerId (this,
          dataCollectionObjectAttrSel.DataProviderObjectAttrSel.ObjectKindId);
      AttributeId = new DataFieldIntegerId (this,
          dataCollectionObjectAttrSel.DataProviderObjectAttrSel.AttributeId);
    }
    /// <summary>
    /// Prüft auf Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      if (!base.IsEqualTo (obj)) { return false; }
      DataObjectObjectAttrSel objTarget = obj as DataObjectObjectAttrSel;
      if (objTarget == null) { return false; }
      if (ObjectKindId.Value != objTarget.ObjectKindId.Value) { return false; }
      // The same ObjectKindId with a different AttributeId is unequal; only the pair counts.
      if (AttributeId.Value != objTarget.AttributeId.Value) { return false; }
      return true;
    }
  }
}
