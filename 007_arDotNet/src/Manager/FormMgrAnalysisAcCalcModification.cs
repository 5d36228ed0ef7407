using System.Windows.Forms;
using cadUIDotNet.Manager;

namespace arDotNet.Manager
{
    /// <summary>Analysis window of the modification assignments: one tree of storeys, objects and their modifications.</summary>
    public class FormMgrAnalysisAcCalcModification : FormMgrAnalysisBase
    {
        /// <summary>As in the structure window, the tree's first row is the display tree's root and stays hidden.</summary>
        private readonly UserControlElementTreeMgrAnalysisAcCalcStructure tree;

        public FormMgrAnalysisAcCalcModification()
        {
            tree = new UserControlElementTreeMgrAnalysisAcCalcStructure { Dock = DockStyle.Fill, Name = "userControlElementTreeMgrAnalysis1" };
            Controls.Add(tree);
            Name = "FormMgrAnalysisAcCalcModification";
            AddElement(tree);
        }

        public utilUIDotNet.UserControls.UserControlElementTree Tree
        {
            get { return tree; }
        }
    }
}
