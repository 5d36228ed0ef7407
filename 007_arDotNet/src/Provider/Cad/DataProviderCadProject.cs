using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für Projekte aus der CALROREX CAD-Datenbank bereitstellt.
  /// </summary>
  public class DataProviderCadProject : DataProviderTableCad {
    #region Felder

    /// <summary>
    /// Projektschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId ProjectId;

    /// <summary>
    /// Normschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger NormId;

    /// <summary>
    /// Projektnummer
    /// </summary>
    public readonly DefinitionFieldString Number;

    /// <summary>
    /// Projektname
    /// </summary>
    public readonly DefinitionFieldString Name;

    /// <summary>
    /// Projektbeschreibung
    /// </summary>
    public readonly DefinitionFieldString Description;

    /// <summary>
    /// Katalogdateieigentümer ("CALROREX" oder "FC-Cus")
    /// </summary>
    public readonly DefinitionFieldInteger CatOwner;

    /// <summary>
    /// Katalogdateiversion
    /// </summary>
    public readonly DefinitionFieldInteger CatVersion;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderCadProject</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderCadProject(DatabaseManager inDatabaseManager)
      : base(inDatabaseManager, "CALROREX_CAD_PROJECT", "CadProject") {
      // PROJECT_ID is the sole key.
      ProjectId = new DefinitionFieldIntegerId(this, "PROJECT_ID");
      NormId = new DefinitionFieldInteger(this, "NORM_ID");
      Number = new DefinitionFieldString(this, "NUMBER", 255);
      Name = new DefinitionFieldString(this, "NAME", 255);
      // The project description allows 4095 characters, more than the 255 used for the other text
      // columns.
      Description = new DefinitionFieldString(this, "DESCRIPTION", 4095);
      // The property names CatOwner and CatVersion map to the columns KAT_EIGNER and KAT_VERSION.
      // Renaming a property does not rename its column.
      CatOwner = new DefinitionFieldInteger(this, "KAT_EIGNER");
      CatVersion = new DefinitionFieldInteger(this, "KAT_VERSION");

      KeyFields(ProjectId);
    }

    #endregion Konstruktoren
  }
}
