/*
 * Keeps a list of check items and, for one usage ID, fills lists of label indexes to hide and
 * unhide, reporting whether anything changed.
 */
using System.Collections.Generic;
using CheckableItems;

namespace ItemSelection
{
    internal class ItemSelector
    {
        public List<CheckItem> items;

        public ItemSelector()
        {
            this.items = new List<CheckItem>();
        }

        public bool CollectVisibilityChanges(int ID, ref List<uint> hide, ref List<uint> unhide)
        {
            // Both lists are emptied first, so callers see only this call's results.
            hide.Clear();
            unhide.Clear();
            foreach (CheckItem item in this.items)
            {
                // Items with a negative LabelIndex have no label and are skipped.
                if (item.LabelIndex <= -1)
                {
                    continue;
                }
                // An item used by ID but selected none is unhidden, while an unused item selected
                // all is hidden; for example, index 3, used, SelectedNone, goes to unhide.
                if (item.ContainsUsage(ID))
                {
                    if (item.CurrentState == SelectionState.SelectionState2.SelectedNone)
                    {
                        unhide.Add((uint)item.LabelIndex);
                    }
                }
                else if (item.CurrentState == SelectionState.SelectionState2.SelectedAll)
                {
                    hide.Add((uint)item.LabelIndex);
                }
            }
            // True when either list is non-empty.
            if (hide.Count > 0)
            {
                return true;
            }
            return unhide.Count > 0;
        }
    }
}
