using System;
using System.Collections.Generic;
using System.Data;

using arDotNet.Provider.Cad;  // DB
using CutilDotNet.Util;           // AppLogging
using ExcelDotNet;            // ExcelReport

namespace ArCalcCad.ExportData
{
  /// <summary>
  /// Hauptklasse zur Bestimmung der ausgebbaren DataSets von CAD
  /// </summary>
  public class ExportCadData
  {
    /// <summary>
    /// Normdatei-Objekt, das zur Zeit für die Export-Daten benutzt wird
    /// </summary>
    private Norm loadedNorm = null;

    /// <summary>
    /// Initialisieren der Exportdaten-Quelle (Übergabe-Variante).
    /// </summary>
    /// <param name="reportPathList">Liste der Pfade zur Textdatei für Excel-Reports</param>
    /// <remarks>
    /// Implementierung des Delegate DataSetFunc für ExcelReport::.SetDataSet
    /// </remarks>
    public void Initialize(List<string> reportPathList)
    {
      // Report texts must be loaded before the data set callback is registered, because the
      // callback relies on ExcelReport.ReportText already holding the project and company values.
      InitReportTexts(reportPathList);

      ExcelReport.SetDataSet(new DataSetFunc(GetDataSet));
    }

    /// <summary>
    /// Initialisieren der Report-Variablen abhängig von CAD
    /// </summary>
    /// <param name="reportPathList">Liste der Pfade zur Textdatei für Excel-Reports</param>
    private void InitReportTexts(List<string> reportPathList)
    {
      // The text file is only read again when the norm in use has changed since the last load;
      // otherwise the values already read are kept and only the variables below are overwritten.
      if (loadedNorm == null || loadedNorm != DB.Get().Norm)
      {
        // The text store is cleared before reading so that entries from the previous norm's file
        // do not remain mixed in with the new ones.
        ExcelReport.ReportText.Clear();
        ExcelReport.ReportText.Read(reportPathList);
        loadedNorm = DB.Get().Norm;
      }
      // Without a loaded variant, VAR_PROJEKT and VAR_VARIANTE keep whatever value they had before
      // and are not reset.
      if (CadVariantBroker.CadVariant != null)
      {
        ExcelReport.ReportText.SetText("VAR_PROJEKT", CadVariantBroker.CadVariant.Number);
        ExcelReport.ReportText.SetText("VAR_VARIANTE", CadVariantBroker.CadVariant.Filename);
      }
      // Missing ini entries fall back to an empty string, so the header fields are always set,
      // even if only to empty text.
      ExcelReport.ReportText.SetText("VAR_FIRMA", CadIniBroker.GetIniString("text", "company", ""));
      ExcelReport.ReportText.SetText("VAR_STRASSE", CadIniBroker.GetIniString("text", "road", ""));
      ExcelReport.ReportText.SetText("VAR_ORT", CadIniBroker.GetIniString("text", "city", ""));
      ExcelReport.ReportText.SetText("VAR_TEL", CadIniBroker.GetIniString("text", "phone", ""));
      ExcelReport.ReportText.SetText("VAR_FAX", CadIniBroker.GetIniString("text", "fax", ""));
      ExcelReport.ReportText.SetText("VAR_MAIL", CadIniBroker.GetIniString("text", "mail", ""));
      // Only options with CraftId 0 become report texts, one key per value kind, formatted with
      // two decimals; for example ValueKindId 7 with value 2.5 gives OPT_VALKIND_7 = "2.50".
      foreach (CadOptionMod cadOptionMod in CadOptionBroker.Options.Values)
      {
        if (cadOptionMod.CraftId == 0)
        {
          string key = "OPT_VALKIND_" + cadOptionMod.ValueKindId.ToString();
          ExcelReport.ReportText.SetText(key, cadOptionMod.Value.ToString("F2"));
        }
      }
    }

