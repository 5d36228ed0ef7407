using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CutilDotNet.Translation;  // TrtVal

namespace ArCalcCad.ExportData
{
  /// <summary>
  /// abstrakte Basisklasse für mit Bauteilen arbeitende Excel-Reports
  /// </summary>
  public abstract class ExportObjectDataTableBase : ExportDataTable
  {
    /// <summary>
    /// Name des in der Data Table anzulegenden Status-Spalte
    /// </summary>
    protected const string cObjectStatusColumnName = "obstat";

    /// <summary>
    /// Column for the numeric sort key that goes with each object status, filled through
    /// GetObjectStateSort.
    /// </summary>
    protected const string cObjectStatusSortColumnName = "obstat_sort";

    /// <summary>
    /// Boolean: ob die interne Liste der Obejekt-Stati gesetzt ist
    /// </summary>
    protected bool ObstatActive { get { return objectStates_ != null; } }

    /// <summary>
    /// interne Liste der Obejekt-Stati
    /// </summary>
    private List<string> objectStates_;

    /// <summary>
    /// interne Liste der Obejekt-Stati
    /// </summary>
    protected List<string> ObjectStates { get { return objectStates_; } }

    /// <summary>
    /// Art der Nachhaltigkeits-Evaluation
    /// </summary>
    protected Sustainability Sustainability { get; private set; }

    /// <summary>
    /// Maps a localized status name to its sort key, starting at 1; the map exists only while
    /// object states are set.
    /// </summary>
    private Dictionary<string, int> obstatSortDict_;

    private ExcelReportDataLevel dataLevel_;

    /// <summary>
    /// zu exportierende Bauebenen (gesamtes Gebäude, Stockwerk)
    /// </summary>
    public ExcelReportDataLevel DataLevel
    {
      // Created lazily so the getter never returns null, even after a null value has been
      // assigned.
      get { return dataLevel_ ?? (dataLevel_ = new ExcelReportDataLevel()); }
      set { dataLevel_ = value; }
    }

    /// <summary>
    /// Konstruktion mit Berichtsname initialisieren
    /// </summary>
    /// <param name="reportName">Report-Name</param>
    public ExportObjectDataTableBase(string reportName) : base(reportName)
    {
      // Obstat ist erst mal deaktiviert bis eine gültige Liste von Stati gesetzt ist
      objectStates_ = null;
      // A null status list means status filtering is off, so no status columns are created and
      // statuses are not split out into separate rows.
      obstatSortDict_ = null;
    }

    /// <summary>
    /// interne Liste der Objekt-Stati setzen
    /// </summary>
    /// <param name="objectStates">interne Liste der Objekt-Stati</param>
    public virtual void SetObjectStates(List<string> objectStates)
    {
      // eigenen Stati-Dictionary anlegen mit einem Sortierungs-Wert-Dictionary
      objectStates_ = objectStates; // das muss als erstes sein, wg. ObstatActive
      // Passing null turns filtering off again but keeps the previous sort dictionary.
      if (ObstatActive)
      { // hier die Zuordnung der Sortierung untergbracht,
        // da ExportObjectPropertyDataTable diese Liste benutzt.
        int obstatSort = 0;
        obstatSortDict_ = new Dictionary<string, int>();
        List<string> obsatList = new List<string>();
        obsatList.Add("unknown");
        obsatList.Add("construction");
        obsatList.Add("demolition");
        obsatList.Add("existence");
        foreach (string obstat in obsatList)
        {
          // Statuses are looked up by neutral name, so sort keys follow this fixed order
          // (unknown=1, construction=2, demolition=3, existence=4) whatever the display names are;
          // a status that is not found is skipped and the numbers after it close up.
          CadAttributeValMod cadAttributeValMod = CadAttributeValBroker.GetByNeutralName(48, 0, obstat);
          if (cadAttributeValMod != null)
          {
            // Two neutral names that map to the same display name would make Add throw.
            obstatSortDict_.Add(cadAttributeValMod.Name, ++obstatSort);
          }
        }
      }
    }

