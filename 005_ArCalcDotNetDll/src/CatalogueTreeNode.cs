namespace ArCalcDotNetDll
{
    using ArCalcCad;
    using ArCalcCost;
    using System.Windows.Forms;
    using utilUIDotNet.Util;
    
    /// <summary>
    /// Class CatalogueTreeNode
    /// </summary>
    /// <seealso cref="ArCalcTreeNode" />
    public class CatalogueTreeNode : ArCalcTreeNode
    {
        #region Enumerations

        /// <summary>
        /// Enum eType
        /// </summary>
        public enum eType
        {
            /// <summary>
            /// The main group
            /// </summary>
            eMainGroup,
            /// <summary>
            /// The element group
            /// </summary>
            eElementGroup,
            /// <summary>
            /// The cost element
            /// </summary>
            eCostElement,
            /// <summary>
            /// The part element
            /// </summary>
            ePartElement,
            /// <summary>
            /// The element type group
            /// </summary>
            eElementTypeGroup,
            /// <summary>
            /// The element type
            /// </summary>
            eElementType,
            /// <summary>
            /// The cost assign
            /// </summary>
            eCostAssign,
            /// <summary>
            /// The none
            /// </summary>
            eNone
        };

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public eType Type { get; set; }
        /// <summary>
        /// Gets or sets the assign identifier.
        /// </summary>
        /// <value>The assign identifier.</value>
        public int AssignId { get; set; }

        #endregion
        
        /// <summary>
        /// Deletes the cost assign.
        /// </summary>
        public void DeleteCostAssign()
        {
            if (Type == eType.eCostAssign)
            {
                CatalogueTreeNode parent = this.Parent as CatalogueTreeNode;

                CostElementMod costElement = CostElementBroker.GetCostElementByName(parent.Name);

                CostAssignMod costAssign = costElement.GetCostAssignById(AssignId);
                // Button2 makes "No" the default, so pressing Enter does not delete.
                if (MessageControl.Show(ArCalcText.IDS_DEL_ASSIGN_QUESTION,
                    ArCalcText.IDS_MSGBOX_TITLE_QUESTION, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Deletes the assignment from storage, then from the element's in-memory list,
                    // then removes the node, so the three stay consistent.
                    CostAssignBroker.DeleteCostAssign(costAssign);
                    costElement.CostAssigns.Remove(AssignId);
                    parent.Nodes.Remove(this);
                }
            }
        }
        
        /// <summary>
        /// Edits the cost assign.
        /// </summary>
        /// <param name="ruleTree">The rule tree.</param>
        public void EditCostAssign(CatalogueTree ruleTree)
        {
            // Works only while the node is attached to an ArCalcTreeView.
            if (!(TreeView is ArCalcTreeView))
            {
                return;
            }
            if (Type == eType.eCostAssign)
            {
                CostElementMod costElement =
                    CostElementBroker.GetCostElementByName((Parent as CatalogueTreeNode).Name);

                CostAssignMod costAssign = costElement.GetCostAssignById(AssignId);
                if (costAssign != null)
                {
                    using (CostAssignDlg dialog = new CostAssignDlg(costAssign))
                    {
                        dialog.ShowDialog();
                    }
                    // The tree is refreshed whatever the dialog returns, because the dialog may
                    // already have changed the assignment.
                    ruleTree.RefreshCostAssign(costElement);
                }
            }
        }
        /// <summary>
        /// Inserts the cost assign.
        /// </summary>
        /// <param name="ruleTree">The rule tree.</param>
        public void InsertCostAssign(CatalogueTree ruleTree)
        {
            ArCalcTreeView ruleTreeView = TreeView as ArCalcTreeView;
            if (ruleTreeView == null)
            {
                return;
            }
            // if cost assign element is selected set the parent selected to add a node to the right parent node 
            if (Type == eType.eCostAssign)
            {
                // Moves the selection up to the cost element, so the new assignment is added as a
                // sibling of the selected one.
                ruleTreeView.FirstSelectedNode = Parent;
            }
            CatalogueTreeNode parent = ruleTreeView.FirstSelectedNode as CatalogueTreeNode;

            // find the selected cost element
            CostElementMod costElement = CostElementBroker.GetCostElementByName(parent.Name);
            if (costElement == null)
            {
                return;
            }

            // create a new uncommited cost assign  
            CostAssignMod costAssign = new CostAssignMod(0);
            costAssign.CostName = costElement.Name;

            using (CostAssignDlg dialog = new CostAssignDlg(costAssign))
            {
                // refresh the rule tree
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Only OK refreshes the tree, so a cancelled dialog leaves the tree unchanged.
                    ruleTree.RefreshCostAssign(costElement);

                    parent.Expand();
                }
            }
        }
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogueTreeNode" /> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="type">The type.</param>
        public CatalogueTreeNode(string text, eType type) : base(text)
        {
            Type = type;
            // -1 means the node has no cost assignment.
            AssignId = -1;
        }
        #endregion
    }
}
