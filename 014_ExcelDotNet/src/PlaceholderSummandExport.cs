/*
 * Turns summand placeholders into sums. While rows are preprocessed, every summand cell's
 * reference and value is recorded in SummandInfoDictionary under its data name, and nested row
 * trees are merged upward. Each placeholder cell then receives an =SUM formula over the matching
 * references, the computed total as text, or "0" when nothing matches. The dictionary belongs to
 * the collector that Create makes for each tree, and PreprocessCell reads the collector it is
 * given rather than this instance. The virtual type hooks at the end let a derived class reuse the
 * whole flow for another placeholder kind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
  public class PlaceholderSummandExport : PlaceholderFormulaExport
  {
    #region Content

    /// <summary>
    /// One summand: the cell it lives in, its source DataRow, and its raw and formatted value. Two
    /// summands are equal when their formatted values match and they share a SerializationInfo, or,
    /// when neither has one, the same cell reference.
    /// </summary>
    public class SummandInfo : IComparable<SummandInfo>, IEquatable<SummandInfo>
    {
      public SerializationInfo SerializationInfo { get; private set; }
      public string CellReference { get; private set; }
      public DataRow DataRow { get; private set; }
      public Object Value { get; private set; }
      public string ValueString { get; private set; }

      public SummandInfo(SerializationInfo serializationInfo,
        string cellReference, DataName dataName,
        DataRow dataRow, NumberFormatInfo numberFormatInfo)
      {
        SerializationInfo = serializationInfo;
        CellReference     = cellReference;
        DataRow           = dataRow;
        // The column is looked up by the data name's value; Create checks that the column exists
        // before this constructor runs.
        Value             = dataRow[dataName.Value];
        string formattedValueString;
        // When formatting fails, ValueString stays null; ToString then yields an empty string and
        // equality compares the nulls.
        if (Util.ValueToString(Value, numberFormatInfo, out formattedValueString))
        {
          ValueString = formattedValueString;
        }
      }

      /// <summary>
      /// Used for cell-name summands, which carry no value, so Value and ValueString stay null and
      /// these summands block the numeric total in GetFormulaString.
      /// </summary>
      public SummandInfo(SerializationInfo serializationInfo, string cellReference,
        DataRow dataRow)
      {
        SerializationInfo = serializationInfo;
        CellReference     = cellReference;
        DataRow           = dataRow;
      }

      public override string ToString()
      {
        return ValueString ?? string.Empty;
      }

      public override int GetHashCode()
      {
        // Hashing only ValueString agrees with Equals, because equal summands always share it.
        return ValueString?.GetHashCode() ?? 0;
      }

      /// <summary>
      /// Orders by cell reference first and by formatted value only as a tie-break; a null argument
      /// compares as equal (0) rather than throwing.
      /// </summary>
      public int CompareTo(SummandInfo info)
      {
        int cmp = 0;
        if (info != null)
        {
          cmp = Util.CompareCellReferences(CellReference, info.CellReference);
          if (cmp == 0)
          {
            // string.Compare places a null ValueString before any non-null one.
            cmp = string.Compare(ValueString, info.ValueString);
          }
        }
        return cmp;
      }

      public override bool Equals(Object o)
      {
        if (o != null)
        {
          if (o is SummandInfo info)
          {
            return Equals(info);
          }
        }
        return false;
      }

      public bool Equals(SummandInfo summandInfo)
      {
        bool cmp = summandInfo != null && summandInfo.ValueString == ValueString;
        if (cmp)
        {
          bool node1 = SerializationInfo == null;
          bool node2 = summandInfo.SerializationInfo == null;
          // Equal only when both or neither side has a SerializationInfo; a mix of the two is
          // never equal.
          cmp = node1 && node2 || !node1 && !node2;
          if (cmp)
          {
            if (!node1)
            {
              cmp = SerializationInfo.Equals(summandInfo.SerializationInfo);
            }
            else
            {
              // Without a SerializationInfo, the cell position is the only thing that tells two
              // summands with the same value apart.
              cmp = CellReference == summandInfo.CellReference;
            }
          }
        }
        return cmp;
      }

      public static bool operator == (SummandInfo info1, SummandInfo info2)
      {
        // The object casts keep these operators from calling themselves; when either side is null,
        // only null == null is true.
        return (object)info1 == null || (object)info2 == null ? Object.Equals(info1, info2) : info1 != null && info1.Equals(info2);
      }

      public static bool operator != (SummandInfo info1, SummandInfo info2)
      {
        return (object)info1 == null || (object)info2 == null ? ! Object.Equals(info1, info2) : info1 != null && !info1.Equals(info2);
      }

      /// <summary>
      /// Returns false with a null summand when any argument is missing or the row lacks the named
      /// column, which guards the indexer in the constructor.
      /// </summary>
      public static bool Create(SerializationInfo serializationInfo, string cellReference,
        DataName dataName, DataRow dataRow, NumberFormatInfo numberFormatInfo,
        out SummandInfo summandInfo)
      {
        summandInfo = null;
        if (serializationInfo != null && ! string.IsNullOrEmpty(cellReference) && dataName != null &&
            dataRow != null && dataRow.Table.Columns.Contains(dataName.Value) && numberFormatInfo != null)
        {
          summandInfo = new SummandInfo(serializationInfo, cellReference,
            dataName, dataRow, numberFormatInfo);
        }
        return summandInfo != null;
      }

      public static bool Create(SerializationInfo serializationInfo,
        string cellReference, DataRow dataRow, out SummandInfo summandInfo)
      {
        summandInfo = null;
        if (serializationInfo != null && ! string.IsNullOrEmpty(cellReference) && dataRow != null)
        {
          summandInfo = new SummandInfo(serializationInfo, cellReference, dataRow);
        }
        return summandInfo != null;
      }
    } // SummandInfo


    public class SummandInfoList : List<SummandInfo>
    {
      public override string ToString()
      {
        // Joins the formatted values with "+", for example "1+2.5+3".
        return Util.ListToString(this, "+");
      }
    } // SummandInfoList

    #endregion

    /// <summary>
    /// Per-tree store of summands, keyed by data name, that Merge fills from child trees and
    /// GetFormulaString reads.
    /// </summary>
    public Dictionary<DataName, SummandInfoList> SummandInfoDictionary { get; } =
      new Dictionary<DataName, SummandInfoList>();

    public PlaceholderSummandExport(Template template) : base(template)
    {
    }

    protected override bool PreprocessPlaceholderDataList(RowDataTree rowDataTree,
      RowData rowData, PlaceholderFormulaExport formulaExport)
    {
      bool processed = rowDataTree != null && rowData != null && rowData.PlaceholderDataList != null &&
        rowData.Row != null;
      // Requires the exact collector type, so a collector created for a derived placeholder kind
      // is skipped here, while the method still reports success.
      if (processed && formulaExport != null && formulaExport.GetType() == PlaceholderExportType())
      {
        ProcessSummandData(rowDataTree, rowData, formulaExport);
        ProcessCellNameData(rowDataTree, rowData, formulaExport);
      }
      return processed;
    }

    protected override bool PreprocessCell(Cell cell,
      PlaceholderInfo placeholderInfo, PlaceholderFormulaExport formulaExport)
    {
      bool processed = false;
      if (cell != null && placeholderInfo != null && placeholderInfo.GetType() == PlaceholderInfoType() &&
        formulaExport != null && formulaExport.GetType() == PlaceholderExportType() &&
        ExcelCell.GetCellText(cell, Template.SharedStringDictionary, out string cellText))
      {
        // The formula and the total come from the collector for this tree, not from this instance,
        // whose dictionary may be empty.
        if (((PlaceholderSummandExport)formulaExport).GetFormulaString(
          (PlaceholderSummandInfo)placeholderInfo, Template.NumberFormatInfo,
          out string formulaString, out string sumString, out int summandCount))
        {
          // A formula is set only when the placeholder fills the whole cell; a placeholder
          // embedded in other text can receive only the total.
          if (cellText == placeholderInfo.Placeholder && summandCount <= Excel.cMaxSummandCount &&
            formulaString.Length <= Excel.cMaxFormulaLength)
          {
            processed = ExcelCell.SetCellFormula(cell, formulaString);
          }
          // When a total exists and the data name is not a cell name, the placeholder is replaced
          // by the total as text, after any formula write. A cell that consists only of the total
          // is retyped as a number.
          if (! string.IsNullOrEmpty(sumString) && placeholderInfo.DataName.GetType() != typeof(DataNameCell))
          {
            cellText = cellText.Replace(placeholderInfo.Placeholder, sumString);
            if (cellText == sumString)
            {
              ExcelCell.SetDataType(cell, CellValues.Number);
            }
            processed = ExcelCell.SetCellText(cell, Template.SharedStringDictionary, cellText);
          }
        }
        // Fallback when no summand matched or nothing could be written: the placeholder becomes
        // "0", and the cell is marked numeric when it held nothing else.
        if (! processed)
        {
          if (cellText == placeholderInfo.Placeholder)
          {
            ExcelCell.SetDataType(cell, CellValues.Number);
            processed = ExcelCell.SetCellText(cell, Template.SharedStringDictionary, EmptyFormulaString());
          }
          else
          {
            cellText = cellText.Replace(placeholderInfo.Placeholder, EmptyFormulaString());
            processed = ExcelCell.SetCellText(cell, Template.SharedStringDictionary, cellText);
          }
        }
      }
      return processed;
    }

    private void ProcessSummandData(RowDataTree rowDataTree, RowData rowData,
      PlaceholderFormulaExport formulaExport)
    {
      if (rowData.PlaceholderDataList.GetList(PlaceholderDataType(), out PlaceholderDataList dataList))
      {
        foreach (PlaceholderSummandData summandData in dataList)
        {
          // The tree's innermost SerializationInfo is attached, which lets equal values from
          // different groups coexist as separate summands.
          if (SummandInfo.Create(rowDataTree.SerializationInfoList.Innermost(), summandData.CellReference, summandData.DataName,
            rowData.DataRow, Template.NumberFormatInfo, out SummandInfo summandInfo))
          {
            ((PlaceholderSummandExport)formulaExport).AddSummandInfo(summandData.DataName, summandInfo);
          }
        }
      }
    }

    private void ProcessCellNameData(RowDataTree rowDataTree, RowData rowData,
      PlaceholderFormulaExport formulaExport)
    {
      if (rowData.PlaceholderDataList.GetList(typeof(PlaceholderCellNameData), out PlaceholderDataList dataList))
      {
        foreach (PlaceholderCellNameData cellNameData in dataList)
        {
          if (SummandInfo.Create(rowDataTree.SerializationInfoList.Innermost(),
            cellNameData.CellReference, rowData.DataRow, out SummandInfo summandInfo))
          {
            ((PlaceholderSummandExport)formulaExport).AddSummandInfo(cellNameData.DataName, summandInfo);
          }
        }
      }
    }

    /// <summary>
    /// Skips summands that are already present, so equal entries from repeated rows are not counted
    /// twice. New entries go in before the first entry whose reference compares greater, which
    /// keeps the list in reference order. Returns true for duplicates too; false only for null
    /// input.
    /// </summary>
    private bool AddSummandInfo(DataName dataName, SummandInfo summandInfo)
    {
      bool added = false;
      if (dataName != null && summandInfo != null)
      {
        if (!SummandInfoDictionary.ContainsKey(dataName))
        {
          SummandInfoList summandInfoList = new SummandInfoList { summandInfo };
          SummandInfoDictionary.Add(dataName, summandInfoList);
        }
        else
        {
          SummandInfoList summandInfoList = SummandInfoDictionary[dataName];
          if (summandInfoList == null)
          {
            summandInfoList = new SummandInfoList { summandInfo };
            SummandInfoDictionary[dataName] = summandInfoList;
          }
          else if (!(summandInfoList.Contains(summandInfo)))
          {
            int index = 0;
            foreach (SummandInfo info in summandInfoList)
            {
              if (Util.CompareCellReferences(info.CellReference, summandInfo.CellReference) > 0)
              {
                break;
              }
              index++;
            }
            summandInfoList.Insert(index, summandInfo);
          }
        }
        added = true;
      }
      return added;
    }

    /// <summary>
    /// Unsorted lookup; lists are already ordered by Sort before cells are rewritten.
    /// </summary>
    protected bool GetSummandInfoList(DataName dataName, out SummandInfoList summandInfoList)
    {
      return GetSummandInfoList(dataName, false, out summandInfoList);
    }

    private bool GetSummandInfoList(DataName dataName, bool sorted,
      out SummandInfoList summandInfoList)
    {
      summandInfoList = null;
      if (dataName != null && SummandInfoDictionary.TryGetValue(dataName, out summandInfoList))
      {
        if (sorted && summandInfoList != null)
        {
          summandInfoList.Sort();
        }
      }
      return summandInfoList != null;
    }

    /// <summary>
    /// Walks the summands that match the placeholder's filter and joins their references into one
    /// formula, collapsing runs that IsAdjacent accepts into ranges. For C2, C3, C4, C7, with C3
    /// and C4 adjacent to their predecessors, the text goes "=SUM(C2", then ":C4" when C7 breaks
    /// the run, then ",C7", and finally "=SUM(C2:C4,C7)". A total is kept only while every matching
    /// value is non-null.
    /// </summary>
    protected virtual bool GetFormulaString(PlaceholderSummandInfo placeholderSummandInfo,
      NumberFormatInfo numberFormatInfo, out string formulaString, out string sumString,
      out int summandCount)
    {
      formulaString = null;
      sumString     = null;
      summandCount  = 0;
      if (placeholderSummandInfo != null && numberFormatInfo != null &&
        GetSummandInfoList(placeholderSummandInfo.DataName, out SummandInfoList summandInfoList))
      {
        string prevCellReference       = null;
        string continuousCellReference = null;
        StringBuilder sb = null;

        bool allNumeric = true;
        double sum = 0;
        long sum2long = 0;
        bool isFloat = false;
        foreach (SummandInfo info in summandInfoList)
        {
          if (placeholderSummandInfo.Match(info.DataRow, numberFormatInfo))
          {
            summandCount++;
            if (sb == null)
            {
              sb = new StringBuilder();
              sb.AppendFormat("=SUM({0}", info.CellReference);
            }
            else
            {
               // While a run continues, only its current end is remembered; the range suffix is
               // written when the run breaks or the loop ends.
               if (Util.IsAdjacent(prevCellReference, info.CellReference, 2))
               {
                 continuousCellReference = info.CellReference;
               }
               else
               {
                 if (!string.IsNullOrEmpty(continuousCellReference))
                 {
                   sb.AppendFormat(":{0}", continuousCellReference);
                   continuousCellReference = null;
                 }
                 sb.AppendFormat(",{0}", info.CellReference);
               }
            }
            prevCellReference = info.CellReference;

            if (allNumeric)
            {
              if (allNumeric = info.Value != null)
              {
                if (!isFloat && Util.IsFloat(info.Value.GetType()))
                {
                  isFloat = true;
                }
                if (Util.GetDouble(info.Value, out double doubleVal))
                {
                  // Values are rounded to the configured digits before they are added, so the
                  // total matches the sum of the displayed numbers; 99 digits adds them unrounded.
                  sum += (numberFormatInfo.NumberDecimalDigits < 99 ? Math.Round(doubleVal, numberFormatInfo.NumberDecimalDigits) : doubleVal); // Round to display value
                }
                else
                {
                  // Values that GetDouble rejects but GetLong accepts are totalled separately in
                  // sum2long.
                  if (Util.GetLong(info.Value, out long longVal))
                  {
                    sum2long += longVal;
                  }
                }
              }
            }
          }
        }
        if (sb != null)
        {
          // Closes a run that lasted up to the last summand.
          if (!string.IsNullOrEmpty(continuousCellReference))
          {
            sb.AppendFormat(":{0}", continuousCellReference);
            continuousCellReference = null;
          }
          sb.Append(")");
          formulaString = sb.ToString();
        }

        if (allNumeric)
        {
          // The double total, with the long part added, is used only when a float-typed value was
          // seen; otherwise sumString comes from sum2long alone.
          if (isFloat)
          {
            sum += sum2long;
            Util.DoubleToString(sum, numberFormatInfo, out sumString);
          }
          else
          {
            Util.ConvertNumericToStringValue(sum2long, numberFormatInfo, out sumString);
          }
        }
      }
      // True only when at least one summand matched, even if no total could be formed.
      return ! string.IsNullOrEmpty(formulaString);
    }

    protected override void Create(out PlaceholderFormulaExport formulaExport)
    {
      formulaExport = new PlaceholderSummandExport(Template);
    }

    /// <summary>
    /// A data name unknown here takes the child's list object itself. Existing lists get only the
    /// child entries they do not already hold, appended at the end until Sort reorders them. Empty
    /// or null child lists are ignored.
    /// </summary>
    protected override bool Merge(PlaceholderFormulaExport formulaExport)
    {
      bool merged = false;
      if (merged = (formulaExport != null && formulaExport.GetType() == PlaceholderExportType()))
      {
        PlaceholderSummandExport exp = (PlaceholderSummandExport)formulaExport;

        foreach (DataName dataName in exp.SummandInfoDictionary.Keys)
        {
          SummandInfoList indexList = exp.SummandInfoDictionary[dataName];
          if (indexList != null && indexList.Count > 0)
          {
            if (! SummandInfoDictionary.ContainsKey(dataName))
            {
              SummandInfoDictionary.Add(dataName, exp.SummandInfoDictionary[dataName]);
            }
            else
            {
              SummandInfoList summandInfoList = SummandInfoDictionary[dataName];
              if (summandInfoList == null)
              {
                SummandInfoDictionary[dataName] = indexList;
              }
              else
              {
                foreach (SummandInfo info in indexList)
                {
                  if (! summandInfoList.Contains(info))
                  {
                    summandInfoList.Add(info);
                  }
                }
              }
            }
          }
        }
      }
      return merged;
    }

    protected override void Sort()
    {
      foreach (SummandInfoList summandInfoList in SummandInfoDictionary.Values)
      {
        if (summandInfoList != null)
        {
          // Uses SummandInfo.CompareTo: cell reference first, then formatted value.
          summandInfoList.Sort();
        }
      }
    }

    protected override bool GetPlaceholderInfoList(string sheetName,
      string templateCellReference, out PlaceholderInfoList placeholderInfoList)
    {
      placeholderInfoList = null;
      if (Template.PlaceholderInfoCache != null && ! string.IsNullOrEmpty(sheetName) &&
        ! string.IsNullOrEmpty(templateCellReference))
      {
        // Only placeholders of PlaceholderInfoType are returned, so other formula kinds on the
        // same template cell are left out.
        Template.PlaceholderInfoCache.Get(sheetName, templateCellReference,
          PlaceholderInfoType(), out placeholderInfoList);
      }
      return placeholderInfoList != null;
    }

    /// <summary>
    /// Overridable type hooks let a derived class swap the placeholder, data and collector types
    /// and the empty-cell text.
    /// </summary>
    protected virtual string EmptyFormulaString() { return "0"; }
    protected virtual Type PlaceholderInfoType() { return typeof(PlaceholderSummandInfo); }
    protected virtual Type PlaceholderDataType() { return typeof(PlaceholderSummandData); }
    protected virtual Type PlaceholderExportType() { return typeof(PlaceholderSummandExport); }
  }
}
