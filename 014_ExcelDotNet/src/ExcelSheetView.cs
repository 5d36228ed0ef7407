/*
 * Extension methods that strip Selection elements and the topLeftCell attribute, the saved cursor
 * and scroll position, from a SheetView. A null view is ignored.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections.Generic;
using System.Linq;

namespace ExcelDotNet
{
    public static class ExcelSheetView
    {
        public static bool GetSelectionList(this SheetView sheetView, out List<Selection> selectionList)
        {
            // A null view gives null and false. Any other view gives a list, possibly empty, and
            // true.
            selectionList = sheetView?.Descendants<Selection>().ToList();
            selectionList = selectionList ?? null;
            return selectionList != null;
        }

        public static void RemoveSelections(this SheetView sheetView)
        {
            if (sheetView != null && sheetView.GetSelectionList(out var selectionList))
            {
                // The selections are copied into a list first, so removing them does not change
                // the tree while it is being walked.
                foreach (var selection in selectionList)
                {
                    selection.Remove();
                }
            }
        }

        public static void RemoveTopLeftCell(this SheetView sheetView)
        {
            sheetView?.RemoveAttribute("topLeftCell", string.Empty);
        }
    }
}
