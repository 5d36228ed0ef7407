using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für Gebäude aus der Costline Datenbank bereitstellt.
  /// </summary>
  public class DataProviderCadBuilding : DataProviderTableCad {
    #region Felder

    /// <summary>
    /// Projektschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger ProjectId;

    /// <summary>
    /// Variantenschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger VariantId;

    /// <summary>
    /// Gebäudeschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId BuildingId;

    /// <summary>
    /// Gebäudename
    /// </summary>
    public readonly DefinitionFieldString Name;

    /// <summary>
    /// Gebäudebeschreibung
    /// </summary>
    public readonly DefinitionFieldString Description;

    /// <summary>
    /// Niveau (0.00 beziehungsweise der kleinste Niveauwert ist die Oberkante der Bodenplatte)
    /// </summary>
    public readonly DefinitionFieldDouble Niveau;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderCadBuilding</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderCadBuilding(DatabaseManager inDatabaseManager)
      : base(inDatabaseManager, "CALROREX_CAD_BUILDING", "CadBuilding") {
      // Each field object is bound to this provider and named after its column. The numbers after
      // string fields are maximum lengths, and those after double fields are decimal places.
      ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
      VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
      BuildingId = new DefinitionFieldIntegerId(this, "BUILDING_ID");
      Name = new DefinitionFieldString(this, "NAME", 255);
      Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
      // Two decimal places, so a level of 3.456 is kept to 0.01 precision.
      Niveau = new DefinitionFieldDouble(this, "NIVEAU", 2);

      // BUILDING_ID alone identifies a row. Project and variant are plain filter columns.
      KeyFields(BuildingId);
    }

    #endregion Konstruktoren


    #region Methoden

    /// <summary>
    /// Löscht alle Datensätze einer bestimmten Variante aus dieser Tabelle.
    /// </summary>
    /// <param name="transaction">Transaktion</param>
    /// <param name="projectId">Projektschlüssel</param>
    /// <param name="variantId">Variantenschlüssel</param>
    public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId) {
      // Both conditions must hold, so only rows of this one variant in this one project are
      // removed. Other variants of the same project stay.
      Delete(transaction, DatabaseHelper.Condition(ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                          DatabaseHelper.Condition(VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
    }


    /// <summary>
    /// Ermittelt die eindeutigen Schlüssel aller Gebäude in einer bestimmten Variante.
    /// </summary>
    /// <param name="projectId">Projektschlüssel</param>
    /// <param name="variantId">Variantenschlüssel</param>
    /// <param name="buildingIdList">Liste der eindeutigen Schlüssel</param>
    public void GetBuildingIdList(int projectId, int variantId, ref List<int> buildingIdList) {
      // The out flag from FieldAsInteger decides whether a row is taken. A row is added only when
      // it comes back false.
      bool suc = false;
      int buildingId = 0;
      StringBuilder stringBuilder = new StringBuilder();
      // The keys are written straight into the SQL text as integers. DISTINCT keeps a building
      // from being listed twice.
      stringBuilder.AppendFormat("SELECT DISTINCT {0} FROM {1} WHERE {2} = {3} AND {4} = {5}",
                                 BuildingId.FullName, TableName, ProjectId.FullName, projectId, VariantId.FullName, variantId);
      // Results are appended to the caller's list, which is never cleared, so repeated calls
      // accumulate entries.
      DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(stringBuilder.ToString());
      while (databaseQuery.Read()) {
        buildingId = databaseQuery.FieldAsInteger(BuildingId.FieldName, out suc);
        if (!suc) {
          buildingIdList.Add(buildingId);
        }
      }
    }


    /// <summary>
    /// Ermittelt die eindeutigen Schlüssel und Namen aller Gebäude in einer bestimmten Variante.
    /// </summary>
    /// <param name="projectId">Projektschlüssel</param>
    /// <param name="variantId">Variantenschlüssel</param>
    /// <param name="buildingIdList">Liste der eindeutigen Schlüssel</param>
    /// <param name="buildingNameList">Liste der Namen</param>
    public void GetBuildingList(int projectId, int variantId, ref List<int> buildingIdList, ref List<string> buildingNameList) {
      // Same read rule as GetBuildingIdList: a row is added only when the out flag is false.
      bool suc = false;
      int buildingId = 0;
      string name;
      StringBuilder stringBuilder = new StringBuilder();
      // There is no DISTINCT here, so each row yields one id/name pair.
      stringBuilder.AppendFormat("SELECT {0}, {1} FROM {2} WHERE {3} = {4} AND {5} = {6}", BuildingId.FullName, Name.FullName,
                                 TableName, ProjectId.FullName, projectId, VariantId.FullName, variantId);
      DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(stringBuilder.ToString());
      while (databaseQuery.Read()) {
        buildingId = databaseQuery.FieldAsInteger(BuildingId.FieldName, out suc);
        if (!suc) {
          name = databaseQuery.FieldAsString(Name.FieldName);
          // Both lists grow together, so index i in the id list matches index i in the name list.
          // Callers may rely on this pairing.
          buildingIdList.Add(buildingId);
          buildingNameList.Add(name);
        }
      }
    }
    #endregion Methoden
  }
}