    /// <summary>
    /// Report-spezifischen Datensatz ermitteln
    /// </summary>
    /// <param name="reportName">aktuell zu verwendender Excel-Report</param>
    /// <param name="reportData">Datenquelle: Daten</param>
    /// <param name="reportProp">Datenquelle: Eigenschaften</param>
    /// <param name="objectStates">interne Liste der Objekt-Stati</param>
    /// <param name="sustainability">Art der Nachhaltigkeits-Evaluation, 0=undefiniert/"", 1=DGNB, 2=LEED-MRc1 (5.WO)</param>
    /// <param name="dataLevel">zu exportierende Bauebenen (gesamtes Gebäude, Stockwerk)</param>
    /// <param name="dataSet">generierter Datensatz</param>
    /// <returns>Erfolgsmeldung</returns>
    public bool GetDataSet(string reportName, string reportData, string reportProp, List<string> objectStates,
      string sustainability, ExcelReportDataLevel dataLevel, out DataSet dataSet)
    {
      // Returns true only if at least one table was produced. A table that fails and is not
      // allowed to be empty throws away the whole data set, including tables that were already
      // added.
      dataSet = null;
      if (!string.IsNullOrEmpty(reportName))
      {
        // An unknown report name gives an empty list, which then fails initialisation, so the
        // result is false with dataSet null.
        List<ExportDataTable> exportDataTableList = GetExportDataTableList(reportName, reportData, reportProp);
        if (InitializeExportDataTableList(exportDataTableList, reportName, reportProp, objectStates, sustainability, dataLevel))
        {
          foreach (ExportDataTable exportDataTable in exportDataTableList)
          {
            DataTable dataTable;
            if (exportDataTable.GetDataTable(out dataTable))
            {
              if (dataSet == null)
              {
                dataSet = new DataSet();
              }
              // Table names must be unique within a DataSet, so a second table with the same name
              // is logged and dropped instead of letting Add throw.
              if (!dataSet.Tables.Contains(dataTable.TableName))
              {
                dataSet.Tables.Add(dataTable);
              }
              else
              {
                AppLogging.LogError("ArCalcExportData.GetDataSet: duplicate table \"" + dataTable.TableName + "\"");
              }
            }
            else if (!exportDataTable.AllowEmptyDataTable)
            {
              // A single required table that yields no data makes the whole report fail, with
              // dataSet null and a return value of false.
              dataSet = null;
              break;
            }
          }
        }
      }
      return dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0;
    }

