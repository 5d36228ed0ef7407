/*
 * Holds one object-value selector record, the pair ObjectKindId and ValueKindId, both bound in the
 * constructor to the matching members of the collection's DataProviderObjectValueSel. IsEqualTo
 * runs the base check, which passes for the same instance or the same table name. It then casts to
 * DataObjectObjectValueSel and compares the two ids.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Vorhalten der Daten eines Objekt-Werte-Selektors.
  /// </summary>
  public class DataObjectObjectValueSel : DataObjectTableCad {
    public readonly DataFieldIntegerId ObjectKindId;
    public readonly DataFieldIntegerId ValueKindId;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="dataCollectionObjectValueSel"></param>
    public DataObjectObjectValueSel (
        DataCollectionObjectValueSel dataCollectionObjectValueSel)
      : base (dataCollectionObjectValueSel) {
      ObjectKindId = new DataFieldIntegerId (this,
          dataCollectionObjectValueSel.DataProviderObjectValueSel.ObjectKindId);
      ValueKindId = new DataFieldIntegerId (this,
          dataCollectionObjectValueSel.DataProviderObjectValueSel.ValueKindId);
    }
    /// <summary>
    /// Prüft auf Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      if (!base.IsEqualTo (obj)) { return false; }
      // A null result marks an object of another class on the same table, which is never equal.
      DataObjectObjectValueSel objTarget = obj as DataObjectObjectValueSel;
      if (objTarget == null) { return false; }
      if (ObjectKindId.Value != objTarget.ObjectKindId.Value) { return false; }
      if (ValueKindId.Value != objTarget.ValueKindId.Value) { return false; }
      return true;
    }
  }
}
