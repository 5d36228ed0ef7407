/*
 * Holds the running state of an export. That state is a read cursor per top-level data table, the
 * next output row per sheet, and the serialization, formula placeholder and sort-criteria lists.
 * Initialize must succeed before the cursors and row indexes are used. The sort classes parse
 * strings such as "Name desc" and compare DataRows column by column.
 */
using System.Collections.Generic;
using System.Data;

namespace ExcelDotNet
{
  public class Status
  {
    /// <summary>
    /// Cursor into one table: Index is the next data row, and RowCount is the table's row count
    /// taken when Initialize ran.
    /// </summary>
    public class DataRowIndex
    {
      public int Index { get; set; }
      public int RowCount { get; private set; }

      public DataRowIndex(int maxIndex)
      {
        RowCount = maxIndex;
      }
    }

    /// <summary>
    /// Row numbers start at 1.
    /// </summary>
    public uint TemplateRowIndex { get; set; }                                = 1;
    public Dictionary<string, DataRowIndex> DataRowIndexDictionary { get; private set; } =
      new Dictionary<string, DataRowIndex>();
    private Dictionary<string, uint> ExportRowIndexDictionary { get; set; }   = new Dictionary<string, uint>();
    public SerializationInfoList SerializationInfoList { get; private set; }  = new SerializationInfoList();
    public PlaceholderInfoList FormulaPlaceholderInfoList { get; private set; }  = new PlaceholderInfoList();
    public SortCriteriumList SortCriteriumList { get; private set; }          = new SortCriteriumList();

    public Status()
    {
    }

    /// <summary>
    /// Fails and reports an error at the first template table missing from the DataSet. It also
    /// returns false when the template lists no tables, because initialized is never set. A second
    /// call throws, because Dictionary.Add rejects the tables already registered.
    /// </summary>
    public bool Initialize(Template template, DataSet dataSet)
    {
      bool initialized = false;
      if (template != null && dataSet != null && template.GetTopMostDataTableNameList(out List<string> tableNameList))
      {
        foreach (string name in tableNameList)
        {
          if (initialized = dataSet.Tables.Contains(name))
          {
            DataRowIndexDictionary.Add(name, new DataRowIndex(dataSet.Tables[name].Rows.Count));
          }
          else
          {
            Util.HandleError("No table '" + name + "' in DataSet");
            break;
          }
        }
        if (initialized && template.GetSheetNameList(out List<string> sheetNameList))
        {
          foreach (string sheetName in sheetNameList)
          {
            // A sheet name that is empty or listed twice makes initialization fail.
            initialized = InitializeExportRowIndex(sheetName);
            if (!initialized)
            {
              break;
            }
          }
        }
      }
      return initialized;
    }

    public bool InitializeExportRowIndex(string sheetName)
    {
      bool initialized = false;
      if (!string.IsNullOrEmpty(sheetName) && !ExportRowIndexDictionary.ContainsKey(sheetName))
      {
        ExportRowIndexDictionary.Add(sheetName, 1);
        initialized = true;
      }
      return initialized;
    }

    public bool CheckDataRowIndex(string tableName)
    {
      bool check = false;
      if (! string.IsNullOrEmpty(tableName) && DataRowIndexDictionary.ContainsKey(tableName))
      {
        DataRowIndex dataRowIndex = DataRowIndexDictionary[tableName];
        // For a table of 3 rows, indexes 0 to 2 pass and 3 means the rows are used up.
        if (0 <= dataRowIndex.Index && dataRowIndex.Index < dataRowIndex.RowCount)
        {
          check = true;
        }
      }
      return check;
    }

    public bool GetDataRowIndex(string tableName, out int index)
    {
      index = 0;
      bool check = CheckDataRowIndex(tableName);
      if (check)
      {
        index = DataRowIndexDictionary[tableName].Index;
      }
      return check;
    }

    /// <summary>
    /// Not bounded by RowCount; CheckDataRowIndex is what detects the end of the data.
    /// </summary>
    public bool IncrementDataRowIndex(string tableName)
    {
      bool success = ! string.IsNullOrEmpty(tableName) && DataRowIndexDictionary.ContainsKey(tableName);
      if (success)
      {
        DataRowIndex dataRowIndex = DataRowIndexDictionary[tableName];
        int val = dataRowIndex.Index + 1;
        dataRowIndex.Index = val;
      }
      return success;
    }

    public bool ResetDataRowIndex(string tableName)
    {
      bool success = ! string.IsNullOrEmpty(tableName) && DataRowIndexDictionary.ContainsKey(tableName);
      if (success)
      {
        DataRowIndexDictionary[tableName].Index = 0;
      }
      return success;
    }

