/*
 * Applies the SheetView clean-up to every SheetView below a SheetViews element. GetSheetViewList
 * collects the views, and each removal method calls the matching ExcelSheetView extension on each
 * one. A null SheetViews does nothing.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections.Generic;
using System.Linq;

namespace ExcelDotNet
{
    public static class ExcelSheetViews
    {
        public static bool GetSheetViewList(this SheetViews sheetViews, out List<SheetView> sheetViewList)
        {
            // Descendants searches the whole subtree, not just direct children. A non-null
            // container always yields true, even when it holds no views.
            sheetViewList = sheetViews?.Descendants<SheetView>().ToList();
            sheetViewList = sheetViewList ?? null;
            return sheetViewList != null;
        }

        public static void RemoveSelections(this SheetViews sheetViews)
        {
            if (sheetViews != null && sheetViews.GetSheetViewList(out var sheetViewList))
            {
                foreach (var sheetView in sheetViewList)
                {
                    sheetView.RemoveSelections();
                }
            }
        }

        public static void RemoveTopLeftCell(this SheetViews sheetViews)
        {
            if (sheetViews != null && sheetViews.GetSheetViewList(out var sheetViewList))
            {
                foreach (var sheetView in sheetViewList)
                {
                    sheetView.RemoveTopLeftCell();
                }
            }
        }
    }
}
