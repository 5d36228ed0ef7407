/*
 * Holds one substitution rule as the pair ValueId and ValueSubstId, both bound in the constructor
 * to the matching members of the collection's DataProviderCadSubstRule. IsEqualTo accepts another
 * object only when the base table-name check passes, the object is a DataObjectCadSubstRule and
 * both ids carry equal values.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Daten einer Ersetzungsregel.
  /// </summary>
  public class DataObjectCadSubstRule : DataObjectTableCad {
    public readonly DataFieldIntegerId ValueId;
    public readonly DataFieldIntegerId ValueSubstId;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="dataCollectionCadSubstRule"></param>
    public DataObjectCadSubstRule (
        DataCollectionCadSubstRule dataCollectionCadSubstRule)
      : base (dataCollectionCadSubstRule) {
      // Assoziationen
      ValueId = new DataFieldIntegerId (this,
          dataCollectionCadSubstRule.DataProviderCadSubstRule.ValueId);
      ValueSubstId = new DataFieldIntegerId (this,
          dataCollectionCadSubstRule.DataProviderCadSubstRule.ValueSubstId);
    }
    /// <summary>
    /// Prüft Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      // Trivialfälle
      if (!base.IsEqualTo (obj)) { return false; }
      DataObjectCadSubstRule objTarget = obj as DataObjectCadSubstRule;
      if (objTarget == null) { return false; }
      // Attribute
      if (ValueId.Value != objTarget.ValueId.Value) { return false; }
      // Two rules with the same ValueId but a different ValueSubstId are unequal, so the pair as a
      // whole decides equality.
      if (ValueSubstId.Value != objTarget.ValueSubstId.Value) { return false; }
      return true;
    }
  }
}
