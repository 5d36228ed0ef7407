/*
 * Holds one value kind record with an id, a Name, a Description, a NormId and a LanguageId, each
 * bound in the constructor to the matching member of the collection's DataProviderCadValueKind.
 * IsEqualTo first requires the base table-name check to pass and obj to be a
 * DataObjectCadValueKind. It then requires all five field values to match.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Daten einer Wertart.
  /// </summary>
  public class DataObjectCadValueKind : DataObjectTableCad {
    /// <summary>
    /// All five fields are readonly, so the field objects are fixed once the constructor has run.
    /// </summary>
    public readonly DataFieldIntegerId ValueKindId;
    public readonly DataFieldString Name;
    public readonly DataFieldString Description;
    public readonly DataFieldInteger NormId;
    public readonly DataFieldInteger LanguageId;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="dataCollectionCadValueKind"></param>
    public DataObjectCadValueKind (
        DataCollectionCadValueKind dataCollectionCadValueKind)
      : base (dataCollectionCadValueKind) {
      // Assoziationen
      ValueKindId = new DataFieldIntegerId (this,
          dataCollectionCadValueKind.DataProviderCadValueKind.ValueKindId);
      Name = new DataFieldString (this,
          dataCollectionCadValueKind.DataProviderCadValueKind.Name);
      Description = new DataFieldString (this,
          dataCollectionCadValueKind.DataProviderCadValueKind.Description);
      NormId = new DataFieldInteger (this,
          dataCollectionCadValueKind.DataProviderCadValueKind.NormId);
      LanguageId = new DataFieldInteger (this,
          dataCollectionCadValueKind.DataProviderCadValueKind.LanguageId);
    }
    /// <summary>
    /// Prüft Gleichheit
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      // Trivialfälle
      if (!base.IsEqualTo (obj)) { return false; }
      // Objects of another class that share the table name fail this cast and are reported
      // unequal.
      DataObjectCadValueKind objTarget = obj as DataObjectCadValueKind;
      if (objTarget == null) { return false; }
      // Attribute
      if (ValueKindId.Value != objTarget.ValueKindId.Value) { return false; }
      if (Name.Value != objTarget.Name.Value) { return false; }
      if (Description.Value != objTarget.Description.Value) { return false; }
      if (NormId.Value != objTarget.NormId.Value) { return false; }
      // This record carries no LanguageState, so LanguageId is the last value compared.
      if (LanguageId.Value != objTarget.LanguageId.Value) { return false; }
      return true;
    }
  }
}
