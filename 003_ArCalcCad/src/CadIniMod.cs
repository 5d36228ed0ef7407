using System;
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Provider;
using Cutil2dll;

namespace ArCalcCad
{
  /// <summary>
  /// Datencontainer für Parameter aus ini-Datei
  /// </summary>
  public class CadIniMod : CadDataModLangBase
  {
    /// <summary>
    /// eindeutiger Schlüssel für Parameter (eindeutig: Abschnitt + Parameter)
    /// </summary>
    public string Key => Section + Name;

    /// <summary>
    /// Abschnitt im Dokument der ini-Datei (für Lesen und Schreiben verwenden)
    /// </summary>
    public string Section { get; set; }

    /// <summary>
    /// Parameter im Dokument der ini-Datei (für Lesen und Schreiben verwenden)
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Abschnitt im Dokument der ini-Datei (für Darstellung zum Benutzer verwenden)
    /// </summary>
    public string DisplaySection { get; set; }

    /// <summary>
    /// Parameter im Dokument der ini-Datei (für Darstellung zum Benutzer verwenden)
    /// </summary>
    public string DisplayName { get; set; }

    /// <summary>
    /// aktueller Parameterwert
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="id"></param>
    public CadIniMod(int id) : base(id) { }

    /// <summary>
    /// Verknüpfung aller Daten zur Übergabe für Import, Export
    /// </summary>
    public string ExportString()
    {
      // Fields are joined with ';' and nothing is escaped, so a ';' inside any field shifts the
      // columns for a reader that splits on ';'.
      return Section + ";" + Name + ";" + DisplaySection + ";" + DisplayName + ";" + Value;
    }

    /// <summary>
    /// Kopieren der Daten
    /// </summary>
    public override bool CopyFrom(CadModBase o)
    {
      // Copies only when the base copy succeeds and the source is a CadIniMod; otherwise returns
      // false.
      if (base.CopyFrom(o)) {
        CadIniMod other = o as CadIniMod;
        if (other != null) {
          this.Section = other.Section;
          this.Name = other.Name;
          this.DisplaySection = other.DisplaySection;
          this.DisplayName = other.DisplayName;
          this.Value = other.Value;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Speichern der geänderten Daten in den Datenbestand
    /// </summary>
    public void WriteToDB()
    {
      bool langStateIst1;
      DataObjectCadIni dataObjectCadIniNow;
      {
        var dataCollectionCadIni = DB.Get().NewDataCollectionCadIni();
        dataCollectionCadIni.SelectByIniId(Id, DB.Get().LanguageInfo.Id);
        // Anything other than exactly one row for this language creates a new row, so the current
        // language gets its own entry.
        if (dataCollectionCadIni.Count == 1) {
          dataObjectCadIniNow = dataCollectionCadIni[0];
        } else {
          dataObjectCadIniNow = new DataObjectCadIni(dataCollectionCadIni);
          dataObjectCadIniNow.IniId.NewId();
          dataObjectCadIniNow.LanguageId.Value = DB.Get ().LanguageInfo.Id;
          dataObjectCadIniNow.LanguageState.Value = 0;
        }
        dataObjectCadIniNow.Section.Value = Util.String2DbString(Section);
        dataObjectCadIniNow.Name.Value = Util.String2DbString(Name);
        dataObjectCadIniNow.DispSection.Value = Util.String2DbString(DisplaySection);
        dataObjectCadIniNow.DispName.Value = Util.String2DbString(DisplayName);
        dataObjectCadIniNow.Value.Value = Util.String2DbString(Value);

        // The LanguageId field is passed to CompareTo so it is left out of the comparison.
        List<DefinitionFieldBase> definitionFieldList = new List<DefinitionFieldBase>() { DB.Get().DataProviderCadIni.LanguageId };
        langStateIst1 = false;
        int parentLangId = DB.Get().LanguageInfo.Id;
        // Walks up the language tree to the nearest ancestor that has this entry; langStateIst1 is
        // true only if that entry equals the new one.
        while (DB.Get().LanguageTree.GetParentLanguageId(parentLangId, out parentLangId)) {
          dataCollectionCadIni.SelectByIniId (Id, parentLangId);
          if (dataCollectionCadIni.Count == 1) {
            langStateIst1 = dataCollectionCadIni [0].CompareTo (dataObjectCadIniNow, definitionFieldList);
            break;
          }
        }
      }

      WriteToDB(dataObjectCadIniNow, langStateIst1);
    }
  }
}