    /// <summary>
    /// Liste der zu exportierenden Daten ermitteln.
    /// </summary>
    /// <param name="reportName">aktuell zu verwendender Excel-Report</param>
    /// <param name="reportData">Datenquelle: Daten</param>
    /// <param name="reportProp">Datenquelle: Eigenschaften</param>
    /// <returns>Liste für exportierende Data Tables</returns>
    /// <remarks>virtuell für vererbte Ableitungen</remarks>
    protected virtual List<ExportDataTable> GetExportDataTableList(string reportName, string reportData, string reportProp)
    {
      // Returns null for an empty name and an empty list for an unknown name; callers treat both
      // as "nothing to export".
      if (string.IsNullOrEmpty(reportName))
      {
        return null;
      }
      List<ExportDataTable> exportDataTableList = new List<ExportDataTable>();
      switch (reportName)
      {
        case "GrundFlaechen":
        case "GrundFlaechenAlternat":
        case "GrundFlaechenRaumnr":
          exportDataTableList.Add(new ExportFloorAreaDataTable(reportName));
          break;
        case "FreieBauteile":
        case "BkiBuildingData":
        case "TuerListeBilder":
        case "Columns":
        case "Einrichtung":
        case "EinrichtungSonst":
        case "Girder":
        case "Kamine":
        case "GrundFlaechenSumme":
        case "TuerListe":
        case "Rollladen":
          exportDataTableList.Add(new ExportObjectDataTable(reportName));
          break;
        case "generic::object":
          exportDataTableList.Add(new ExportObjectDataTable(reportName, reportData));
          break;
        case "generic::mainobject":
        case "generic::prodmapping":
          exportDataTableList.Add(new ExportObjectDataTable(reportName));
          break;
        case "WandFensterListe":
        case "DachFensterListe":
        case "FensterListeBilder":
        case "FensterListe":
        case "WandFensterListeBilder":
        case "DachFensterListeBilder":
        case "PaneList":
        case "PaneListImages":
          exportDataTableList.Add(new ExportWindowDataTable(reportName));
          break;
        case "Treppen":
#if GENERATION_TABLES  // left out of the build, see README
          exportDataTableList.Add(new ExportStairDataTable(reportName));
#endif
          break;
        case "FensterBankInnen":
        case "FensterBankAussen":
          exportDataTableList.Add(new ExportWindowSillDataTable(reportName));
          break;
        case "OpeningWindow":
        case "Opening":
        case "OpeningDoor":
        case "OpeningRoof":
        case "OpeningWall":
        case "OpeningFloor":
        case "OpeningWindowWall":
        case "OpeningWindowRoof":
          exportDataTableList.Add(new ExportOpeningDataTable(reportName));
          break;
        case "FlaechenNachweis":
        case "StoreyVolume":
        case "FlaechenNachweisJalvelin":
        case "FullStorey":
        case "AussenWand":
          exportDataTableList.Add(new ExportFormulaSerialDataTable(reportName));
          break;
        case "BuildingCoverageRatio":
        case "FloorAreaRatio":
          exportDataTableList.Add(new ExportFormulaSerialDataTable(reportName));
          // The coverage and floor area ratios also need the project values, supplied as a second
          // table named "projectvalue".
          exportDataTableList.Add(new ExportObjectDataTable("ProjectValue") { DataTableName = "projectvalue" });
          break;
        case "generic::formula":
          exportDataTableList.Add(new ExportFormulaSerialDataTable(reportName, reportData));
          break;
        case "FlaechenNachweisWohnen":
          exportDataTableList.Add(new ExportAreaCertificationDataTable(reportName));
          break;
        case "WohnFlaechen":
          exportDataTableList.Add(new ExportLivingAreaDataTable(reportName));
          break;
        case "LivingSpaceSectionSum":
        case "LivingSpaceSection":
          // Both section reports reuse the "WohnFlaechen" living-area table and add storey sums
          // under the name "storeyvalue", so the table contents do not depend on which of the two
          // names was requested.
          exportDataTableList.Add(new ExportLivingAreaDataTable("WohnFlaechen"));
          exportDataTableList.Add(new ExportObjectDataTable("GrundFlaechenSumme") { DataTableName = "storeyvalue" });
          break;
        // MAUERWERK
        case "WallOverview":
          exportDataTableList.Add(new ExportObjectWallDataTable(reportName));
          break;
        case "WandBetoniertGeschoss":
        case "WandSchichtenGeschoss":
        case "WandSchichtenMaterial":
        case "WandBetoniertTyp":
        case "WandGemauertGeschoss":
        case "WandGemauertMaterial":
#if GENERATION_TABLES  // left out of the build, see README
          exportDataTableList.Add(new ExportWallPartDataTable(reportName));
#endif
          break;
        case "WandTrockenGeschoss":
        case "WandTrockenMaterial":
        case "WandDiversGeschoss":
        case "WandDiversMaterial":
        case "AussenDaemmungGeschoss":
        case "AussenDaemmungMaterial":
        case "WandTrockenMontageGeschoss":
        case "WandTrockenMontageMaterial":
        case "WandMontageAussenGeschoss":
        case "WandMontageAussenMaterial":
        case "WandDiversInnenGeschoss":
        case "WandDiversInnenMaterial":
        case "WandMontageInnenGeschoss":
        case "WandMontageInnenMaterial":
          // Materialmengen und Schichten
#if GENERATION_TABLES  // left out of the build, see README
          exportDataTableList.Add(new ExportWallPlyDataTable(reportName));
#endif
          break;
        // RAUMBELÄGE
        case "WandBelagEinheitSumme":
        case "DeckenBelagMaterial":
        case "WandBelagEinheit":
        case "BodenBelagMaterial":
        case "DeckenBelagEinheit":
        case "BodenBelagEinheitSumme":
        case "BodenBelagEinheit":
        case "WandBelagMaterial":
        case "DeckenBelagEinheitSumme":
          exportDataTableList.Add(new ExportRoomCoveringDataTable(reportName));
          break;
        // FUSSBÖDEN UND DECKENBELÄGE
        case "BodenBelagSchichten":
        case "WandBelagSchichten":
        case "DeckenBelagSchichten":
          exportDataTableList.Add(new ExportRoomCoverPartDataTable(reportName));
          break;
        // FUNDAMENTE
        case "Fundamente":
          exportDataTableList.Add(new ExportFootingDataTable(reportName));
          break;
        // DECKEN
        case "BodenSchichten":
        case "BodenBeton":
          exportDataTableList.Add(new ExportFloorPartDataTable(reportName));
          break;
        case "BodenRaum":
        case "BodenListe":
          exportDataTableList.Add(new ExportFloorPlyDataTable(reportName));
          break;
        // DÄCHER
        case "DachSchichten":
        case "DachBoden":
          exportDataTableList.Add(new ExportRoofPartDataTable(reportName));
          break;
        case "DachFlaechenKanten":
          exportDataTableList.Add(new ExportStoreyDataTable(reportName));
          // The three tables for this report need distinct DataTableName values, or the
          // duplicate-name check in GetDataSet would drop two of them.
          exportDataTableList.Add(new ExportRoofPlyDataTable(reportName) { DataTableName = "roofply" });
          exportDataTableList.Add(new ExportRoofEdgeDataTable(reportName) { DataTableName = "roofedge" });
          break;
        case "HolzListe":
          exportDataTableList.Add(new ExportFramingTimberDataTable(reportName));
          break;
        case "RaumListe":
#if GENERATION_TABLES  // left out of the build, see README
          exportDataTableList.Add(new ExportRoomDataTable("RaumListe") { DataTableName = "room" });
          // The covering tables may be empty, so a room without floor, wall or ceiling coverings
          // still yields a report.
          exportDataTableList.Add(new ExportRoomCoveringDataTable("BodenBelagEinheit") { DataTableName = "floorcover", AllowEmptyDataTable = true });
          exportDataTableList.Add(new ExportRoomCoveringDataTable("WandBelagEinheit") { DataTableName = "wallcover", AllowEmptyDataTable = true });
          exportDataTableList.Add(new ExportRoomCoveringDataTable("DeckenBelagEinheit") { DataTableName = "ceilingcover", AllowEmptyDataTable = true });
#endif
          break;
        // GENERIC SEWER
        case "Kanalisation":
#if GENERATION_TABLES  // left out of the build, see README
          exportDataTableList.Add(new ExportSewerDataTable(reportName));
#endif
          break;
        // GENERIC RAILING
        case "Gelaender":
          exportDataTableList.Add(new ExportRailingDataTable(reportName));
          break;
        // GENERIC OBJECTS
        case "CadObjekte":
          exportDataTableList.Add(new ExportCadObjectDataTable(reportName));
          exportDataTableList.Add(new ExportCadObjectValueDataTable(reportName));
          exportDataTableList.Add(new ExportCadObjectFormulaDataTable(reportName));
          exportDataTableList.Add(new ExportCadObjectAttributeDataTable(reportName));
          break;
        // GENERIC SYNONYM
        case "Synonyme":
          exportDataTableList.Add(new ExportSynonymDataTable(reportName));
          break;
        // GENERIC PROPERTIES
        case "EquipmentFreeAttrRoom":
        case "DoorObjectProperty":
        case "ObjectPropertyRoom":
        case "WindowObjectProperty":
        case "EquipmentFreeAttrOther":
        case "ObjectProperty":
          exportDataTableList.Add(new ExportObjectPropertyDataTable(reportName, reportProp));
          break;
        case "generic::property":
          exportDataTableList.Add(new ExportObjectPropertyDataTable(reportName, reportData, reportProp));
          break;
        default:
          break;
      }
      return exportDataTableList;
    }

