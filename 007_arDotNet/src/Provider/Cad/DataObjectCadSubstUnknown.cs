/*
 * Holds one unknown-value record made of three integer keys and a string Value, each field bound
 * to this object and to the matching member of the collection's DataProviderCadSubstUnknown.
 * IsEqualTo runs the base table-name check, then the type cast, then compares ProjectId,
 * VariantId, AttributeId and Value in that order. It returns false at the first difference.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Daten eines unbekannten Wertes.
  /// </summary>
  public class DataObjectCadSubstUnknown : DataObjectTableCad {
    public readonly DataFieldInteger ProjectId;
    public readonly DataFieldInteger VariantId;
    public readonly DataFieldInteger AttributeId;
    public readonly DataFieldString Value;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="dataCollectionCadSubstUnknown"></param>
    public DataObjectCadSubstUnknown (
        DataCollectionCadSubstUnknown dataCollectionCadSubstUnknown)
      : base (dataCollectionCadSubstUnknown) {
      // Attribute
      ProjectId = new DataFieldInteger (this,
          dataCollectionCadSubstUnknown.DataProviderCadSubstUnknown.ProjectId);
      VariantId = new DataFieldInteger (this,
          dataCollectionCadSubstUnknown.DataProviderCadSubstUnknown.VariantId);
      AttributeId = new DataFieldInteger (this,
          dataCollectionCadSubstUnknown.DataProviderCadSubstUnknown.AttributeId);
      Value = new DataFieldString (this,
          dataCollectionCadSubstUnknown.DataProviderCadSubstUnknown.Value);
    }
    /// <summary>
    /// Prüft auf Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      // Trivialfälle
      if (!base.IsEqualTo (obj)) { return false; }
      // A null result means obj came from the same table but is of another class, and such an
      // object is never equal.
      DataObjectCadSubstUnknown objTarget = obj as DataObjectCadSubstUnknown;
      if (objTarget == null) { return false; }
      // Attribute
      if (ProjectId.Value != objTarget.ProjectId.Value) { return false; }
      if (VariantId.Value != objTarget.VariantId.Value) { return false; }
      if (AttributeId.Value != objTarget.AttributeId.Value) { return false; }
      // Value.Value reads what the Value field holds; records that match in all three ids still
      // differ if this differs.
      if (Value.Value != objTarget.Value.Value) { return false; }
      return true;
    }
  }
}