    /// <summary>
    /// alle im Projekt vorhandenen Objektstati abfragen
    /// </summary>
    /// <param name="objectStateList">Liste: Stati</param>
    /// <returns>Erfolgsmeldung</returns>
    protected bool GetExportedObjectStateList(out List<string> objectStateList)
    {
      objectStateList = null;
      List<CadAttributeValMod> cadAttributeValModList;
      if (CadAttributeValBroker.GetAttributeValModList(48, 0, out cadAttributeValModList))
      {
        foreach (CadAttributeValMod cadAttributeValMod in cadAttributeValModList)
        {
          // With filtering off or an empty filter list, every project status is included;
          // otherwise only statuses named in the list are included.
          if (!ObstatActive || objectStates_.Count == 0 || objectStates_.Contains(cadAttributeValMod.Name))
          {
            if (objectStateList == null)
            {
              objectStateList = new List<string>();
            }
            objectStateList.Add(cadAttributeValMod.Name);
          }
        }
      }
      // False when no status matches, which callers treat as nothing to export.
      return objectStateList != null;
    }

    /// <summary>
    /// Sortierwert für einen Objektstatus abfragen
    /// </summary>
    /// <param name="obstat">Objektstatus</param>
    /// <returns>Sortierwert</returns>
    protected int GetObjectStateSort(string obstat)
    {
      if (obstat != null && obstatSortDict_ != null && obstatSortDict_.ContainsKey(obstat))
      {
        return obstatSortDict_[obstat];
      }
      // Unknown, null or unsorted statuses get sort key 0, so they come before all known statuses.
      return 0;
    }

    /// <summary>
    /// Objekt-Status-Spalten einer Data Table hinzufügen
    /// </summary>
    /// <param name="dataTable">zu bearbeitende Data Table</param>
    /// <param name="prefix">Prefix für Spaltennamen</param>
    /// <returns>Erfolgsmeldung</returns>
    protected bool AddObjectStateColumns(DataTable dataTable, string prefix)
    {
      bool success = false;
      if (dataTable != null)
      {
        AddColumn(dataTable, cObjectStatusColumnName, prefix, typeof(string));
        AddColumn(dataTable, cObjectStatusSortColumnName, prefix, typeof(int));
        success = true;
      }
      return success;
    }

    /// <summary>
    /// Spalteninhalte zum jeweiligen Data Table-Namen einfügen
    /// </summary>
    /// <param name="dataRow">zu bearbeitende Data Row</param>
    /// <param name="prefix">Prefix für Spaltennamen</param>
    /// <param name="obstat">verwendeter Objekt-Status</param>
    /// <returns>Erfolgsmeldung</returns>
    protected bool FillObjectStateColumns(DataRow dataRow, string prefix, string obstat)
    {
      bool success = false;
      if (dataRow != null)
      {
        SetValue(dataRow, cObjectStatusColumnName, prefix, obstat);
        SetValue(dataRow, cObjectStatusSortColumnName, prefix, GetObjectStateSort(obstat));
        success = true;
      }
      return success;
    }

    /// <summary>
    /// Art der Nachhaltigkeits-Evaluation setzen (DGNB / LEED)
    /// </summary>
    /// <param name="sustainability">Art der Nachhaltigkeits-Evaluation, 0=undefiniert/"", 1=DGNB, 2=LEED-MRc1 (5.WO)</param>
    public void SetSustainability(string sustainability)
    {
      Sustainability = new Sustainability(sustainability);
    }

    /// <summary>
    /// Pairs a value with a flag that shows whether it was actually available, so a genuine 0.0 can
    /// be told apart from a missing value.
    /// </summary>
    protected class ValueInfo
    {
      public bool Available { get; set; }

      public double Value { get; set; }

      public ValueInfo(bool available, double value)
      {
        Available = available;
        Value = value;
      }
    }


  }
}
