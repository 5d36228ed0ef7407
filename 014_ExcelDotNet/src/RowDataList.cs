/*
 * A list of exported rows with three jobs: counting visible rows, spreading one group's page-break
 * flags over its visible rows, and gathering cell-name placeholders into dictionaries keyed by
 * data name. SetPageBreakInfo is called by RowDataTree.Export on the visible rows that sit
 * directly under one tree. The two dictionary methods walk every row in list order and keep the
 * first placeholder seen for each name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExcelDotNet
{
    public class RowDataList : List<RowData>
    {
        public int CountVisible()
        {
            // Hidden rows are left out of the count, so an empty or all-hidden list gives 0.
            return this.Count(r =>
            {
                return ExcelRow.IsVisible(r.Row);
            });
        }

        /// <summary>
        /// Merges the flags into every visible row, then trims them by position. Middle rows lose
        /// Force, ForbidAfter and ForbidBefore. The last row keeps ForbidAfter but loses Force and
        /// ForbidBefore. The first row loses ForbidAfter only when a second visible row exists.
        /// Example with rows A, B, C and flags {Allow, Force, ForbidAfter}: A ends with {Allow,
        /// Force}, B with {Allow}, C with {Allow, ForbidAfter}.
        /// </summary>
        public void SetPageBreakInfo(PageBreakInfo pageBreakInfo)
        {
            if (pageBreakInfo == null)
            {
                return;
            }

            RowData firstVisibleRow = null;
            RowData lastVisibleRow = null;

            foreach (var row in this)
            {
                // Hidden rows get no flags and never become the first or last row.
                if (ExcelRow.IsHidden(row.Row))
                {
                    continue;
                }

                // Set merges one flag at a time, so of the pairs Allow/Forbid and
                // Force/ForbidBefore the flag set later wins.
                row.PageBreakInfo.Set(pageBreakInfo);

                // lastVisibleRow still holds the previous non-first visible row, so these removals
                // strip only rows that a later visible row has followed.
                if (lastVisibleRow != null)
                {
                    lastVisibleRow.PageBreakInfo.Remove(PageBreakInfo.ePageBreakInfo.Force);
                    lastVisibleRow.PageBreakInfo.Remove(PageBreakInfo.ePageBreakInfo.ForbidAfter);
                    lastVisibleRow.PageBreakInfo.Remove(PageBreakInfo.ePageBreakInfo.ForbidBefore);
                }

                if (firstVisibleRow == null)
                {  /*  First row.  */
                    firstVisibleRow = row;

                    if (firstVisibleRow.PageBreakInfo.Has(PageBreakInfo.ePageBreakInfo.ForbidBefore))
                    {
                        firstVisibleRow.PageBreakInfo.Remove(PageBreakInfo.ePageBreakInfo.Force); /* Never force a page break after the first row. */
                        firstVisibleRow.PageBreakInfo.Set(PageBreakInfo.ePageBreakInfo.Forbid);
                    }
                    else if (firstVisibleRow.PageBreakInfo.Has(PageBreakInfo.ePageBreakInfo.Forbid))
                    {
                        // Setting Allow drops Forbid, so a Forbid on the first row is turned into
                        // Allow.
                        firstVisibleRow.PageBreakInfo.Set(PageBreakInfo.ePageBreakInfo.Allow);
                    }
                }
                else
                {  /*  Not first row.  */
                    // The first row is never stored here, so it escapes the middle-row stripping
                    // above.
                    lastVisibleRow = row;
                }
            }

            // Both are set only when at least two visible rows exist; a single visible row keeps
            // all its merged flags.
            if (firstVisibleRow != null && lastVisibleRow != null)
            {  /*  Last row.  */
                firstVisibleRow.PageBreakInfo.Remove(PageBreakInfo.ePageBreakInfo.ForbidAfter);
                lastVisibleRow.PageBreakInfo.Remove(PageBreakInfo.ePageBreakInfo.Force);
                lastVisibleRow.PageBreakInfo.Remove(PageBreakInfo.ePageBreakInfo.ForbidBefore);
            }
        }

        /// <summary>
        /// The dictionary is created only when a first PlaceholderCellNameData is found, so the out
        /// value is null and the result false when no row holds one.
        /// </summary>
        public bool GetCellNameDataDictionary(out CellNameDataDictionary cellNameDataDictionary)
        {
            cellNameDataDictionary = null;

            foreach (var row in this)
            {
                PlaceholderDataList placeholderDataList;

                if (row.PlaceholderDataList.GetList(typeof(PlaceholderCellNameData), out placeholderDataList))
                {
                    foreach (PlaceholderCellNameData placeholderCellNameData in placeholderDataList)
                    {
                        if (cellNameDataDictionary == null)
                        {
                            cellNameDataDictionary = new CellNameDataDictionary();
                        }

                        // When a data name repeats, the entry from the earliest row is kept and
                        // later ones are ignored.
                        if (!cellNameDataDictionary.ContainsKey(placeholderCellNameData.DataName.Value))
                        {
                            cellNameDataDictionary.Add(placeholderCellNameData.DataName.Value, placeholderCellNameData);
                        }
                    }
                }
            }

            return cellNameDataDictionary != null;
        }

        /// <summary>
        /// Same walk as GetCellNameDataDictionary, but for PlaceholderCellNameParentData; the first
        /// entry per data name wins, and the result is null/false when none is found.
        /// </summary>
        public bool GetCellNameParentDataDictionary(out CellNameParentDataDictionary cellNameParentDataDictionary)
        {
            cellNameParentDataDictionary = null;

            foreach (var row in this)
            {
                PlaceholderDataList placeholderDataList;

                if (row.PlaceholderDataList.GetList(typeof(PlaceholderCellNameParentData), out placeholderDataList))
                {
                    foreach (PlaceholderCellNameParentData placeholderCellNameParentData in placeholderDataList)
                    {
                        if (cellNameParentDataDictionary == null)
                        {
                            cellNameParentDataDictionary = new CellNameParentDataDictionary();
                        }

                        if (!cellNameParentDataDictionary.ContainsKey(placeholderCellNameParentData.DataName.Value))
                        {
                            cellNameParentDataDictionary.Add(placeholderCellNameParentData.DataName.Value, placeholderCellNameParentData);
                        }
                    }
                }
            }

            return cellNameParentDataDictionary != null;
        }
    }
}
