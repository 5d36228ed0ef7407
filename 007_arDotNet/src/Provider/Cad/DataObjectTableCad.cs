using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Vorgehaltenes Datenobjekt der Cad-Datenbank
  /// </summary>
  public class DataObjectTableCad : DataObjectTable {
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="dataCollectionTableCad"></param>
    public DataObjectTableCad (
        DataCollectionTableCad dataCollectionTableCad)
      : base (dataCollectionTableCad) {
    }
    /// <summary>
    /// Prüft auf Gleichheit
    /// </summary>
    public virtual bool IsEqualTo (DataObjectTableCad obj) {
      // True for the same instance or for any two rows of the same table, so each subclass must
      // still compare its own fields.
      return this == obj || DataProviderTable.TableName == obj.DataProviderTable.TableName;
    }
  }
}
