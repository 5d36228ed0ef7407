/*
 * Keeps one root RowDataTree per sheet name and turns the trees into worksheet content in the
 * template's workbook. The expected order is CreateRowDataTree for each sheet, then filling the
 * trees, then ReIndex(Status), which numbers each sheet's rows from its stored export row index
 * and writes the next index back. Export then flattens each tree, appends the rows, adds sorted
 * merge areas and finally inserts horizontal page breaks computed from row heights and page-break
 * flags. Exporting empties the trees.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;

namespace ExcelDotNet
{
    public class RowDataTreeList
    {
        /// <summary>
        /// Supplies the workbook part, sheet formats and shared string table used during export.
        /// </summary>
        public Template Template { get; private set; }
        /// <summary>
        /// Keyed by sheet name; each value is a root tree without a group.
        /// </summary>
        public Dictionary<string, RowDataTree> TreeList { get; } = new Dictionary<string, RowDataTree>();

        public RowDataTreeList(Template template)
        {
            this.Template = template;
        }

        /// <summary>
        /// False for an empty name or a sheet with no tree.
        /// </summary>
        public bool GetRowDataTree(string sheetName, out RowDataTree rowDataTree)
        {
            rowDataTree = null;

            if (!string.IsNullOrEmpty(sheetName) && this.TreeList.ContainsKey(sheetName))
            {
                rowDataTree = this.TreeList[sheetName];
            }

            return rowDataTree != null;
        }

        /// <summary>
        /// Only creates a tree for a new sheet; for an existing one it returns false with a null
        /// out value, not the existing tree.
        /// </summary>
        public bool CreateRowDataTree(string sheetName, out RowDataTree rowDataTree)
        {
            rowDataTree = null;

            if (!string.IsNullOrEmpty(sheetName) && !this.TreeList.ContainsKey(sheetName))
            {
                rowDataTree = new RowDataTree(null);
                this.TreeList.Add(sheetName, rowDataTree);
            }

            return rowDataTree != null;
        }

        /// <summary>
        /// When the sheet has no tree, rowIndex is left unchanged and the result is false.
        /// </summary>
        public bool ReIndex(string sheetName, ref UInt32 rowIndex)
        {
            bool result = false;

            RowDataTree rowDataTree;

            if (GetRowDataTree(sheetName, out rowDataTree))
            {
                rowDataTree.ReIndex(ref rowIndex);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// For each sheet it reads the start index from status, renumbers the tree from there, and
        /// stores the advanced counter back. It stops at the first failing step. A null status, or
        /// no sheets at all, returns false.
        /// </summary>
        public bool ReIndex(Status status)
        {
            bool result = false;

            if (status != null)
            {
                foreach (string sheetName in this.TreeList.Keys)
                {
                    UInt32 rowIndex;

                    result = status.GetExportRowIndex(sheetName, out rowIndex);

                    if (result)
                    {
                        result = this.ReIndex(sheetName, ref rowIndex);
                    }

                    if (result)
                    {
                        result = status.SetExportRowIndex(sheetName, rowIndex);
                    }

                    if (!result)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        private bool Export(string sheetName, RowDataList rowDataList)
        {
            RowDataTree rowDataTree;

            if (GetRowDataTree(sheetName, out rowDataTree))
            {
                // A fresh empty group list per sheet means root-level group names are tracked
                // separately for each sheet.
                rowDataTree.Export(new List<string>(), rowDataList);
            }

            return rowDataTree != null;
        }

        /// <summary>
        /// Returns false when the name is empty, the worksheet is not found or any append fails. It
        /// also returns false when the tree yields no rows, because result is set only inside the
        /// loop.
        /// </summary>
        public bool Export(string sheetName)
        {
            bool result = false;

            Worksheet worksheet;

            if (!string.IsNullOrEmpty(sheetName) && ExcelWorkbookPart.GetWorksheet(this.Template.WorkbookPart, sheetName, out worksheet))
            {
                RowDataList rowDataList = new RowDataList();
                CellAreaList mergeCellAreaList = new CellAreaList();

                // Rows come out in tree order, which is the order they are appended to the sheet.
                Export(sheetName, rowDataList);

                foreach (RowData rowData in rowDataList)
                {
                    result = ExcelWorksheet.AppendRow(worksheet, rowData.Row);

                    if (!result)
                    {
                        break;
                    }

                    if (rowData.MergeCellAreaList != null)
                    {
                        mergeCellAreaList.AddRange(rowData.MergeCellAreaList);
                    }
                }

                if (result)
                {
                    // Merge areas from all rows are gathered and sorted by CellArea's own ordering
                    // before being added.
                    mergeCellAreaList.Sort();

                    foreach (CellArea mergeCellArea in mergeCellAreaList)
                    {
                        ExcelWorksheet.AddMergeCell(worksheet, mergeCellArea, false);
                    }

                    List<uint> pageBreakRowIndexList;

                    // Breaks are computed only after every row has been appended, from the
                    // flattened list, including hidden rows that the computation skips.
                    if (GetPageBreakRowIndexList(sheetName, worksheet, rowDataList, out pageBreakRowIndexList))
                    {
                        foreach (UInt32 pageBreakRowIndex in pageBreakRowIndexList)
                        {
                            // Each listed index is the first row of a new page, so the break goes
                            // after the row before it.
                            ExcelWorksheet.InsertHorizontalPageBreak(worksheet, pageBreakRowIndex - 1);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Exports sheets in dictionary order and stops at the first failure; with no sheets it
        /// returns false.
        /// </summary>
        public bool Export()
        {
            bool result = false;

            foreach (string sheetName in this.TreeList.Keys)
            {
                result = Export(sheetName);

                if (!result)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Walks the visible rows and adds up heights against the sheet's printable height. A row
        /// that does not fit starts a new page. When the overflowing row may not be separated from
        /// the row before it, the page instead starts at the last row where a page may begin
        /// (lastVisibleRowIndex), and lastVisibleRowHeight holds the height from that row up to the
        /// previous one. Each listed value is the RowIndex of a page's first row. The result is
        /// false when no break is needed, the inputs are null or empty, or the sheet has no format.
        /// </summary>
        private bool GetPageBreakRowIndexList(string sheetName, Worksheet worksheet, RowDataList rowDataList, out List<uint> pageBreakRowIndexList)
        {
            pageBreakRowIndexList = null;

            SheetFormat sheetFormat;

            if (worksheet != null && rowDataList != null && rowDataList.Count > 0 && this.Template.GetSheetFormat(sheetName, out sheetFormat))
            {
                int lastVisibleRowIndex = 0;
                // Height used so far on the current page.
                double totalHeight = 0;
                double lastVisibleRowHeight = 0;
                // Carries the previous row's ForbidAfter into the next row, including across rows
                // with no height.
                bool previousForbidAfter = false;

                pageBreakRowIndexList = new List<uint>();

                // Collection stops once 1024 breaks are listed.
                for (int rowIndex = 0; rowIndex < rowDataList.Count && pageBreakRowIndexList.Count < 1024; rowIndex++)
                {
                    if (ExcelRow.IsHidden(rowDataList[rowIndex].Row))
                    {
                        continue;
                    }

                    double rowHeight;

                    // A row whose height cannot be read adds nothing to the page but still passes
                    // its ForbidAfter on.
                    if (!ExcelRow.GetHeight(rowDataList[rowIndex].Row, sheetFormat, out rowHeight))
                    {
                        previousForbidAfter = rowDataList[rowIndex].PageBreakInfo.Has(PageBreakInfo.ePageBreakInfo.ForbidAfter);
                        continue;
                    }

                    // The row must stay on the page of the row before it, so a break may not fall
                    // just before it.
                    if (previousForbidAfter || rowDataList[rowIndex].PageBreakInfo.Has(PageBreakInfo.ePageBreakInfo.Forbid))
                    {  /*  Forbidden to break a page before/after this row.   */
                        // Strict less-than means a row that exactly fills the page counts as
                        // overflow.
                        if (totalHeight + rowHeight < sheetFormat.PrintableHeight)
                        {  /*  Not a page break.   */
                            // The row joins the block that would move to a new page with the last
                            // page-start row.
                            lastVisibleRowHeight += rowHeight;
                            totalHeight += rowHeight;

                            // AllowEmpty still lets this row start a page when the previous list
                            // entry, visible or not, is empty and this row has content, unless a
                            // ForbidAfter or ForbidBefore applies.
                            if (!previousForbidAfter &&
                                !rowDataList[rowIndex].PageBreakInfo.Has(PageBreakInfo.ePageBreakInfo.ForbidBefore) &&
                                rowIndex > 0 &&
                                rowDataList[rowIndex].PageBreakInfo.Has(PageBreakInfo.ePageBreakInfo.AllowEmpty) &&
                                ExcelRow.IsEmpty(rowDataList[rowIndex - 1].Row, this.Template.SharedStringDictionary) &&
                                ExcelRow.IsAny(rowDataList[rowIndex].Row, this.Template.SharedStringDictionary))
                            { /*  Allow page break if the previous row is empty and current row is not empty.  */
                                lastVisibleRowIndex = rowIndex;
                                lastVisibleRowHeight = rowHeight;
                            }
                        }
                        else
                        {  /*  Page break required.    */
                            if (lastVisibleRowIndex > 0)
                            {  /*  There was at least one visible row before this one, add a page break after the previous visible row.  */
                                // Example with PrintableHeight 100 and three rows of height 40,
                                // the third with Forbid: rows 0 and 1 fit (total 80, row 1 is the
                                // page-start row, lastVisibleRowHeight 40). Row 2 overflows, so
                                // the page starts at row 1 and totalHeight becomes 40 + 40 = 80.
                                pageBreakRowIndexList.Add((uint)rowDataList[lastVisibleRowIndex].Row.RowIndex);
                                totalHeight = lastVisibleRowHeight + rowHeight;
                                lastVisibleRowHeight = 0;
                                lastVisibleRowIndex = 0;
                            }
                            else
                            {  /*  This is the first visible row and it is too long. Still, have to add page break, because page break is forbidden.   */
                                pageBreakRowIndexList.Add((uint)rowDataList[rowIndex].Row.RowIndex);
                                totalHeight = rowHeight;
                            }
                        }
                    }
                    else if (rowDataList[rowIndex].PageBreakInfo.Has(PageBreakInfo.ePageBreakInfo.Force))
                    {  /*  Force to add a page break.   */
                        // Force makes the current row start a new page whatever the height, and
                        // clears the page-start row.
                        lastVisibleRowIndex = 0;
                        totalHeight = rowHeight;
                        lastVisibleRowHeight = 0;
                        pageBreakRowIndexList.Add((uint)rowDataList[rowIndex].Row.RowIndex);
                    }
                    else if (totalHeight + rowHeight < sheetFormat.PrintableHeight)
                    {
                        lastVisibleRowIndex = rowIndex;
                        // For the first row no height is carried, which pairs with the
                        // lastVisibleRowIndex > 0 test above.
                        lastVisibleRowHeight = rowIndex > 0 ? rowHeight : 0;
                        totalHeight += rowHeight;
                    }
                    else
                    {
                        // An ordinary overflow starts the new page at the current row. Example:
                        // heights 40, 40, 40 give 80 after two rows, and 120 is not below 100, so
                        // the third row's index is listed and totalHeight resets to 40.
                        lastVisibleRowIndex = 0;
                        totalHeight = rowHeight;
                        lastVisibleRowHeight = 0;
                        pageBreakRowIndexList.Add((uint)rowDataList[rowIndex].Row.RowIndex);
                    }

                    // Set after every visible row with a readable height, so the next row sees
                    // this row's ForbidAfter.
                    previousForbidAfter = rowDataList[rowIndex].PageBreakInfo.Has(PageBreakInfo.ePageBreakInfo.ForbidAfter);
                }
            }

            return pageBreakRowIndexList != null && pageBreakRowIndexList.Count > 0;
        }
    }
}
