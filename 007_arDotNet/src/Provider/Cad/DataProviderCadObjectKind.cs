using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Klasse, die den Datenzugriff für Objektarten aus der Costline CAD-Datenbank bereitstellt.
  /// </summary>
  public class DataProviderCadObjectKind : DataProviderTableCad {
    #region Felder

    /// <summary>
    /// Objektartschlüssel
    /// </summary>
    public readonly DefinitionFieldIntegerId ObjectKindId;

    /// <summary>
    /// Objektartname
    /// </summary>
    public readonly DefinitionFieldString Name;

    /// <summary>
    /// Objektartbeschreibung
    /// </summary>
    public readonly DefinitionFieldString Description;

    /// <summary>
    /// Normschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger NormId;

    /// <summary>
    /// Sprachenschlüssel
    /// </summary>
    public readonly DefinitionFieldInteger LanguageId;

    #endregion Felder


    #region Konstruktoren

    /// <summary>
    /// Erzeugt eine neue Instanz der Klasse <c>DataProviderCadObjectKind</c>.
    /// </summary>
    /// <param name="inDatabaseManager">Verwaltungsobjekt der Datenbank</param>
    public DataProviderCadObjectKind(DatabaseManager inDatabaseManager) 
      : base(inDatabaseManager, "CALROREX_CAD_OBJECT_KIND", "CadObjectKind") {
      // Unlike the other providers, this one declares three key fields, so a row is identified by
      // kind, norm and language together.
      ObjectKindId = new DefinitionFieldIntegerId(this, "OBJECT_KIND_ID");
      Name = new DefinitionFieldString(this, "NAME", 255);
      Description = new DefinitionFieldString(this, "DESCRIPTION", 255);
      NormId = new DefinitionFieldInteger(this, "NORM_ID");
      LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");

      KeyFields(ObjectKindId);
      // Each KeyFields call adds to the key. Removing one would change which rows count as the
      // same record.
      KeyFields(NormId);
      KeyFields(LanguageId);
    }

    #endregion Konstruktoren


    #region Methoden

    /// <summary>
    /// Stellt sicher, dass der letzte vergebene Schlüssel nicht geringer ist als der angegebene.
    /// </summary>
    /// <param name="objectKindId">Objektartschlüssel</param>
    public void EnsureCorrectLastId(int objectKindId) {
      // The last issued id is held by the last-id provider. This call raises it to at least
      // objectKindId, so newly generated ids do not fall below an id inserted explicitly.
      DatabaseManagerCad.DataProviderCadLastId.EnsureCorrectLastId(this, ObjectKindId.FieldName, objectKindId);
    }
    #endregion Methoden
  }
}
