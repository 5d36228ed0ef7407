/*
 * Holds one substitution value record: an id, an AttributeId, the value text, a description and
 * two language fields. The constructor wraps each member of the collection's
 * DataProviderCadSubstValue in a field owned by this object. IsEqualTo returns true only when the
 * base table-name check passes, obj is a DataObjectCadSubstValue and all six field values match.
 * Two records differing only in Description or LanguageState therefore count as unequal.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Daten eines Ersetzungswertes.
  /// </summary>
  public class DataObjectCadSubstValue : DataObjectTableCad {
    /// <summary>
    /// ValueId is the only field of type DataFieldIntegerId; the other integer fields use
    /// DataFieldInteger.
    /// </summary>
    public readonly DataFieldIntegerId ValueId;
    public readonly DataFieldInteger AttributeId;
    public readonly DataFieldString Value;
    public readonly DataFieldString Description;
    public readonly DataFieldInteger LanguageId;
    public readonly DataFieldInteger LanguageState;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="dataCollectionCadSubstValue"></param>
    public DataObjectCadSubstValue (
        DataCollectionCadSubstValue dataCollectionCadSubstValue)
      : base (dataCollectionCadSubstValue) {
      // Attribute
      ValueId = new DataFieldIntegerId (this,
          dataCollectionCadSubstValue.DataProviderCadSubstValue.ValueId);
      AttributeId = new DataFieldInteger (this,
          dataCollectionCadSubstValue.DataProviderCadSubstValue.AttributeId);
      Value = new DataFieldString (this,
          dataCollectionCadSubstValue.DataProviderCadSubstValue.Value);
      Description = new DataFieldString (this,
          dataCollectionCadSubstValue.DataProviderCadSubstValue.Description);
      LanguageId = new DataFieldInteger (this,
          dataCollectionCadSubstValue.DataProviderCadSubstValue.LanguageId);
      LanguageState = new DataFieldInteger (this,
          dataCollectionCadSubstValue.DataProviderCadSubstValue.LanguageState);
    }
    /// <summary>
    /// Prüft auf Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      // Trivialfälle
      if (!base.IsEqualTo (obj)) { return false; }
      // Passing the base check means only that the table names match; this cast rules out other
      // classes sharing that table.
      DataObjectCadSubstValue objTarget = obj as DataObjectCadSubstValue;
      if (objTarget == null) { return false; }
      // Attribute
      if (ValueId.Value != objTarget.ValueId.Value) { return false; }
      if (AttributeId.Value != objTarget.AttributeId.Value) { return false; }
      if (Value.Value != objTarget.Value.Value) { return false; }
      if (Description.Value != objTarget.Description.Value) { return false; }
      if (LanguageId.Value != objTarget.LanguageId.Value) { return false; }
      if (LanguageState.Value != objTarget.LanguageState.Value) { return false; }
      // Reached only after all six comparisons found no difference.
      return true;
    }
  }
}
