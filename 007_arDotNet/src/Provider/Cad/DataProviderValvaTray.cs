using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für Geschosse aus der Costline Datenbank bereitstellt.
  /// </summary>
  public class DataProviderValvaTray : DataProviderTableCad {
    #region Felder

    /// <summary>
    /// Gebäudeschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger BuildingId;

    /// <summary>
    /// Geschossschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId StoreyId;

    /// <summary>
    /// Geschossnummer
    /// </summary>
    public readonly DefinitionFieldInteger Number;

    /// <summary>
    /// Geschossname
    /// </summary>
    public readonly DefinitionFieldString Name;

    /// <summary>
    /// Geschosshöhe
    /// </summary>
    public readonly DefinitionFieldDouble Height;

    /// <summary>
    /// Fußbodenhöhe
    /// </summary>
    public readonly DefinitionFieldDouble Start;

    /// <summary>
    /// Rohbauhöhe
    /// </summary>
    public readonly DefinitionFieldDouble RawHeight;

    /// <summary>
    /// Dicke des Bodenaufbaus
    /// </summary>
    public readonly DefinitionFieldDouble FloorWidth;

    /// <summary>
    /// Dicke des Deckenaufbaus
    /// </summary>
    public readonly DefinitionFieldDouble CeilingWidth;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderValvaTray</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderValvaTray(DatabaseManager inDatabaseManager)
      : base(inDatabaseManager, "CALROREX_CAD_STOREY", "ValvaTray") {
      // BUILDING_ID is a plain reference used by DeleteByBuildingId. STOREY_ID alone is the key.
      BuildingId = new DefinitionFieldInteger(this, "BUILDING_ID");
      StoreyId = new DefinitionFieldIntegerId(this, "STOREY_ID");
      Number = new DefinitionFieldInteger(this, "NUMBER");
      Name = new DefinitionFieldString(this, "NAME", 255);
      // All height and thickness values are kept to two decimal places, so 2.755 is stored at 0.01
      // precision.
      Height = new DefinitionFieldDouble(this, "HEIGHT", 2);
      Start = new DefinitionFieldDouble(this, "START", 2);
      RawHeight = new DefinitionFieldDouble(this, "RAW_HEIGHT", 2);
      FloorWidth = new DefinitionFieldDouble(this, "FLOOR_WIDTH", 2);
      CeilingWidth = new DefinitionFieldDouble(this, "CEILING_WIDTH", 2);

      KeyFields(StoreyId);
    }
    #endregion Konstruktoren


    #region Methoden

    /// <summary>
    /// Löscht alle Datensätze eines bestimmten Gebäudes aus dieser Tabelle.
    /// </summary>
    /// <param name="transaction">Transaktion</param>
    /// <param name="buildingId">Gebäudeschlüssel</param>
    public void DeleteByBuildingId(Transaction transaction, int buildingId) {
      // This removes all storeys of the building. Objects on those storeys are removed separately
      // through DataProviderCadObject.DeleteByStoreyId.
      Delete(transaction, DatabaseHelper.Condition(BuildingId.FullName, DatabaseHelper.Operator.Equal, buildingId));
    }
    #endregion Methoden
  }
}