    /// <summary>
    /// alle Data Tables der Data Table-Liste intialisieren
    /// </summary>
    /// <param name="exportDataTableList">Liste: zu exportierende Data Tables</param>
    /// <param name="reportName">aktuell zu verwendender Excel-Report</param>
    /// <param name="reportProp">Datenquelle: Eigenschaften</param>
    /// <param name="objectStates">interne Liste der Objekt-Stati</param>
    /// <param name="sustainability">Art der Nachhaltigkeits-Evaluation, 0=undefiniert/"", 1=DGNB, 2=LEED-MRc1 (5.WO)</param>
    /// <param name="dataLevel">zu exportierende Bauebenen (gesamtes Gebäude, Stockwerk)</param>
    /// <returns>Erfolgsmeldung</returns>
    private bool InitializeExportDataTableList(List<ExportDataTable> exportDataTableList, string reportName, string reportProp, List<string> objectStates, 
      string sustainability, ExcelReportDataLevel dataLevel)
    {
      // initialisieren
      bool success = false;
      // An empty or null list returns false, so GetDataSet produces no data set.
      if (exportDataTableList != null && exportDataTableList.Count > 0)
      {
        success = true;
        // Liste für die Cad-Objekteigenschaften (nur einmal erzeugen und in Liste einfügen).
        ExportObjectPropertyDataTable objectPropertyDataTable = null;
        // Schalter ob die Liste der Cad-Objekteigenschaften schon erzeugt wurde.
        bool objectPropertiesInizialized = false;
        // wird eine Liste der Cad-Objekteigenschaften erstellt?
        bool createObjectPropertyDataTable = (!string.IsNullOrEmpty(reportProp) && reportProp != "none");

        foreach (ExportDataTable exportDataTable in exportDataTableList)
        {
          if (InitializeExportDataTable(exportDataTable, objectStates, sustainability, dataLevel))
          {
            if (createObjectPropertyDataTable && !objectPropertiesInizialized) // keine neuen Objekteigenschaften, wenn die Liste bereits vorhanden ist.
            {
              // If the report already has its own property table, no extra one is built, and this
              // also stops any later object tables from contributing to one.
              if (exportDataTable is ExportObjectPropertyDataTable)
              {
                objectPropertyDataTable = null;
                objectPropertiesInizialized = true;
              }
              else if (exportDataTable is ExportObjectDataTable)
              {
                if (objectPropertyDataTable == null)
                {
                  // The shared property table is created at most once and collects object
                  // information from every object table that follows it, up to an explicit
                  // property table.
                  objectPropertyDataTable = new ExportObjectPropertyDataTable(reportName, reportProp) { AllowEmptyDataTable = true };
                }
                objectPropertyDataTable.GenerateObjectInformationList(exportDataTable as ExportObjectDataTable);
              }
            }

          }
          else
          {
            // The first table that fails to initialise aborts the whole list; tables already
            // initialised stay in the list but the caller discards them.
            success = false;
            break;
          }
        }
        // übrige Liste für Cad-Objekte einsetzen.
        if (success && InitializeExportDataTable(objectPropertyDataTable, objectStates, sustainability, dataLevel))
        {
          // The property table is appended only after the loop has finished, because adding to the
          // list inside the foreach would throw.
          exportDataTableList.Add(objectPropertyDataTable);
        }
      }
      return success;
    }

