using System.Windows.Forms;
using cadUIDotNet.Manager;

namespace arDotNet.Manager
{
    /// <summary>Analysis window of the modification assignments: one tree of storeys, objects and their modifications.</summary>
    public class FormMgrAnalysisAcCalcModification : FormMgrAnalysisBase
    {
        private readonly UserControlElementTreeMgrAnalysisBase tree;

        public FormMgrAnalysisAcCalcModification()
        {
            tree = new UserControlElementTreeMgrAnalysisBase { Dock = DockStyle.Fill, Name = "userControlElementTreeMgrAnalysis1" };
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
