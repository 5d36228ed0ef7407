using System.Collections.Generic;
using System.Windows.Forms;
using utilUIDotNet.Controls.Basic;

namespace arDotNet.Manager
{
    /// <summary>
    /// List of the formulas of the object selected in the calculation structure tree. Each item
    /// carries the key of its formula as its Name.
    /// </summary>
    public class MgrAnalysisAcCalcStructureControlListViewFormulas : ControlListView
    {
        /// <summary>
        /// Collects the keys of the selected formulas; returns 0 as every manager call does on
        /// success.
        /// </summary>
        public int GetKeysOfSelectedFormulas(out List<string> keyList)
        {
            keyList = new List<string>();
            foreach (ListViewItem item in SelectedItems)
            {
                keyList.Add(item.Name);
            }
            return 0;
        }
    }
}
