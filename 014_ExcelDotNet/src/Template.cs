/*
 * Loads an Excel template from an open spreadsheet document and gathers what later steps need:
 * shared strings, the tree of defined names with their properties, a row cache, placeholder lists,
 * merged cells and per-sheet formats. Read must run first. It fills TemplateCache from the
 * defined-name areas, and every later row lookup is served from cloned cached rows instead of the
 * worksheet. A defined name called "settings" holds property text that is parsed, attached to the
 * other defined names and then dropped from the tree. PlaceholderInfo, PlaceholderTextDictionary
 * and TemplateCache are helper types for this process.
 */
using CutilDotNet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
  public class Template
  {
    public SpreadsheetDocument SpreadsheetDocument { get; private set; }
    public WorkbookPart WorkbookPart => SpreadsheetDocument?.WorkbookPart;
    public SharedStringDictionary SharedStringDictionary { get; private set; }
    public DefinedNameData DefinedNameData { get; } = new DefinedNameData();
    public DefinedNameData DefinedNameSettings { get; private set; }
    public PlaceholderInfoCache PlaceholderInfoCache { get; } = new PlaceholderInfoCache();
    public NumberFormatInfo NumberFormatInfo { get; private set; }
    public Dictionary<string, SheetFormat> SheetFormatDictionary { get; } = new Dictionary<string, SheetFormat>();
    /// <summary>
    /// The constructor always overwrites these values. They are passed on to
    /// SheetFormat.SetDefaults for every sheet.
    /// </summary>
    public double DefaultPaperWidthPt { get; private set; } = -1;
    public double DefaultPaperHeightPt { get; private set; } = -1;
    private TemplateCache TemplateCache { get; } = new TemplateCache();

    public Template( SpreadsheetDocument spreadsheetDocument, NumberFormatInfo numberFormatInfo, double defaultPaperWidthPt, double defaultPaperHeightPt )
    {
      SpreadsheetDocument = spreadsheetDocument;
      NumberFormatInfo = numberFormatInfo;
      DefaultPaperWidthPt = defaultPaperWidthPt;
      DefaultPaperHeightPt = defaultPaperHeightPt;
    }

    /// <summary>
    /// Returns true only when at least one valid defined name other than "settings" exists and
    /// every later stage succeeds. The stages run in a fixed order, and each one is skipped once
    /// ret is false.
    /// </summary>
    public bool Read()
    {
      bool ret = false;
      if( ( SpreadsheetDocument != null ) && ( WorkbookPart != null ) && ExcelWorkbookPart.GetSharedStringDictionary( WorkbookPart, out var sharedStringDictionary ) )
      {
        SharedStringDictionary = sharedStringDictionary;
        if( ExcelWorkbookPart.GetDefinedNameDictionary( WorkbookPart, false, out var definedNameDictionary ) )
        {
          DefinedNameSettings = null;
          foreach( var key in definedNameDictionary.Keys )
          {
            var definedNameData = new DefinedNameData( key, definedNameDictionary[ key ] );
            if( definedNameData.IsValid() )
            {
              DefinedNameData.AddDefinedNameData( definedNameData );
              // The settings name is also added to the tree, so that TemplateCache.Read caches its
              // rows. It is removed again before the placeholder scan.
              if( key == "settings" )
              {
                DefinedNameSettings = definedNameData;
              }
              else
              {
                ret = true;
              }
            }
          }
          if( ret )
          {
            ret = DefinedNameData.IsValid();
          }

          if( ret )
          {
            // The cache must be filled before any GetRow or GetRowList call, including the read of
            // the settings rows just below.
            ret = TemplateCache.Read( this );
          }

          if( ret && ( DefinedNameSettings != null ) )
          {
            // After this removal the settings area no longer appears in sheet lists, placeholder
            // scanning or merge-cell analysis. DefinedNameSettings still holds its area for
            // GetRowList.
            DefinedNameData.RemoveDefinedNameData( "settings" );
            // If no cached row exists in the settings area, ret becomes false and the whole read
            // fails.
            if( ret = GetRowList( DefinedNameSettings, out var rowList) )
            {
              var propertyParserList = new DefinedNameProperty.PropertyParserList();
              foreach( var row in rowList )
              {
                foreach( Cell cell in row )
                {
                  // Cells whose text is not a known property are ignored. A property that names an
                  // unknown defined name only produces a warning.
                  if( ExcelCell.GetCellText( cell, SharedStringDictionary, out var cellText ) &&
                     propertyParserList.GetProperty( cellText, NumberFormatInfo, out var name, out var property ) )
                  {
                    if( DefinedNameData.GetDefinedNameData( name, out var definedNameData ) )
                    {
                      definedNameData.SetProperty( property );
                    }
                    else
                    {
                      Util.HandleWarning( $"No defined name '{name}' for property '{cellText}'!" );
                    }
                  }
                }
              }
            }
          }

          if( ret )
          {
            var placeholderParserList = new PlaceholderParserList( this );
            // Starts at the root of the defined-name tree. ReadPlaceholderInfo then descends
            // through the children recursively.
            ret = ReadPlaceholderInfo( placeholderParserList, DefinedNameData );
          }

          if( ret )
          {
            // Merge-cell problems are only logged, so the sheet-format result alone decides the
            // outcome.
            AnalyzeMergeCells();
            ret = AnalyzeSheetFormat();
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Collects cached rows from StartRowIndex to EndRowIndex inclusive and skips indices that have
    /// no row. For example, area rows 3..5 with row 4 absent give two rows. The list stays null and
    /// false is returned when no row is found or the area is missing or invalid.
    /// </summary>
    public bool GetRowList( DefinedNameData defNameData, out List<Row> rowList )
    {
      rowList = null;
      var definedNameArea = defNameData?.Area;
      if( ( definedNameArea != null ) && definedNameArea.IsValid() )
      {
        for( uint rowIndex = definedNameArea.StartRowIndex; rowIndex <= definedNameArea.EndRowIndex; rowIndex++ )
        {
          if( GetRow( defNameData, rowIndex, out var row ) )
          {
            if( rowList == null )
            {
              rowList = new List<Row>();
            }
            rowList.Add( row );
          }
        }
      }

      return rowList != null;
    }

    /// <summary>
    /// Reads through TemplateCache, so the row is a fresh copy holding only the area's columns.
    /// Changing it leaves the cache untouched.
    /// </summary>
    public bool GetRow( DefinedNameData defNameData, uint rowIndex, out Row row )
    {
      row = null;
      var definedNameArea = defNameData?.Area;
      if( ( definedNameArea != null ) && definedNameArea.IsValid() )
      {
        TemplateCache.Get( definedNameArea.SheetName, rowIndex, definedNameArea.StartExcelColumn, definedNameArea.EndExcelColumn, out row );
      }

      return row != null;
    }

    /// <summary>
    /// Scans only the direct children of DefinedNameData and gives distinct names in first-seen
    /// order. When children exist, the result is true even if the list ends up empty.
    /// </summary>
    public bool GetSheetNameList( out List<string> sheetNameList )
    {
      sheetNameList = null;
      if( DefinedNameData.Count > 0 )
      {
        sheetNameList = new List<string>();
        foreach( var definedNameData in DefinedNameData)
        {
          var defNameDataArea = definedNameData?.Area;
          if( ( defNameDataArea != null ) && ( !string.IsNullOrEmpty( defNameDataArea.SheetName ) ) && ( !sheetNameList.Contains( defNameDataArea.SheetName ) ) )
          {
            sheetNameList.Add( defNameDataArea.SheetName );
          }
        }
      }

      return sheetNameList != null;
    }

    /// <summary>
    /// Sheets whose worksheet cannot be found are skipped, so the list can be empty while the
    /// result is still true.
    /// </summary>
    public bool GetWorksheetList( out List<Worksheet> worksheetList )
    {
      worksheetList = null;
      if( ( SpreadsheetDocument != null ) && ( WorkbookPart != null ) && GetSheetNameList( out var sheetNameList ) )
      {
        worksheetList = new List<Worksheet>();
        foreach( var sheetName in sheetNameList )
        {
          if( ExcelWorkbookPart.GetWorksheet( WorkbookPart, sheetName, out var worksheet ) )
          {
            worksheetList.Add( worksheet );
          }
        }
      }
      return worksheetList != null;
    }

    public bool GetSheetFormat( string sheetName, out SheetFormat sheetFormat )
    {
      sheetFormat = null;
      if( !string.IsNullOrEmpty( sheetName ) )
      {
        SheetFormatDictionary.TryGetValue( sheetName, out sheetFormat );
      }
      return sheetFormat != null;
    }

    /// <summary>
    /// Returns false only for a null or empty sheet name. Otherwise the same SheetFormat object is
    /// returned on every later call for that name.
    /// </summary>
    public bool GetOrCreateSheetFormat( string sheetName, out SheetFormat sheetFormat )
    {
      sheetFormat = null;
      if( !string.IsNullOrEmpty( sheetName ) )
      {
        if( !GetSheetFormat( sheetName, out sheetFormat ) )
        {
          sheetFormat = new SheetFormat();
          SheetFormatDictionary.Add( sheetName, sheetFormat );
        }
      }

      return sheetFormat != null;
    }

    ///<summary>
    /// Finds all placeholders in area of DefinedNameData and adds them to defNameData.FormulaPlaceholderInfoList.
    /// (Formulas have placeholders in one cell, all other cell types need one placeholder per cell.)
    ///</summary>
    /// <param name="placeholderParserList">the parser of placeholders in cells</param>
    /// <param name="defNameData">contains the area</param>
    /// <returns>if succeeded </returns>
    private bool ReadPlaceholderInfo( PlaceholderParserList placeholderParserList, DefinedNameData defNameData )
    {
      // Fails at once without a parser or a node. A node whose area is null adds nothing itself,
      // but its children are still scanned below.
      var ret = ( placeholderParserList != null ) && ( defNameData != null );
      var definedNameArea = defNameData?.Area;
      if( ret && ( definedNameArea != null ) )
      {
        for( uint rowIndex = definedNameArea.StartRowIndex; ret && ( rowIndex <= definedNameArea.EndRowIndex ); rowIndex++ )
        {
          if( GetRow(defNameData, rowIndex, out var row))
          {
            foreach( Cell cell in row)
            {
              // Cells inside a sub defined name are skipped here because the recursive call for
              // that child scans them. Placeholders found in the other cells go into this node's
              // FormulaPlaceholderInfoList.
              if( !defNameData.IsCellInSubDefinedName( definedNameArea.SheetName, cell) &&
                 ExcelCell.GetCellText( cell, SharedStringDictionary, out var s ) && 
                 PlaceholderInfoCache.CreatePlaceholderInfoList( placeholderParserList, NumberFormatInfo, definedNameArea.SheetName, cell.CellReference, s, out var placeholderInfoList ) )
              {
                defNameData.FormulaPlaceholderInfoList.AddRangeUnique( placeholderInfoList );
              }
            }
          }
        }
      }

      if( ret )
      {
        // Walks the children depth-first. The first child that fails stops the walk and makes the
        // whole call fail.
        foreach( var d in defNameData )
        {
          if( !( ret = ReadPlaceholderInfo( placeholderParserList, d ) ) )
          {
            break;
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Looks only at direct children that have a sheet and a "datatable" property of type
    /// PropertyDataTable, and collects distinct table names. The list is never null, and the result
    /// tells whether it holds any name.
    /// </summary>
    public bool GetTopMostDataTableNameList( out List<string> list )
    {
      list = new List<string>();
      foreach( var definedNameData in DefinedNameData)
      {
        var sheetName  = definedNameData?.Area?.SheetName;
        if( sheetName != null && definedNameData.TryGetProperty( "datatable", out var property))
        {
          var dataTableProps = property as DefinedNameProperty.PropertyDataTable;
          if( dataTableProps != null && ( !list.Contains( dataTableProps.TableName ) ) )
          {
            list.Add( dataTableProps.TableName );
          }
        }
      }

      return list.Count > 0;
    }

    /// <summary>
    /// Takes the largest number that follows idName in the relationship ids of the document's parts
    /// and returns one more. For example, with ids rId1 and rId4 and idName "rId", the result is
    /// "rId5". With no matching id the result is "rId1".
    /// </summary>
    public bool GetNewPartId( string idName, out string id )
    {
      id = null;
      if( SpreadsheetDocument != null && ( SpreadsheetDocument.Parts != null) )
      {
        uint max = 0;
        foreach( var p in SpreadsheetDocument.Parts )
        {
          if( GetPartIdNumber( idName, p.RelationshipId, out var n ) && ( n > max ) )
          {
            max = n;
          }
        }
        id = $"{idName}{++max}";
      }
      return !String.IsNullOrEmpty( id ); // i.e. failed if id == null || id == ""
    }

    private bool GetPartIdNumber( string idName, string id, out uint idNumber)
    {
      var ret = false;
      idNumber = 0;
      if( !String.IsNullOrEmpty( idName ) && !String.IsNullOrEmpty( id ) )
      {
        // The lookbehind requires idName directly before a trailing run of digits, so for "rId12"
        // only "12" is captured.
        var regex = new Regex( @"(?<=" + idName + @")\d+$" ); // (?<=rId)\d+$
        var match = regex.Match( id );
        if( match.Success )
        {
          // TryParse fails on digit runs beyond the uint range, and such ids are then left out of
          // the maximum.
          ret = UInt32.TryParse( match.Value, out idNumber );
        }
      }
      return ret;
    }

    /// <summary>
    /// Turns each merged range on every template sheet into a CellArea and passes it to the
    /// defined-name tree. Ranges the tree rejects only produce a logged warning.
    /// </summary>
    private void AnalyzeMergeCells()
    {
      if( GetSheetNameList( out var sheetNameList ) )
      {
        foreach( var sheetName in sheetNameList )
        {
          if( ExcelWorkbookPart.GetWorksheet( WorkbookPart, sheetName, out var worksheet) && ExcelWorksheet.GetMergeCells( worksheet, out var mergeCells))
          {
            foreach( MergeCell mergeCell in mergeCells)
            {
              var cellArea = new CellArea( sheetName );
              cellArea.Set( mergeCell.Reference );
              if( !DefinedNameData.AddMergedCell( cellArea ) )
              {
                CutilDotNet.Util.AppLogging.LogWarningMessage( $"mergeCell ref='{mergeCell.Reference}' could not be added!" );
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Fails without a stylesheet. Each sheet gets a SheetFormat set up from its worksheet, the
    /// stylesheet and the default paper size, and the first failure stops the loop. A sheet whose
    /// worksheet is not found is skipped and leaves ret unchanged.
    /// </summary>
    private bool AnalyzeSheetFormat()
    {
      bool ret = false;
      if( ( ret = ExcelWorkbookPart.GetStylesheet( WorkbookPart, out var stylesheet ) ) && GetSheetNameList( out var sheetNameList ) )
      {
        foreach( var sheetName in sheetNameList )
        {
          if( ExcelWorkbookPart.GetWorksheet( WorkbookPart, sheetName, out var worksheet ) )
          {
            if( ( ret = GetOrCreateSheetFormat( sheetName, out var sheetFormat ) ) )
            {
              ret = sheetFormat.SetDefaults( worksheet, stylesheet, DefaultPaperWidthPt, DefaultPaperHeightPt );
            }
          }

          if( !ret )
          {
            break;
          }
        }
      }
      return ret;
    }
  }

  /// <summary>
  /// Base for placeholder descriptions that pair the placeholder text with its DataName. Subclasses
  /// mark formula placeholders by overriding IsFormula.
  /// </summary>
  public abstract class PlaceholderInfo
  {
    public string Placeholder { get; private set; }
    public DataName DataName { get; private set; }
    public PlaceholderInfo( string placeholder, DataName dataName )
    {
      Placeholder = placeholder;
      DataName = dataName;
    }
    public override string ToString() => Placeholder ?? base.ToString();

    public virtual bool IsFormula() => false;

    /// <summary>
    /// Equality also requires the same runtime type, so two subclasses with identical text and
    /// DataName are not equal.
    /// </summary>
    public virtual bool Equals( PlaceholderInfo info ) => info != null && GetType() == info.GetType() && Placeholder == info.Placeholder && DataName == info.DataName;
  }

  /// Dictionary with placeholder text as key and corresponding text as value.
  public class PlaceholderTextDictionary : Dictionary<string, string>
  {
    /// <summary>
    /// Ignores empty keys and null values, but accepts an empty string as a value. An existing key
    /// is overwritten, so the last value set wins.
    /// </summary>
    public void SetText( string placeholderText, string value )
    {
      if( !string.IsNullOrEmpty( placeholderText ) && ( value != null ) )
      {
        if( ContainsKey( placeholderText ) )
        {
          this[ placeholderText ] = value;
        }
        else
        {
          Add( placeholderText, value );
        }
      }
    }
  }

  /// <summary>
  /// Keeps, per sheet and row index, a cell-less clone of each template row. Each clone is then
  /// filled with clones of the cells that lie inside some defined name's column range.
  /// </summary>
  public class TemplateCache
  {
    public Dictionary<string, Dictionary<uint, Row>> Cache { get; } = new Dictionary<string, Dictionary<uint, Row>>();

    /// <summary>
    /// Creates one dictionary per sheet named by the defined names, then copies rows
    /// StartRowIndex..EndRowIndex for each direct child area. Returns false only when the template
    /// or its workbook part is missing.
    /// </summary>
    public bool Read( Template template )
    {
      bool ret;
      if( ret = ( template != null && template.SpreadsheetDocument != null && template.SpreadsheetDocument.WorkbookPart != null ) )
      {
        if( template.GetSheetNameList(out var sheetNameList))
        {
          foreach( var sheetName in sheetNameList )
          {
            Cache.Add(sheetName, new Dictionary<uint, Row>() );
          }
        }

        foreach( var definedNameData in template.DefinedNameData)
        {
          var definedNameArea = definedNameData?.Area;
          if( definedNameArea != null )
          {
            var sheetDictionary = Cache[definedNameArea.SheetName];
            for( uint rowIndex = definedNameArea.StartRowIndex; ret && ( rowIndex <= definedNameArea.EndRowIndex ); rowIndex++ )
            {
              if( ExcelWorkbookPart.GetRow( template.SpreadsheetDocument.WorkbookPart, definedNameArea.SheetName, rowIndex, out var row ) )
              {
                // A row shared by several areas is cloned only once and then receives cells from
                // each area's column range.
                if( !sheetDictionary.TryGetValue( ( uint )row.RowIndex, out var cachedRow ) )
                {
                  cachedRow = ( Row )row.Clone();
                  // Cloning copies the cells too, so they are removed here and only the cells in
                  // range are appended below.
                  cachedRow.RemoveAllChildren<Cell>();
                  sheetDictionary.Add( ( uint )cachedRow.RowIndex, cachedRow );
                }

                foreach( Cell cell in row )
                {
                  if( Util.IsColumnInRange( cell.CellReference, definedNameArea.StartExcelColumn, definedNameArea.EndExcelColumn ) )
                  {
                    cachedRow.Append( ( Cell )cell.Clone() );
                  }
                }
              }
            }
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Filters a cached row to the columns startColumn..endColumn and returns clones. For example,
    /// cached cells A3..F3 with range B..C give a row holding only B3 and C3.
    /// </summary>
    public bool Get( string sheetName, uint rowIndex, string startColumn, string endColumn, out Row row )
    {
      row = null;
      if( !string.IsNullOrEmpty( sheetName ) && (!string.IsNullOrEmpty( startColumn ) ) && ( !string.IsNullOrEmpty( endColumn ) ) && Find( sheetName, rowIndex, out var cachedRow ) )
      {
        // Working on a clone keeps the cached row intact for later lookups, whatever callers do
        // with the result.
        row = ( Row )cachedRow.Clone();
        row.RemoveAllChildren<Cell>();
        foreach( Cell cell in cachedRow)
        {
          if( Util.IsColumnInRange(cell.CellReference, startColumn, endColumn))
          {
            row.Append( ( Cell )cell.Clone() );
          }
        }
      }

      return row != null;
    }

    /// <summary>
    /// Gives false when the sheet or the row index is not cached.
    /// </summary>
    private bool Find( string sheetName, uint rowIndex, out Row row )
    {
      row = null;
      if( !string.IsNullOrEmpty( sheetName ) && Cache.TryGetValue( sheetName, out var sheetDictionary ) )
      {
        sheetDictionary.TryGetValue( rowIndex, out row );
      }

      return row != null;
    }
  }
}
