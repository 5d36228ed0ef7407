using System;
using System.Collections.Generic;
using System.Globalization;
using arDotNet.Provider.Cad;
using Cutil2dll;

namespace ArCalcCad
{
  /// <summary>
  /// Manager für Parameter aus ini-Datei
  /// </summary>
  public static class CadIniBroker
  {
    /// <summary>
    /// Liste aller Parameter, Schlüssel für den Zugriff: Abschnitt + Parameter
    /// </summary>
    public static Dictionary<string, CadIniMod> IniVals { get; }
      = new Dictionary<string, CadIniMod>();

    /// <summary>
    /// Linear search, because the dictionary is keyed by Section + Name, not by id.
    /// </summary>
    public static CadIniMod GetIniById(int id)
    {
      foreach (var cadIniMod in IniVals.Values) {
        if(cadIniMod.Id == id) {
          return cadIniMod;
        }
      }
      return null;
    }

    /// <summary>
    /// Abrufen eines Parameters mit Abschnitt und Parameter
    /// </summary>
    /// <param name="section">Abschnitt</param>
    /// <param name="name">Parameter</param>
    /// <returns>gefundener Eintrag</returns>
    public static CadIniMod GetIniByKey(string section, string name)
    {
      // The key is a plain concatenation, so "ab"+"c" and "a"+"bc" collide.
      return IniVals.TryGetValue(section + name, out var val) ? val : null;
    }

    /// <summary>
    /// Ermitteln der (markierten) gelöschten Parameter
    /// </summary>
    /// <param name="deletedIniIdList">Liste der (markierten) gelöschten Parameter</param>
    /// <returns>Anzahl der (markierten) gelöschten Parameter</returns>
    static int GetDeletedIniVals(ref List<int> deletedIniIdList)
    {
      deletedIniIdList.Clear();

      var dataCollectionCadIni = DB.Get().NewDataCollectionCadIni();
      dataCollectionCadIni.SelectDeleted(DB.Get().LanguageInfoList);
      for (int i = 0; i < dataCollectionCadIni.Count; i++) {
        // An id deleted in several languages is listed only once.
        if (!deletedIniIdList.Contains(dataCollectionCadIni[i].IniId.Value)) {
          deletedIniIdList.Add(dataCollectionCadIni[i].IniId.Value);
        }
      }
      return deletedIniIdList.Count;
    }

    /// <summary>
    /// Einlesen aller iN-Parameter aus der Datenbank
    /// </summary>
    internal static void ReadIniVals()
    {
      // Rebuilds the whole cache; entries marked deleted in any language are left out.
      IniVals.Clear();

      var deletedIniIdList = new List<int>();
      GetDeletedIniVals(ref deletedIniIdList);

      DataCollectionCadIni dataCollectionCadIni = DB.Get().NewDataCollectionCadIni();
      // Languages are read in list order and the first row per key wins, so earlier languages take
      // precedence.
      foreach (var lang in DB.Get().LanguageInfoList) {
        dataCollectionCadIni.SelectByLanguageId(lang.Id, deletedIniIdList);
        for (int iCadIni = 0; iCadIni < dataCollectionCadIni.Count; iCadIni++) {
          bool hideParam = false;
          var dataObjectCadIni = dataCollectionCadIni[iCadIni];
          if (!IniVals.ContainsKey(dataObjectCadIni.Section.Value + dataObjectCadIni.Name.Value)) {
            // Some entries are hidden per edition; a hidden entry is not cached, so the defaults
            // below would create it again in the database.
            if (dataObjectCadIni.Section.Value == "general") {
              hideParam = dataObjectCadIni.Name.Value == "incremental_eval"
                          || dataObjectCadIni.Name.Value == "font_size";
              if (!hideParam) {
                if (SystemUtil.IsBimConnect()) {
                  hideParam = dataObjectCadIni.Name.Value == "report_data"
                    || dataObjectCadIni.Name.Value == "report_images_nosolid"
                    || dataObjectCadIni.Name.Value == "allot_auto" 
                    || dataObjectCadIni.Name.Value == "bauad_ekp"                    
                    || dataObjectCadIni.Name.Value == "owner"
                    || dataObjectCadIni.Name.Value == "version";
                } else if (SystemUtil.IsBim2Cost()) {
                  hideParam = dataObjectCadIni.Name.Value == "show_unknown_mat_dlg";
                } else {
                  hideParam = dataObjectCadIni.Name.Value == "allot_auto"
                    || dataObjectCadIni.Name.Value == "bauad_ekp"                    
                    || dataObjectCadIni.Name.Value == "owner"
                    || dataObjectCadIni.Name.Value == "version"
                    || dataObjectCadIni.Name.Value == "show_unknown_mat_dlg";
                }
              }
            } else if (dataObjectCadIni.Section.Value == "text") {
              if (SystemUtil.IsBimConnect()) {
                hideParam = dataObjectCadIni.Name.Value == "company"
                  || dataObjectCadIni.Name.Value == "road"
                  || dataObjectCadIni.Name.Value == "city"
                  || dataObjectCadIni.Name.Value == "phone"
                  || dataObjectCadIni.Name.Value == "fax"
                  || dataObjectCadIni.Name.Value == "mail";
              }
            } else if(dataObjectCadIni.Section.Value == "database") {
              hideParam = dataObjectCadIni.Name.Value == "server_ini_dir_bauad";
            } else if(dataObjectCadIni.Section.Value == "bauad") {
              // bauad_path stays visible only in Bim2Cost that is not also BimConnect.
              if (!SystemUtil.IsBim2Cost() || SystemUtil.IsBimConnect()) {
                hideParam = dataObjectCadIni.Name.Value == "bauad_path";
              }
            }
            if (!hideParam) {
              AddIniVal(dataObjectCadIni);
            }
          }
        }
      }
      // BIMConnect mit/ohne Referenz-Daten?
      if (!SystemUtil.IsBimConnect()) {
        CheckIniSetting("general", "report_data", 0);
        CheckIniSetting("general", "all_reports", 0);
        CheckIniSetting("general", "report_images_nosolid", 0);
        CheckIniSetting("text", "company", "Beispiel Software AG");
        CheckIniSetting("text", "road", "Musterweg 1");
        CheckIniSetting("text", "city", "A-1000 Musterstadt");
        CheckIniSetting("text", "phone", "Tel +43(0)1 5550100");
        CheckIniSetting("text", "fax", "Fax +43(0)1 5550100 90");
        CheckIniSetting("text", "mail", "office@company.example");
      }
      if(SystemUtil.IsBimConnect()) {
        CheckIniSetting("general", "show_unknown_mat_dlg", 1);
      } else if(SystemUtil.IsBim2Cost()) {
        CheckIniSetting("bauad", "bauad_path", string.Empty);
        CheckIniSetting("general", "allot_auto", 0);
        CheckIniSetting("general", "bauad_ekp", 1);
      }
    }

