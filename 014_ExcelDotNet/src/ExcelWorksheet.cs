/*
 * Extension methods on an Open XML Worksheet that look up, create, order and remove rows, columns,
 * cells, merge ranges, sheet views, page breaks, margins, header/footer drawings and images. Most
 * methods return a bool and hand the element out through an out parameter, and return false for a
 * null worksheet, so calls can be chained with &&. The GetOrCreate helpers first look an element
 * up and only build and insert one when it is missing, placing it where the worksheet's child
 * order needs it. InsertImage uses several of them together: it sums column widths and row heights
 * through GetColumnWidth and GetRowHeight, converts the box to EMU, fits the bitmap's aspect ratio
 * into it and passes the result to ExcelWorksheetPart.InsertBitmap.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ExcelDotNet
{
    public static class ExcelWorksheet
    {
        public static bool GetColumn (this Worksheet worksheet, string excelColumn, out Column column)
        {
            column = null;

            // Util.GetColumnIndex turns the column letters into a numeric index; an empty or
            // unparsable column skips the lookup and leaves column null, so the method returns
            // false.
            if (worksheet != null && ! string.IsNullOrEmpty (excelColumn) && Util.GetColumnIndex (excelColumn, out uint columnIndex))
            {
                worksheet.GetColumn (columnIndex, out column);
            }

            return column != null;
        }

        public static bool GetColumn (this Worksheet worksheet, uint columnIndex, out Column column)
        {
            // A Column element covers the range Min..Max, so the first one in document order whose
            // range contains the index is returned; a Column with Min 2 and Max 5 answers for
            // indexes 2 through 5.
            column = worksheet?.Descendants<Column> ()
                .FirstOrDefault (c => c.Min.Value <= columnIndex && columnIndex <= c.Max.Value);
            if (column == null)
            {
                column = null;
            }
                
            return column != null;
        }

        public static bool GetOrCreateRow (this Worksheet worksheet, uint rowIndex, out Row row)
        {
            row = null;

            if (worksheet != null)
            {
                // The new row goes through SetRow rather than a plain append, so it lands in row
                // order among the existing rows.
                if (! worksheet.GetRow (rowIndex, out row))
                {
                    worksheet.SetRow (row = new Row () { RowIndex = rowIndex });
                }
            }

            return row != null;
        }

        public static bool GetRow (this Worksheet worksheet, uint rowIndex, out Row row)
        {
            // Descendants searches the whole worksheet tree and takes the first Row whose RowIndex
            // equals the requested index.
            row = worksheet?.Descendants<Row> ()
                .FirstOrDefault (r => r.RowIndex.Value == rowIndex);
            if (row == null)
            {
                row = null;
            }

            return row != null;
        }

        public static bool SetRow (this Worksheet worksheet, Row row)
        {
            bool rc = false;

            if (worksheet != null && row != null)
            {
                // The rows are copied into a list so they can be binary-searched and indexed by
                // position; the guard below treats the last row as the one with the highest
                // RowIndex.
                List<Row> rows    = worksheet.Descendants<Row> ().ToList ();
                int       rowCnt  = rows.Count;

                // Only a row whose index is not past the last row needs placing among the others;
                // a higher index skips straight to the append below.
                if (rowCnt > 0 && row.RowIndex.Value <= rows[rowCnt - 1].RowIndex.Value)
                {
                    // BinarySearch expects the list sorted in RowComparer's order; a non-negative
                    // result means a matching row already exists.
                    int index = rows.BinarySearch (row, new RowComparer ());
                    if (index >= 0)
                    {
                        Row  r  = rows[index];

                        // The new row is inserted before the match and the old row is then
                        // removed, so the existing row is replaced rather than duplicated.
                        if (rc = r.InsertBeforeSelf (row) != null)
                        {
                            r.Remove ();
                        }
                    }
                    else
                    {
                        // The bitwise complement of a negative BinarySearch result is the
                        // insertion point; with rows 2, 5 and 9 ordered by RowIndex, a new row 7
                        // gives index 2, so it is inserted before row 9.
                        index = ~index;

                        if (index < rowCnt)
                        {
                            rc = rows[index].InsertBeforeSelf (row) != null;
                        }
                    }
                }

                // Both an empty sheet and an insertion point equal to the row count fall through
                // to appending at the end of SheetData.
                if (! rc)
                {
                    rc = worksheet.AppendRow (row);
                }
            }

            return rc;
        }

        public static bool AppendRow (this Worksheet worksheet, Row row)
        {
            bool rc = false;

            if (worksheet != null && row != null)
            {
                // Only a direct SheetData child of the worksheet is used; without one the row is
                // not added and the method returns false.
                var sheetData = worksheet.GetFirstChild<SheetData> ();
                if (sheetData != null)
                {
                    sheetData.Append (row);
                    rc = true;
                }
            }

            return rc;
        }

        public static bool RemoveRow (this Worksheet worksheet, uint rowIndex)
        {
            // The result is true whenever the worksheet is non-null, whether or not a row with
            // that index existed and was removed.
            bool rc = (worksheet != null);

            if (worksheet != null && worksheet.GetRow (rowIndex, out Row row))
            {
                row.Remove ();
            }

            return rc;
        }

        public static bool GetOrCreateCell (this Worksheet worksheet, string excelColumn, uint rowIndex, out Cell cell)
        {
            cell = null;

            // The row is created first if missing, then the row's own GetOrCreateCell finds or
            // adds the cell under the reference built from the column letters and row index.
            if (worksheet != null && ! string.IsNullOrEmpty (excelColumn) && worksheet.GetOrCreateRow (rowIndex, out Row row))
            {
                row.GetOrCreateCell (Util.GetCellReference (excelColumn, rowIndex), out cell);
            }

            return cell != null;
        }

        public static bool GetHeaderFooterList (this Worksheet worksheet, out List<HeaderFooter> headerFooterList)
        {
            // With a non-null worksheet the out list is a possibly empty list, yet the method
            // returns true only when at least one element was found.
            headerFooterList = worksheet?.Descendants<HeaderFooter> ().ToList ();
            if (headerFooterList == null)
            {
                headerFooterList = null;
            }
            
            return headerFooterList != null && headerFooterList.Count > 0;
        }

        public static bool GetDrawingHeaderFooterList (this Worksheet worksheet, out List<LegacyDrawingHeaderFooter> drawingHeaderFooterList)
        {
            // Same pattern as GetHeaderFooterList: true only when at least one
            // LegacyDrawingHeaderFooter exists anywhere under the worksheet.
            drawingHeaderFooterList = worksheet?.Descendants<LegacyDrawingHeaderFooter> ().ToList ();
            if (drawingHeaderFooterList == null)
            {
                drawingHeaderFooterList = null;
            }

            return drawingHeaderFooterList != null && drawingHeaderFooterList.Count > 0;
        }

        public static bool GetSheetViews (this Worksheet worksheet, out SheetViews sheetViews)
        {
            // The first SheetViews found anywhere in the tree is used.
            sheetViews = worksheet?.Descendants<SheetViews> ().FirstOrDefault ();
            if (sheetViews == null)
            {
                sheetViews = null;
            }

            return sheetViews != null;
        }

        public static bool GetSheetData (this Worksheet worksheet, out SheetData sheetData)
        {
            sheetData = worksheet?.Descendants<SheetData> ().FirstOrDefault ();
            if (sheetData == null)
            {
                sheetData = null;
            }

            return sheetData != null;
        }

        public static bool FreezeFirstLine (this Worksheet worksheet, bool tabSelected)
        {
            bool rc;

            // The view is built only when the worksheet has SheetData; without it nothing changes,
            // yet the result is still true for any non-null worksheet.
            if ((rc = (worksheet != null)) && worksheet.GetSheetData (out SheetData sheetData))
            {
                SheetView sheetView = new SheetView () { TabSelected = tabSelected, WorkbookViewId = 0U };
                // VerticalSplit 1 freezes one row, and the scrollable bottom-left pane starts at
                // A2 so the first row stays visible while scrolling.
                Pane      pane      = new Pane () { VerticalSplit = 1D, TopLeftCell = "A2", ActivePane = PaneValues.BottomLeft, State = PaneStateValues.Frozen };
                // The selection is tied to the same bottom-left pane and puts the active cell at
                // A2, just below the frozen row.
                Selection selection = new Selection () { Pane = PaneValues.BottomLeft, ActiveCell = "A2", SequenceOfReferences = new ListValue<StringValue> { InnerText = "A2" } };

                sheetView.Append (pane, selection);
                SheetViews sheetViews = new SheetViews ();
                sheetViews.Append (sheetView);
                // SheetViews must come before SheetFormatProperties, Columns and SheetData in the
                // worksheet schema. An existing SheetViews element is replaced by the new one.
                if (worksheet.GetSheetViews (out SheetViews oldSheetViews))
                {
                    oldSheetViews.InsertBeforeSelf (sheetViews);
                    oldSheetViews.Remove ();
                }
                else
                {
                    // The first of SheetFormatProperties, Columns and SheetData that exists
                    // becomes the anchor, so SheetViews ends up before all of them.
                    OpenXmlElement next = (OpenXmlElement) worksheet.GetFirstChild<SheetFormatProperties> ()
                                          ?? (OpenXmlElement) worksheet.GetFirstChild<Columns> ()
                                          ?? sheetData;
                    next.InsertBeforeSelf (sheetViews);
                }
            }

            return rc;
        }

        public static void ClearRows (this Worksheet worksheet)
        {
            if (worksheet != null)
            {
                List<Row> rows = new List<Row> ();

                // The rows are collected into a separate list first because removing elements
                // while enumerating Descendants would disturb the live enumeration.
                rows.AddRange (worksheet.Descendants<Row> ());
                foreach(Row row in rows)
                {
                    row.Remove ();
                }
                // Save writes the changed worksheet back to its part, so the cleared rows persist
                // in the package.
                worksheet.Save ();
            }
        }

        public static void ClearMergeCells (this Worksheet worksheet)
        {
            // Only direct MergeCells children of the worksheet are removed.
            worksheet?.RemoveAllChildren<MergeCells> ();
        }

        public static void ClearHeaderFooters (this Worksheet worksheet)
        {
            worksheet?.RemoveAllChildren<HeaderFooter> ();
        }

        public static void ClearDrawingHeaderFooters (this Worksheet worksheet)
        {
            WorksheetPart worksheetPart = worksheet?.WorksheetPart;

            if (worksheetPart == null)
            {
                return;
            }

            // Each LegacyDrawingHeaderFooter points by relationship Id to a VML drawing part;
            // those parts are deleted first so they do not stay in the package once the elements
            // referencing them are gone.
            if (worksheet.GetDrawingHeaderFooterList (out List<LegacyDrawingHeaderFooter> l))
            {
                foreach (LegacyDrawingHeaderFooter drawingHeaderFooter in l)
                {
                    if (worksheetPart.GetPartById (drawingHeaderFooter.Id.Value) is VmlDrawingPart part)
                    {
                        worksheetPart.DeletePart (part);
                    }    
                }
            }
            // The elements themselves are removed last, after their parts are gone; this also runs
            // when the list was empty.
            worksheet.RemoveAllChildren<LegacyDrawingHeaderFooter> ();
        }

        public static void RemoveSelections (this Worksheet worksheet)
        {
            if (worksheet != null && worksheet.GetSheetViews (out SheetViews sheetViews))
            {
                // Does nothing when the worksheet has no SheetViews.
                sheetViews.RemoveSelections ();
            }
        }

        public static void RemoveTopLeftCell (this Worksheet worksheet)
        {
            if (worksheet != null && worksheet.GetSheetViews (out SheetViews sheetViews))
            {
                // Does nothing when the worksheet has no SheetViews.
                sheetViews.RemoveTopLeftCell ();
            }
        }

        public static bool AddMergeCell (this Worksheet worksheet, CellArea cellArea, bool createStartEndCells)
        {
            bool rc = false;

            // An invalid area, as judged by CellArea.IsValid, leaves the sheet untouched and
            // returns false.
            if (worksheet != null && cellArea != null && cellArea.IsValid ())
            {
                if (rc = worksheet.GetOrCreateMergeCells (out MergeCells mergeCells))
                {
                    if (createStartEndCells)
                    {
                        // Creating the start and end cells makes sure both corners of the merged
                        // range exist as cells; if either creation fails no MergeCell is added.
                        if (rc = worksheet.GetOrCreateCell (cellArea.StartExcelColumn, cellArea.StartRowIndex, out Cell _))
                        {
                            rc = worksheet.GetOrCreateCell (cellArea.EndExcelColumn, cellArea.EndRowIndex, out _);
                        }
                    }

                    if (rc)
                    {
                        // The merge range reference is taken from the area's ToString text.
                        mergeCells.Append (new MergeCell () { Reference = new StringValue (cellArea.ToString ()) });
                    }
                }
            }

            return rc;
        }

        public static bool GetOrCreateMergeCells (this Worksheet worksheet, out MergeCells mergeCells)
        {
            mergeCells = null;

            if (worksheet != null)
            {
                if (! worksheet.GetMergeCells (out mergeCells))
                {
                    mergeCells = new MergeCells ();

                    // MergeCells has to follow certain sibling elements, so it goes after the last
                    // CustomSheetViews, otherwise after the last AutoFilter, otherwise after the
                    // last SheetData.
                    if (worksheet.Elements<CustomSheetViews> ().Count () > 0)
                    {
                        worksheet.InsertAfter (mergeCells, worksheet.Elements<CustomSheetViews> ().Last ());
                    }
                    else if (worksheet.Elements<AutoFilter> ().Count () > 0)
                    {
                        worksheet.InsertAfter (mergeCells, worksheet.Elements<AutoFilter> ().Last ());
                    }
                    else
                    {
                        // Last throws when the worksheet has no direct SheetData child, so this
                        // path needs SheetData to exist.
                        worksheet.InsertAfter (mergeCells, worksheet.Elements<SheetData> ().Last ());
                    }
                }
            }

            return mergeCells != null;
        }

        public static bool GetMergeCells (this Worksheet worksheet, out MergeCells mergeCells)
        {
            mergeCells = null;

            if (worksheet != null && worksheet.Elements<MergeCells> ().Count () > 0)
            {
                // Only direct children are checked, and the first MergeCells is used.
                mergeCells = worksheet.Elements<MergeCells> ().First ();
            }

            return mergeCells != null;
        }

        public static bool GetColumnWidth (this Worksheet worksheet, SheetFormat sheetFormat, uint columnIndex, out double width)
        {
            bool rc = worksheet != null && sheetFormat != null;

            width = 0;

            if (rc)
            {
                // A column with its own Column element takes its width from that element; any
                // other column gets the sheet format's default width, and the method still returns
                // true.
                if (worksheet.GetColumn (columnIndex, out Column column))
                {
                    rc = column.GetWidth (sheetFormat, out width);
                }
                else
                {
                    width = sheetFormat.DefaultColumnWidth;
                }
            }

            return rc;
        }

        public static bool GetRowHeight (this Worksheet worksheet, SheetFormat sheetFormat, uint rowIndex, out double height)
        {
            bool rc = worksheet != null && sheetFormat != null;

            height = 0;

            if (rc)
            {
                // A row that exists uses its own height through Row.GetHeight; a missing row falls
                // back to the sheet format's DefaultRowHeight and still returns true.
                if (worksheet.GetRow (rowIndex, out Row row))
                {
                    rc = row.GetHeight (sheetFormat, out height);
                }
                else
                {
                    height = sheetFormat.DefaultRowHeight;
                }
            }

            return rc;
        }

        public static bool GetOrCreateRowBreaks (this Worksheet worksheet, out RowBreaks rowBreaks)
        {
            rowBreaks = null;

            if (worksheet != null)
            {
                // When missing, RowBreaks is appended at the end of the worksheet with both counts
                // starting at zero.
                rowBreaks = worksheet.GetFirstChild<RowBreaks> ();
                if (rowBreaks == null)
                {
                    rowBreaks = new RowBreaks () { ManualBreakCount = 0, Count = 0 };
                    worksheet.Append (rowBreaks);
                }
            }

            return rowBreaks != null;
        }

        public static bool GetOrCreateColumnBreaks (this Worksheet worksheet, out ColumnBreaks columnBreaks)
        {
            columnBreaks = null;

            if (worksheet != null)
            {
                // Same as for row breaks: ColumnBreaks is appended at the end with zero counts
                // when missing.
                columnBreaks = worksheet.GetFirstChild<ColumnBreaks> ();
                if (columnBreaks == null)
                {
                    columnBreaks = new ColumnBreaks () { ManualBreakCount = 0, Count = 0 };
                    worksheet.Append (columnBreaks);
                }
            }

            return columnBreaks != null;
        }

        public static bool InsertHorizontalPageBreak (this Worksheet worksheet, uint index)
        {
            bool rc;

            // A null worksheet makes GetOrCreateRowBreaks return false, so nothing is added and
            // false is returned.
            if (rc = worksheet.GetOrCreateRowBreaks (out RowBreaks rowBreaks))
            {
                // The break is placed at the given index and marked as a manual page break; Max is
                // fixed at 16383.
                Break row = new Break () { Id = index, Max = 16383, ManualPageBreak = true };

                rowBreaks.Append (row);

                // Both counts are raised together with each appended Break, so they stay equal to
                // the number of breaks if they matched before.
                rowBreaks.ManualBreakCount += 1U;
                rowBreaks.Count            += 1U;
            }

            return rc;
        }

        private static bool InsertVerticalPageBreak (this Worksheet worksheet, uint index)
        {
            bool rc;

            if (rc = worksheet.GetOrCreateColumnBreaks (out ColumnBreaks columnBreaks))
            {
                // Mirrors the horizontal break, with Max fixed at 1048575 and both counts raised
                // on ColumnBreaks.
                Break column = new Break () { Id = index, Max = 1048575, ManualPageBreak = true };

                columnBreaks.Append (column);

                columnBreaks.ManualBreakCount += 1U;
                columnBreaks.Count            += 1U;
            }

            return rc;
        }

        public static bool GetPageMargins (this Worksheet worksheet, out PageMargins pageMargins)
        {
            // Only a direct PageMargins child of the worksheet is used.
            pageMargins = worksheet?.GetFirstChild<PageMargins> ();
            if (pageMargins == null)
            {
                pageMargins = null;
            }

            return pageMargins != null;
        }

        /// <summary>
        /// Paper sizes in points (1 inch = 72 pt) of the page setup's paperSize codes, portrait.
        /// </summary>
        static readonly Dictionary<uint, (double Width, double Height)> PaperSizesPt = new Dictionary<uint, (double, double)>
        {
            { 1, (612, 792) }, { 2, (612, 792) }, { 3, (792, 1224) }, { 4, (1224, 792) }, { 5, (612, 1008) },
            { 6, (396, 612) }, { 7, (522, 756) }, { 8, (841.89, 1190.55) }, { 9, (595.28, 841.89) },
            { 10, (595.28, 841.89) }, { 11, (419.53, 595.28) }, { 12, (708.66, 1000.63) }, { 13, (498.9, 708.66) }
        };

        /// <summary>
        /// Paper width and height in points from the sheet's page setup, swapped for landscape.
        /// False when the sheet sets no known paper size.
        /// </summary>
        public static bool GetPaperSize (this Worksheet worksheet, out double width, out double height)
        {
            PageSetup pageSetup = worksheet?.GetFirstChild<PageSetup> ();
            (double Width, double Height) size = default;
            // False when there is no PageSetup, it sets no PaperSize, or the code is not in
            // PaperSizesPt; width and height are then both 0.
            bool      rc        = pageSetup?.PaperSize != null && PaperSizesPt.TryGetValue (pageSetup.PaperSize.Value, out size);

            (width, height) = size;
            // For landscape the stored portrait values are swapped: paper size 1 gives 612 by 792
            // in portrait and 792 by 612 in landscape.
            if (rc && pageSetup.Orientation != null && pageSetup.Orientation.Value == OrientationValues.Landscape)
            {
                (width, height) = (height, width);
            }

            return rc;
        }

        public static bool CopyPageMarginsFrom (this Worksheet worksheet, Worksheet sourceWorksheet, bool topBottom, bool leftRight)
        {
            PageMargins sourcePageMargins = null;
            // Both sheets need a PageMargins element; otherwise nothing is copied and the result
            // is false.
            bool        rc = worksheet.GetPageMargins (out PageMargins pageMargins) && sourceWorksheet.GetPageMargins (out sourcePageMargins);

            if (rc)
            {
                if (topBottom)
                {
                    // The top/bottom group also carries the header and footer distances, so all
                    // four vertical margins are copied together.
                    pageMargins.Header.Value = sourcePageMargins.Header.Value;
                    pageMargins.Top.Value    = sourcePageMargins.Top.Value;
                    pageMargins.Bottom.Value = sourcePageMargins.Bottom.Value;
                    pageMargins.Footer.Value = sourcePageMargins.Footer.Value;
                }

                if (leftRight)
                {
                    pageMargins.Left.Value  = sourcePageMargins.Left.Value;
                    pageMargins.Right.Value = sourcePageMargins.Right.Value;
                }
            }

            return rc;
        }

        public static bool InsertImage (this Worksheet worksheet, SheetFormat sheetFormat, ImagePositioning imagePos)
        {
            bool rc = false;

            WorksheetPart worksheetPart = worksheet?.WorksheetPart;

            // The whole image insert needs a worksheet attached to a WorksheetPart, a sheet format
            // and a positioning that passes IsValid.
            if (rc = (worksheetPart != null && sheetFormat != null && imagePos != null && imagePos.IsValid ()))
            {
                // The cell reference is parsed into column and row indexes that serve as the
                // image's top-left cell.
                if (rc = Util.ParseReference (imagePos.CellReference, out uint columnIndex, out uint rowIndex))
                {
                    double width  = 0;
                    double height = 0;

                    // Compute needed space
                    for (uint i = columnIndex ; rc && (i < columnIndex + imagePos.Size.ColumnCount) ; i++)
                    {
                        if (rc = worksheet.GetColumnWidth (sheetFormat, i, out double w))
                        {
                            width += w;
                        }
                    }

                    // The box height likewise sums Size.RowCount row heights from the anchor row;
                    // a count of zero leaves the height at 0.
                    for (uint i = rowIndex ; rc && (i < rowIndex + imagePos.Size.RowCount) ; i++)
                    {
                        if (rc = worksheet.GetRowHeight (sheetFormat, i, out double h))
                        {
                            height += h;
                        }
                    }

                    if (rc)
                    {
                        // The summed width is truncated to a whole number before the sheet format
                        // converts it to EMU.
                        rc = sheetFormat.ConvertColumnWidthToEMU ((int) Math.Truncate (width), out width);
                    }

                    if (rc)
                    {
                        // Row heights are taken as points and converted with 12700 EMU per point,
                        // so a 15 pt row becomes 190500 EMU.
                        height *= 12700;

                        using (Bitmap image = new Bitmap (imagePos.Image))
                        {
                            // The image's width-to-height ratio decides which side of the box has
                            // to shrink so the picture keeps its proportions.
                            double aspectRatio = (double) image.Size.Width / image.Size.Height;

                            // Only the side that overshoots is reduced: with a 3000000 by 1000000
                            // EMU box and aspect ratio 2, the height fits and the width becomes
                            // 2000000.
                            if (width < height * aspectRatio)
                            {
                                height = width / aspectRatio;
                            }
                            else if (height < width / aspectRatio)
                            {
                                width = height * aspectRatio;
                            }

                            // The anchor is passed as columnIndex - 1 and rowIndex - 1, one below
                            // the parsed indexes, together with the fitted size in whole EMU.
                            rc = ExcelWorksheetPart.InsertBitmap (worksheetPart, image, Excel.eAnchorType.OneCellAnchor,
                                                                  columnIndex - 1, rowIndex - 1, (long) width, (long) height);
                        }

                    }
                }
            }

            return rc; 
        }
    }
}
