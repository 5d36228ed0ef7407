/*
 * Holds one language record with a LanguageId, Name, Description and ParentId, each bound in the
 * constructor to the matching member of the collection's DataProviderLanguage. IsEqualTo passes
 * only when the base table-name check succeeds, obj is a DataObjectLanguage and all four values
 * match.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Vorhalten der Daten einer Sprache.
  /// </summary>
  public class DataObjectLanguage : DataObjectTableCad {
    public readonly DataFieldIntegerId LanguageId;
    public readonly DataFieldString Name;
    public readonly DataFieldString Description;
    /// <summary>
    /// ParentId is a plain DataFieldInteger, unlike LanguageId, which is a DataFieldIntegerId.
    /// </summary>
    public readonly DataFieldInteger ParentId;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="dataCollectionLanguage"></param>
    public DataObjectLanguage (DataCollectionLanguage dataCollectionLanguage)
        : base(dataCollectionLanguage) {
      LanguageId = new DataFieldIntegerId (this,
          dataCollectionLanguage.DataProviderLanguage.LanguageId);
      Name = new DataFieldString (this,
          dataCollectionLanguage.DataProviderLanguage.Name);
      Description = new DataFieldString (this,
          dataCollectionLanguage.DataProviderLanguage.Description);
      ParentId = new DataFieldInteger (this,
          dataCollectionLanguage.DataProviderLanguage.ParentId);
    }
    /// <summary>
    /// Prüft auf Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      if (!base.IsEqualTo (obj)) { return false; }
      // Another class sharing the table name fails this cast and is reported unequal.
      DataObjectLanguage objTarget = obj as DataObjectLanguage;
      if (objTarget == null) { return false; }
      if (LanguageId.Value != objTarget.LanguageId.Value) { return false; }
      if (Name.Value != objTarget.Name.Value) { return false; }
      if (Description.Value != objTarget.Description.Value) { return false; }
      // ParentId is compared last, so two languages differing only in it are still unequal.
      if (ParentId.Value != objTarget.ParentId.Value) { return false; }
      return true;
    }
  }
}