    /// <summary>
    /// Hinzufügen eines Parameters
    /// </summary>
    /// <param name="dataObjectCadIni">die Datenbank-Zeile</param>
    /// <returns>hinzugefügter Parameter</returns>
    static CadIniMod AddIniVal(DataObjectCadIni dataObjectCadIni)
    {
      if (!IniVals.ContainsKey(dataObjectCadIni.Section.Value + dataObjectCadIni.Name.Value)) {
        var cadIni = new CadIniMod(dataObjectCadIni.IniId.Value)
        {
          Section = dataObjectCadIni.Section.Value,
          Name = dataObjectCadIni.Name.Value,
          DisplaySection = dataObjectCadIni.DispSection.Value,
          DisplayName = dataObjectCadIni.DispName.Value,
          Value = dataObjectCadIni.Value.Value,
        };
        // Add cannot throw here because the key was checked just above.
        IniVals.Add(cadIni.Key, cadIni);
        return cadIni;
      }
      return null;
    }

    /// <summary>
    /// Erzeugt einen neuen Parameter
    /// </summary>
    /// <param name="section">Schlüssel-Abschnitt</param>
    /// <param name="name">Schlüssel-Parameter</param>
    /// <param name="value">Initialwert</param>
    /// <returns>erzeugter Parameter</returns>

    public static CadIniMod CreateIniVal(string section, string name, string value)
    {
      var dataCollectionCadIni = DB.Get().NewDataCollectionCadIni();
      var trans = DB.Get().NewTransaction();
      DataObjectCadIni dataObjectCadIni;
      try {
        // The new row is saved in its own transaction; on failure it is cancelled and the
        // exception rethrown, leaving the cache unchanged.
        trans.Start();

        dataObjectCadIni = new DataObjectCadIni(dataCollectionCadIni);
        dataObjectCadIni.IniId.NewId();

        dataObjectCadIni.Section.Value = section;
        dataObjectCadIni.Name.Value = name;
        dataObjectCadIni.DispSection.Value = section;
        dataObjectCadIni.DispName.Value = name;
        dataObjectCadIni.Value.Value = value;
        dataObjectCadIni.LanguageId.Value = DB.Get().LanguageInfo.Id;
        dataObjectCadIni.LanguageState.Value = 0;

        dataObjectCadIni.Save(trans);

        trans.Commit();
      }
      catch (Exception) {
        if (trans.Active)
          trans.Cancel();
        throw;
      }

      // Returns null if the key is already cached, and SetIniString would then fail on WriteToDB.
      return AddIniVal(dataObjectCadIni);
    }

    /// <summary>
    /// Setzen eines string-Parameters
    /// </summary>
    /// <param name="section">Schlüssel-Abschnitt</param>
    /// <param name="name">Schlüssel-Parameter</param>
    /// <param name="value">Wert</param>
    public static void SetIniString(string section, string name, string value)
    {
      // Null is stored as an empty string so the value is never null in the cache or database.
      if (value == null) {
        value = string.Empty;
      }

      CadIniMod cadIniParam = GetIniByKey(section, name);
      if (cadIniParam == null) {
        // A new entry is saved once in CreateIniVal and again by WriteToDB below.
        cadIniParam = CreateIniVal(section, name, value);
      } else {
        cadIniParam.Value = value;
      }
      cadIniParam.WriteToDB();
    }

