using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für Wertartentypen aus der CALROREX CAD-Datenbank bereitstellt.
  /// </summary>
  public class DataProviderCadValueKindType : DataProviderTableCad {
    #region Felder

    /// <summary>
    /// Wertartschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId ValueKindId;

    /// <summary>
    /// Typ
    /// </summary>
    public readonly DefinitionFieldString Type;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderCadValueKindType</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderCadValueKindType(DatabaseManager inDatabaseManager) 
      : base(inDatabaseManager, "CALROREX_CAD_VALUE_KIND_TYPE", "CadValueKindType") {
      // There is one type row per value kind, keyed by VALUE_KIND_ID.
      ValueKindId = new DefinitionFieldIntegerId(this, "VALUE_KIND_ID");
      Type = new DefinitionFieldString(this, "TYPE", 255);

      KeyFields(ValueKindId);
    }
    #endregion Konstruktoren
  }
}
