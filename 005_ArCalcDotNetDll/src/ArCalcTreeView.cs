using System.Linq;
using System.Windows.Forms;
using utilUIDotNet.Controls.Basic;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// The trees of the ArCalc panels and dialogs: several nodes may be selected, nodes are found
    /// by their Name (a CAD id, a cost element name, an id as text).
    /// </summary>
    public class ArCalcTreeView : ControlTreeView
    {
        public ArCalcTreeView()
        {
            MultiSelect = true;
        }

        /// <summary>The first node of the whole tree with the given Name, null if there is none.</summary>
        public TreeNode FindNode(string name)
        {
            return Nodes.Find(name, true).FirstOrDefault();
        }
    }

    /// <summary>A node of an ArCalc tree with the id of what it shows; its check state marks "has costs".</summary>
    public class ArCalcTreeNode : MultiSelTreeNode
    {
        public int Id { get; set; }

        public ArCalcTreeNode(string text)
        {
            Text = text;
        }
    }

    /// <summary>A node of the CAD object tree: building, storey, object kind, object or the costs of an object.</summary>
    public class CadTreeNode : ArCalcTreeNode
    {
        public enum eType
        {
            eBuilding,
            eStorey,
            eObjectKind,
            eObject,
            eCost,
        }

        public eType Type { get; }

        public CadTreeNode(string text, eType type) : base(text)
        {
            Type = type;
        }
    }
}
