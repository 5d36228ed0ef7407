using System.Collections.Generic;
using System.Data;

using CutilDotNet.Translation;  // TrtVal

namespace ArCalcCad.ExportData
{
  /// <summary>
  /// DataTable für Berichte ("Storey"-Berichte) mit jeweils einer Zeile pro (Bau-)Stockwerk
  /// </summary>
  public class ExportStoreyDataTable : ExportObjectDataTableBase
  {
    /// <summary>
    /// Data Table-Name-Prefix für Bauebenen
    /// </summary>
    protected const string cBuildingPrefix = "building";

    /// <summary>
    /// Objektart-IDs für die zu betrachteten Bauteile
    /// </summary>
    private List<int> objectKindIdList_;

    public List<int> ObjectKindIdList
    {
      get { return objectKindIdList_; }
    }

    /// <summary>
    /// Konstruktion mit zu verwendendem Excel-Report initialisieren
    /// </summary>
    /// <param name="reportName">aktuell zu verwendender Excel-Report</param>
    public ExportStoreyDataTable(string reportName) : base(reportName)
    {
      // Callers may replace this name, as the DachFlaechenKanten report does, and the table is
      // created with whatever name is set at that time.
      DataTableName = "storey"; // ggf. Überschreiben
      objectKindIdList_ = new List<int>();
    }

    /// <summary>
    /// Überschreiben: abgeleitete Klasse initialisieren
    /// </summary>
    public override void Initialize()
    {
      // Only DachFlaechenKanten is supported; for any other report the table stays uninitialised.
      if (ReportName == "DachFlaechenKanten")
      {
        // Calling Initialize again would append the kinds a second time, because the list is never
        // cleared.
        ObjectKindIdList.Add(20); // OBJART_D_PLATE;	20	// 400 "Dachfläche"        
        ObjectKindIdList.Add(21); // OBJART_D_PLATE_BUILT; 21 // 415 "gebaute Dachfläche"
        ObjectKindIdList.Add(66); // OBJART_D_PLATE_TRAPE; 66 // 401 „Dachfläche (Trapez)“
        ObjectKindIdList.Add(67); // OBJART_D_PLATE_BUILT_TRAPE; 67 // 416 „gebaute Dachflächen (Trapez)“
        ObjectKindIdList.Add(22); // OBJART_D_PLATE_EDGE; 22 // Traufen- / Ortgang-/ First-/ Ausschnitts-Kante im Dach
        ObjectKindIdList.Add(68); // OBJART_D_PLATE_EDGENONCONCAVE; 68 //Dachkante nicht konkav
        Initialized = true;
      }
    }

    /// <summary>
    /// Data Table erzeugen
    /// </summary>
    /// <param name="dataTable">erzeugte Data Table</param>
    protected override void GetDataTableInternal(out DataTable dataTable)
    {
      if (CreateDataTable(out dataTable) && ObjectKindIdList.Count > 0)
      {
        List<string> objectStateList = null;
        // With filtering on but no matching status, no rows are produced at all.
        if (!ObstatActive || GetExportedObjectStateList(out objectStateList))
        {
          foreach (KeyValuePair<int, CadBuildingMod> building in CadVariantBroker.CadVariant.Buildings)
          {
            foreach (KeyValuePair<int, ValvaTrayMod> storey in building.Value.Storeys)
            {
              if (DataLevel.Check(building.Key, storey.Key))
              {
                // With filtering on, there is one pass per status; with filtering off, exactly one
                // pass (i == 0), so objectStateList is never indexed while it is null.
                for (int i = 0; ObstatActive && i < objectStateList.Count || !ObstatActive && i == 0; i++)
                {
                  // A storey gets a row only if it contains at least one of the listed roof kinds,
                  // counted per status when filtering is on.
                  if (ObstatActive && storey.Value.ContainsAnyObjectKind(ObjectKindIdList, objectStateList[i]) || !ObstatActive && storey.Value.ContainsAnyObjectKind(ObjectKindIdList))
                  {
                    DataRow dataRow = dataTable.NewRow();
                    // A row is only added if storey data, status and building data were all
                    // filled; a partially filled row is discarded.
                    if (FillPropertyColumns(dataRow, storey.Value, DefaultPrefix))
                    {
                      if (!ObstatActive || FillObjectStateColumns(dataRow, DefaultPrefix, objectStateList[i]))
                      {
                        if (FillPropertyColumns(dataRow, building.Value, cBuildingPrefix))
                        {
                          dataTable.Rows.Add(dataRow);
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Data Table anlegen
    /// </summary>
    /// <param name="dataTable">erzeugte Data Table</param>
    /// <returns>Erfolgsmeldung</returns>
    protected bool CreateDataTable(out DataTable dataTable)
    {
      bool success = false;
      dataTable = null;
      if (ObjectKindIdList.Count > 0)
      {
        dataTable = new DataTable(DataTableName);
        if (success = AddPropertyColumns(dataTable, typeof(ValvaTrayMod), DefaultPrefix))
        {
          if (ObstatActive)
          {
            success = AddObjectStateColumns(dataTable, DefaultPrefix);
          }
          if (success)
          {
            success = AddPropertyColumns(dataTable, typeof(CadBuildingMod), cBuildingPrefix);
          }
        }
      }
      return success;
    }
  }
}