    public bool GetExportRowIndex(string sheetName, out uint rowIndex)
    {
      rowIndex = 0;
      if (!string.IsNullOrEmpty(sheetName) && ExportRowIndexDictionary.ContainsKey(sheetName))
      {
        rowIndex = ExportRowIndexDictionary[sheetName];
      }
      // SetExportRowIndex never stores 0, so 0 means the sheet is unknown.
      return rowIndex != 0;
    }

    public bool SetExportRowIndex(string sheetName, uint rowIndex)
    {
      bool success = false;
      if (!string.IsNullOrEmpty(sheetName) && rowIndex > 0 && ExportRowIndexDictionary.ContainsKey(sheetName))
      {
        ExportRowIndexDictionary[sheetName] = rowIndex;
        success = true;
      }
      return success;
    }

    public void AddFormulaPlaceholderInfoList(PlaceholderInfoList placeholderInfoList)
    {
      if (placeholderInfoList != null && placeholderInfoList.Count > 0)
      {
        FormulaPlaceholderInfoList.AddRange(placeholderInfoList);
      }
    }

    public void RemoveFormulaPlaceholderInfoList(PlaceholderInfoList placeholderInfoList)
    {
      if (placeholderInfoList != null && placeholderInfoList.Count > 0)
      {
        foreach (PlaceholderInfo info in placeholderInfoList)
        {
          // List.Remove drops only the first equal entry for each item passed in.
          FormulaPlaceholderInfoList.Remove(info);
        }
      }
    }
  }

  /// <summary>
  /// One sort key: a data name and a direction, built directly or parsed from "name [asc|desc]".
  /// </summary>
  public class SortCriteriumColumn
  { 
    public const string cAscending  = "asc";
    public const string cDescending = "desc";

    public enum eSortOrder { Ascending, Descending, Undefined };

    public DataName DataName { get; private set; }
    public eSortOrder SortOrder { get; private set; } = eSortOrder.Undefined;
    protected DataNameColumnParser DataNameColumnParser { get; } = new DataNameColumnParser();

    public SortCriteriumColumn(DataName dataName, eSortOrder order)
    {
      DataName = dataName;
      SortOrder = order;
    }

    public SortCriteriumColumn(string sortString)
    {
      SetSortParameters(sortString);
    }

    public override string ToString()
    {
      // Undefined prints as "asc", so an invalid column still yields text.
      string order = SortOrder == eSortOrder.Descending ? cDescending : cAscending;
      return (DataName?.ToString() ?? string.Empty)  + " " +  order;
    }

    public bool IsValid()
    {
      return DataName != null && SortOrder != eSortOrder.Undefined;
    }
  
    public int Compare(DataRow dataRow1, DataRow dataRow2)
    {
      int cmp = 0;
      // A row without the column compares as equal rather than failing; Descending only flips the
      // sign.
      if (dataRow1 != null && dataRow2 != null && dataRow1.Table.Columns.Contains(DataName.Value) &&
        dataRow2.Table.Columns.Contains(DataName.Value))
      {
        cmp = Util.Compare(dataRow1[DataName.Value], dataRow2[DataName.Value], true);
        if (SortOrder == eSortOrder.Descending)
        {
          cmp = -cmp;
        }
      }
      return cmp;
    }

    /// <summary>
    /// "Price desc" gives Descending, while "Price", "Price asc" or "Price xyz" give Ascending.
    /// Three or more tokens, or an unparsable name, leave DataName null and the order Undefined, so
    /// IsValid is false.
    /// </summary>
    private void SetSortParameters(string sortString)
    {
      DataName = null;
      SortOrder = eSortOrder.Undefined;
      if (Util.SplitTrimList(sortString, " ", out List<string> elements) && elements.Count <= 2 &&
        DataNameColumnParser.CreateDataName(elements[0], out DataName name))
      {
        DataName = name;
        if (elements.Count == 2 && elements[1] == cDescending)
        {
          SortOrder = eSortOrder.Descending;
        }
        else
        {
          SortOrder = eSortOrder.Ascending;
        }
      }
    }
  }

  /// <summary>
  /// Ordered list of sort keys; strings that do not parse into a valid key are dropped silently.
  /// </summary>
  public class SortCriterium : List<SortCriteriumColumn>
  {
    public SortCriterium(List<string> stringList)
    {
      if (stringList != null)
      {
        foreach (string str in stringList)
        {
          SortCriteriumColumn column = new SortCriteriumColumn(str);
          if (column.IsValid())
          {
            Add(column);
          }
        }
      }
    }

    public override string ToString()
    {
      return Util.ListToString(this, ",");
    }

    /// <summary>
    /// Compares rows key by key and stops at the first key that differs; an empty list treats all
    /// rows as equal.
    /// </summary>
    public int Compare (DataRow dataRow1, DataRow dataRow2)
    {
      int cmp = 0;
      foreach (SortCriteriumColumn column in this)
      {
        cmp = column.Compare(dataRow1, dataRow2);
        if (cmp != 0)
        {
          break;
        }
      }
      return cmp;
    }
  }
}
