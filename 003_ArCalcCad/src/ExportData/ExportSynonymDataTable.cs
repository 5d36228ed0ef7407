using System.Collections.Generic;
using System.Data;

namespace ArCalcCad.ExportData
{
  /// <summary>
  /// ExportDataTable für "Synonym"-Berichte
  /// </summary>
  public class ExportSynonymDataTable : ExportDataTable
  {
    /// <summary>
    /// Synonym-Prefix als Basis für die Spaltenbezeichnungskosntruktion
    /// </summary>
    protected const string cSynonymPrefix = "synonym";

    /// <summary>
    /// interne Liste aller Synonym-Prefixe
    /// </summary>
    private List<string> prefixList_;

    /// <summary>
    /// Liste aller Synonym-Prefixe
    /// </summary>
    public List<string> PrefixList
    {
      get
      {
        if (prefixList_ == null)
        {
          prefixList_ = new List<string>();
          // The list is built once from ColumnCount; changing ColumnCount afterwards does not
          // rebuild it, and a larger count would then run past the end of the list.
          for (int i = 1; i <= ColumnCount; i++)
          {
            prefixList_.Add(cSynonymPrefix + i.ToString());
          }
        }
        return prefixList_;
      }
    }

    /// <summary>
    /// Anzahl von Synonym-Datenspalten, die im Report zu befüllen sind
    /// </summary>
    private int columnCount_ = 2; // default
    public int ColumnCount
    {
      get { return columnCount_; }
      set { columnCount_ = value; }
    }


    /// <summary>
    /// Konstruktion mit zu verwendendem Excel-Report initialisieren
    /// </summary>
    /// <param name="reportName">aktuell zu verwendender Excel-Report</param>
    public ExportSynonymDataTable(string reportName) : base(reportName)
    {
      DataTableName = cSynonymPrefix;
      columnCount_ = 2; // default
      prefixList_ = null;
    }

    /// <summary>
    /// Überschreiben: abgeleitete Klasse initialisieren
    /// </summary>
    public override void Initialize()
    {
      if (ReportName == "Synonyme")
      {
        ColumnCount = 2;
        Initialized = true;
      }
    }

    /// <summary>
    /// Data Table erzeugen
    /// </summary>
    /// <param name="dataTable">erzeugte Data Table</param>
    protected override void GetDataTableInternal(out DataTable dataTable)
    {
      if (CreateDataTable(out dataTable))
      {
        // Each group holds its synonyms spread across rows of ColumnCount; for example, five
        // synonyms with two columns give three rows, the last with one empty slot.
        foreach (KeyValuePair<int, CadSubstValueMod> substValue in CadSubstValueBroker.Groups.SortForPrint())
        {
          int counter = 0;
          DataRow dataRow = null;
          foreach (KeyValuePair<int, CadSubstValueMod> namePart in substValue.Value.Synonyms.SortForPrint())
          {
            // Every row repeats the group data in the default columns, so each row stands on its
            // own.
            if (dataRow == null)
            {
              dataRow = dataTable.NewRow();
              FillPropertyColumns(dataRow, substValue.Value, DefaultPrefix);
            }
            FillPropertyColumns(dataRow, namePart.Value, PrefixList[counter]);
            counter = (counter + 1) % ColumnCount;
            if (counter == 0)
            {
              dataTable.Rows.Add(dataRow);
              dataRow = null; // wird in der FOR-Schleife über die Synonyme nur bei voll besetzter Zeile neu beschrieben in der DataTable abgelegt
            }
          }
          // A group without synonyms produces no row at all.
          if (dataRow != null)
          { // nicht voll besetzte Zeile kommt mit leeren Synonym-Spalten in die DataTable
            dataTable.Rows.Add(dataRow);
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
      dataTable = new DataTable(DataTableName);
      if (success = AddPropertyColumns(dataTable, typeof(CadSubstValueMod), DefaultPrefix))
      {
        // Column sets are created per prefix, in order synonym1 to synonymN, matching the
        // positions that are filled row by row.
        for (int i = 0; success && i < ColumnCount; i++)
        {
          success = AddPropertyColumns(dataTable, typeof(CadSubstValueMod), PrefixList[i]);
        }
      }
      return success;
    }
  }
}