    /// <summary>
    /// Setzen eines int-Parameters
    /// </summary>
    /// <param name="section">Schlüssel-Abschnitt</param>
    /// <param name="name">Schlüssel-Parameter</param>
    /// <param name="value">Wert</param>
    public static void SetIniInt(string section, string name, int value)
    {
      // Invariant culture keeps the stored text the same on every system, e.g. 3.5 is always
      // "3.5".
      SetIniString(section, name, value.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Setzen eines float-Parameters
    /// </summary>
    /// <param name="section">Schlüssel-Abschnitt</param>
    /// <param name="name">Schlüssel-Parameter</param>
    /// <param name="value">Wert</param>
    public static void SetIniFloat(string section, string name, float value)
    {
      SetIniString(section, name, value.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Setzen eines Header-Farbizien-Parameters
    /// </summary>
    /// <param name="objectKindId">Cad-Objekt-Art</param>
    /// <param name="pen">Pennummer</param>
    public static void SetIniColor(int objectKindId, int pen)
    {
      SetIniString("object_kind_pen", objectKindId.ToString(), pen.ToString());
    }

    /// <summary>
    /// Abrufen eines string-Parameters
    /// </summary>
    /// <param name="section">Schlüssel-Abschnitt</param>
    /// <param name="name">Schlüssel-Parameter</param>
    /// <param name="def">Standardwert, falls Parameter nicht verfügbar</param>
    /// <returns>Wert des Parameters</returns>
    public static string GetIniString(string section, string name, string def)
    {
      // The default is used only when the key is missing, not when the stored value is empty.
      return GetIniByKey(section, name)?.Value ?? def;
    }

    /// <summary>
    /// Abrufen eines int-Parameters
    /// </summary>
    /// <param name="section">Schlüssel-Abschnitt</param>
    /// <param name="name">Schlüssel-Parameter</param>
    /// <param name="def">Standardwert, falls Parameter nicht verfügbar</param>
    /// <returns>Wert des Parameters</returns>
    public static int GetIniInt(string section, string name, int def)
    {
      var str = GetIniString(section, name, def.ToString(CultureInfo.InvariantCulture));
      // Missing keys fall back to def, but an empty or unparsable stored value returns 0, not def.
      if (!string.IsNullOrEmpty(str) && int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out var res)) {
        return res;
      }
      return 0;
    }

    /// <summary>
    /// Abrufen eines float-Parameters
    /// </summary>
    /// <param name="section">Schlüssel-Abschnitt</param>
    /// <param name="name">Schlüssel-Parameter</param>
    /// <param name="def">Standardwert, falls Parameter nicht verfügbar</param>
    /// <returns>Wert des Parameters</returns>
    public static float GetIniFloat(string section, string name, float def)
    {
      var str = GetIniString(section, name, def.ToString(CultureInfo.InvariantCulture));
      if (!string.IsNullOrEmpty(str) && float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out var res)) {
        return res;
      }
      return 0;
    }

    /// <summary>
    /// Abrufen eines Header-Farbiziens-Parameters
    /// </summary>
    /// <param name="objectKindId">Cad-Objekt-Art</param>
    /// <param name="pen">Pennummer</param>
    /// <returns>Wert des Parameters</returns>
    public static bool GetIniColor(int objectKindId, out int pen)
    {
      pen = 0;
      var colDef = GetIniString("object_kind_pen", objectKindId.ToString(), "");
      // Only the first ';'-separated field holds the pen number; pen is 0 when false is returned.
      if (colDef?.Length > 0) {
        var split = colDef.Split(';');
        if (split.Length > 0) {
          return int.TryParse(split[0], out pen);
        }
      }
      return false;
    }

    /// <summary>
    /// Prüfen, ob ein Parameter bereits definiert ist - falls nicht, dann setzen auf den Standardwert.
    /// </summary>
    /// <param name="section">Schlüssel-Abschnitt</param>
    /// <param name="name">Schlüssel-Parameter</param>
    /// <param name="value">Standardwert (string)</param>
    public static void CheckIniSetting(string section, string name, string value)
    {
      if (CadIniBroker.GetIniByKey(section, name) == null) {
        CadIniBroker.SetIniString(section, name, value);
      }
    }

    /// <summary>
    /// Prüfen, ob ein Parameter bereits definiert ist - falls nicht, dann setzen auf den Standardwert.
    /// </summary>
    /// <param name="section">Schlüssel-Abschnitt</param>
    /// <param name="name">Schlüssel-Parameter</param>
    /// <param name="value">Standardwert (int)</param>
    public static void CheckIniSetting(string section, string name, int value)
    {
      if (CadIniBroker.GetIniByKey(section, name) == null) {
        CadIniBroker.SetIniInt(section, name, value);
      }
    }
  }
}
