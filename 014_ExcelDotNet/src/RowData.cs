/*
 * One output worksheet row in a row tree, bound to the DataRow that fills it, the merge areas that
 * start on it and its placeholder data. It renumbers itself during re-indexing, takes part in
 * visible and hidden row counting, and adds itself to a flat list on export.
 */
using System.Collections.Generic;
using System.Data;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
  public class RowData : RowDataNode
  {
    public Row Row { get; private set; }
    public DefinedNameData DefinedNameData { get; private set; }
    public CellAreaList MergeCellAreaList { get; private set; }
    public PlaceholderDataList PlaceholderDataList { get; private set; }

    public RowData(RowDataTree parent, Row row, DataRow dataRow,
      DefinedNameData defNameData, PlaceholderDataList dataList) : base(parent, dataRow)
    {
      Row = row;
      DefinedNameData = defNameData;
      // Must run after Row is assigned, because filtering reads Row.RowIndex; defNameData must not
      // be null.
      AddMergeCellAreaList(defNameData.MergeCellAreaList);
      PlaceholderDataList = dataList;
    }

    private void AddMergeCellAreaList(CellAreaList mergeCellAreaList)
    {
      if (mergeCellAreaList != null)
      {
        foreach (CellArea area in mergeCellAreaList)
        {
          // The list is created as soon as the source list has any area, so it can be empty yet
          // not null.
          if (MergeCellAreaList == null)
          {
            MergeCellAreaList = new CellAreaList();
          }
          if (area.StartRowIndex == Row.RowIndex)
          {
            // Only areas that begin on this row are kept, as copies, so renumbering this row
            // leaves the shared source areas untouched.
            MergeCellAreaList.Add(area.Clone());
          }
        }
      }
    }

    /// <summary>
    /// Moves the row, its merge areas and its placeholders to rowIndex, then advances the caller's
    /// counter by one for the next node.
    /// </summary>
    public override void ReIndex(ref uint rowIndex)
    {
      Util.UpdateRowIndex(Row, rowIndex);
      MergeCellAreaList?.UpdateRowIndex(rowIndex);
      PlaceholderDataList?.UpdateRowIndex(rowIndex);
      rowIndex ++;
    }

    public override bool GetRowIndexRange(out uint firstRowIndex, out uint lastRowIndex)
    {
      // uint.MaxValue marks a missing row, and the method then returns false.
      firstRowIndex = lastRowIndex = Row?.RowIndex ?? uint.MaxValue;
      return firstRowIndex != uint.MaxValue;
    }

    public override void GetRowCount(uint rowIndex, uint maxVisibleRowCount,
      ref uint visibleRowCount, ref uint hiddenRowCount)
    {
      if (visibleRowCount >= maxVisibleRowCount)
      {
        return;
      }
      // Counting starts at the node whose row equals rowIndex; after that every later row is
      // counted. Hidden rows go to hiddenRowCount and do not use up the visible limit.
      if (visibleRowCount > 0 || hiddenRowCount > 0 || rowIndex == Row.RowIndex)
      {
        if (ExcelRow.IsHidden(Row))
        {
          hiddenRowCount ++;
          return;
        }
        visibleRowCount ++;
      }
    }

    public override int Export(List<string> parentExportedGroupList, RowDataList rowDataList)
    {
      if (rowDataList != null)
      {
        rowDataList.Add(this);
        // Every row is added to the list, but only a visible row counts toward the returned number
        // of exported rows.
        if (ExcelRow.IsVisible(Row))
        {
          return 1;
        }
      }
      return 0;
    }
  }
}
