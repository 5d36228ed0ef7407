using System;
using System.Data;

using CutilDotNet.Translation;  // TrtMsg

namespace ArCalcCad.ExportData
{
  /// <summary>
  /// abstrakte Basiklasse für ExportFormulaDataTables mit Cad-Formel-Berichten zu Wandkonstruktionsteilen, in denen die Formelwerten zuzuordnenden Wanddaten in Spalten angelegt werden
  /// </summary>
  public abstract class ExportFormulaWallDataTable : ExportFormulaParallelDataTable
  {
    /// <summary>
    /// Spaltennamen für Wanddaten für Berichte mit Formel-Werten
    /// </summary>
    protected const string cWallCraftSortColumnName = "WallCraftSort";
    protected const string cWallCraftTextColumnName = "WallCraftText";

    /// <summary>
    /// interner Attributwert für "YES" (systemgebaut)
    /// </summary>
    private string attrValSystemBuiltYes_;

    /// <summary>
    /// Objektart des aktuellen Konstruktionsteils im ExportWallDataTable abfragen
    /// </summary>
    /// <param name="cadObjectMod">aktuelles Konstruktionsteil</param>
    /// <returns>Objektart-ID</returns>
    protected abstract int GetWallCraftObjectKindId(CadObjectMod cadObjectMod);
    /// <summary>
    /// Attributwert für "YES" (systemgebaut) abfragen
    /// </summary>
    protected string AttrValSystemBuiltYes { get { return attrValSystemBuiltYes_; } }

    /// <summary>
    /// abstrakte Klasse mit zu verwendendem Excel-Report initialisieren
    /// </summary>
    /// <param name="reportName">aktuell zu verwendender Excel-Report</param>
    public ExportFormulaWallDataTable(string reportName) : base(reportName)
    {

      // Read once at construction, so a change to attribute value 118 made later is not seen by
      // this instance.
      attrValSystemBuiltYes_ = CadAttributeValBroker.GetAttributeValById(118).ToString();
    }

    /// <summary>
    /// Überschreiben: die für den Bericht interessanten Spalten ergänzen
    /// </summary>
    /// <param name="dataTable">zu bearbeitende Data Table</param>
    /// <returns>Erfolgsmeldung</returns>
    protected override bool AddExtraFormulaColumns(DataTable dataTable)
    {
      bool success = base.AddExtraFormulaColumns(dataTable);
      if (success)
      {
        AddColumn(dataTable, cThicknessInCmColumnName, typeof(double));
        AddColumn(dataTable, cWallCraftSortColumnName, typeof(int));
        AddColumn(dataTable, cWallCraftTextColumnName, typeof(string));
      }
      return success;
    }

    /// <summary>
    /// Überschreiben: die für den Bericht interessanten Spalten setzen
    /// </summary>
    /// <param name="dataRow">neue oder zu modifizierde Data Row</param>
    /// <param name="cadObjectMod">Bauteil, von dem dsa Fromelobjekt abhängt</param>
    /// <param name="formulaMod">Formelobjekt, von dem der Wert kommt</param>
    /// <returns>Erfolgsmeldung</returns>
    protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
    {
      bool success = false;
      if (success = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
      { // Wanddicke
        // A thickness of 0 is written as 1.0, which keeps later division by the thickness from
        // failing.
        double cm = cadObjectMod.GetValue(109, 100, 2);
        SetValue(dataRow, cThicknessInCmColumnName, (cm != 0.0) ? cm : 1.0);
        // Wandkonstruktion, Wandkonstruktion nicht trgd., Unterkonstruktion, Wandbekldeidung, ohne Angaben
        int craftSort = 0;
        string craftText = null;

        // The sort key fixes the report order: load-bearing 1, non-load-bearing 2, substructure 3,
        // lining 4, everything else 5.
        switch (GetWallCraftObjectKindId(cadObjectMod))
        {
          case 33: // OBJART_C_WALL
            craftSort = 1;
            craftText = TrtMsg.TranslateText("AR#5237#Konstruktion tragend (Wandkonstruktion)");
            break;
          case 71: // OBJART_C_WALLN
            craftSort = 2;
            craftText = TrtMsg.TranslateText("AR#5238#Konstruktion nicht tragend (Wandkonstruktion n.trg.)");
            break;
          case 72: // OBJART_C_BASE
            craftSort = 3;
            craftText = TrtMsg.TranslateText("AR#5239#Unterkonstruktion");
            break;
          case 37: // OBJART_C_WLAYER
            craftSort = 4;
            craftText = TrtMsg.TranslateText("AR#5240#Wandbekleidung");
            break;
          default:
            craftSort = 5;
            craftText = TrtMsg.TranslateText("AR#5241#ohne Angaben");
            break;
        }
        // Fails only if a translation comes back empty, because every branch sets a sort key
        // greater than 0.
        bool valuesOk = (craftSort > 0 && !String.IsNullOrEmpty(craftText));
        success = valuesOk;
        if (valuesOk)
        {
          SetValue(dataRow, cWallCraftSortColumnName, craftSort);
          SetValue(dataRow, cWallCraftTextColumnName, craftText);
        }
      }
      return success;
    }
  }
}
