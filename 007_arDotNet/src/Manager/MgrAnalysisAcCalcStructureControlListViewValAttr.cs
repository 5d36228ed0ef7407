using utilUIDotNet.Controls.Basic;

namespace arDotNet.Manager
{
    /// <summary>
    /// List of the values and attributes of the object selected in the calculation structure
    /// tree; the manager fills and clears its items.
    /// </summary>
    public class MgrAnalysisAcCalcStructureControlListViewValAttr : ControlListView
    {
    }
}