    /// <summary>
    /// eine Data Table intialisieren
    /// </summary>
    /// <param name="exportDataTable">zu bearbeitende Data Table</param>
    /// <param name="objectStates">interne Liste der Objekt-Stati</param>
    /// <param name="sustainability">Art der Nachhaltigkeits-Evaluation, 0=undefiniert/"", 1=DGNB, 2=LEED-MRc1 (5.WO)</param>
    /// <param name="dataLevel">zu exportierende Bauebenen (gesamtes Gebäude, Stockwerk)</param>
    /// <returns>Erfolgsmeldung</returns>
    private bool InitializeExportDataTable(ExportDataTable exportDataTable, List<string> objectStates, string sustainability, ExcelReportDataLevel dataLevel)
    {
      bool success = false;
      if (exportDataTable != null)
      {
        // Initialize decides from ReportName whether the table applies; IsInitialized reports the
        // outcome.
        exportDataTable.Initialize();
        if (exportDataTable.IsInitialized())
        {
          // Object status, sustainability and level filters apply only to object-based tables;
          // other tables receive none of these settings.
          ExportObjectDataTableBase exportObjectDataTable = exportDataTable as ExportObjectDataTableBase;
          if (exportObjectDataTable != null)
          {
            exportObjectDataTable.SetObjectStates(objectStates);
            exportObjectDataTable.SetSustainability(sustainability);
            exportObjectDataTable.DataLevel = dataLevel;
          }
          success = true;
        }
      }
      return success;
    }
  }
}
