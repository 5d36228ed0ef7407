/*
 * Holds one surrogate record that pairs a ProjectId, a VariantId and an ObjectName with a
 * SurrogateId, each wrapped in a field bound to the matching member of the collection's
 * DataProviderCadSurrogate. IsEqualTo first applies the base check, which passes for the same
 * instance or for an object with the same table name. It then applies the type cast and compares
 * the four values in declaration order.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Daten eines Surrogatobjektes.
  /// </summary>
  public class DataObjectCadSurrogate : DataObjectTableCad {
    public readonly DataFieldInteger ProjectId;
    public readonly DataFieldInteger VariantId;
    public readonly DataFieldString ObjectName;
    public readonly DataFieldInteger SurrogateId;
    /// <summary>
    /// Konstruktor für ein Surrogatobjekt.
    /// </summary>
    /// <param name="dataCollectionCadSurrogate"></param>
    public DataObjectCadSurrogate (
        DataCollectionCadSurrogate dataCollectionCadSurrogate)
      : base (dataCollectionCadSurrogate) {
      // Attribute
      ProjectId = new DataFieldInteger (this,
          dataCollectionCadSurrogate.DataProviderCadSurrogate.ProjectId);
      VariantId = new DataFieldInteger (this,
          dataCollectionCadSurrogate.DataProviderCadSurrogate.VariantId);
      ObjectName = new DataFieldString (this,
          dataCollectionCadSurrogate.DataProviderCadSurrogate.ObjectName);
      SurrogateId = new DataFieldInteger (this,
          dataCollectionCadSurrogate.DataProviderCadSurrogate.SurrogateId);
    }
    /// <summary>
    /// Prüft Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      // Trivialfälle
      if (!base.IsEqualTo (obj)) { return false; }
      // The cast is needed to reach the fields below, since obj is typed as DataObjectTableCad. A
      // null result, meaning another class on the same table, returns false.
      DataObjectCadSurrogate objTarget = obj as DataObjectCadSurrogate; 
      if (objTarget == null) { return false; }
      // Attribute
      if (ProjectId.Value != objTarget.ProjectId.Value) { return false; }
      if (VariantId.Value != objTarget.VariantId.Value) { return false; }
      if (ObjectName.Value != objTarget.ObjectName.Value) { return false; }
      if (SurrogateId.Value != objTarget.SurrogateId.Value) { return false; }
      // True only when all four values matched.
      return true;
    }
  }
}
