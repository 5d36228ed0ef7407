using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für Objektkosten aus der Costline CAD-Datenbank bereitstellt.
  /// </summary>
  public class DataProviderCadObjectCost : DataProviderCadObjectData {
    #region Felder

    /// <summary>
    /// Gewerkeschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger CraftId;

    /// <summary>
    /// Kostenzeilenschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId CostId;

    /// <summary>
    /// Kostenzeilenname
    /// </summary>
    public readonly DefinitionFieldString CostName;

    /// <summary>
    /// Zuordnung in der Kostenrechnung
    /// </summary>
    public readonly DefinitionFieldInteger AssignId;

    /// <summary>
    /// Formel zur Zuordnung in der Kostenrechnung
    /// </summary>
    public readonly DefinitionFieldString AssignFormula;

    /// <summary>
    /// Kz. automatische Ermittlung (nur streng interne AVA)
    /// </summary>
    public readonly DefinitionFieldBoolean AutoFlag;

    /// <summary>
    /// Objektmaßwert
    /// </summary>
    public readonly DefinitionFieldDouble Value;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderCadObjectCost</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderCadObjectCost(DatabaseManager inDatabaseManager)
      : base(inDatabaseManager, "CALROREX_CAD_OBJECT_COST", "CadObjectCost") {
      // Cost rows are keyed by COST_ID. The craft and assignment columns are only plain
      // references.
      CraftId = new DefinitionFieldInteger(this, "CRAFT_ID");
      CostId = new DefinitionFieldIntegerId(this, "COST_ID");
      CostName = new DefinitionFieldString(this, "COST_NAME", 255);
      AssignId = new DefinitionFieldInteger(this, "ASSIGN_ID");
      AssignFormula = new DefinitionFieldString(this, "ASSIGN_FORMULA", 255);
      AutoFlag = new DefinitionFieldBoolean(this, "AUTO_FLAG");
      // Four decimal places, so a measure of 1.23456 is kept as 1.2346.
      Value = new DefinitionFieldDouble(this, "VALUE", 4);

      KeyFields(CostId);
    }

    #endregion Konstruktoren
  }
}
