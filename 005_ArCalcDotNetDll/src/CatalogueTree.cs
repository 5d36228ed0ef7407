using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using ArCalcCost;
using utilUIDotNet.Controls.Basic;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// The cost elements of the catalogue in use as a tree (main group, element group, element,
    /// part element, element type group, element type), each element with its assignment rules as
    /// child nodes. An element with CAD objects is checked. Filters: only elements with rules, only
    /// elements with CAD objects, only elements with an amount.
    /// </summary>
    public class CatalogueTree
    {
        private ArCalcTreeView TreeView { get; }
        public bool WithAssignOnly { get; set; }
        public bool CadObjectsOnly { get; set; }
        public bool AmountOnly { get; set; }

        public CatalogueTree(ArCalcTreeView treeView)
        {
            TreeView = treeView;
        }

        private static CatalogueTreeNode.eType TypeOf(CostElementMod costElement)
        {
            switch (costElement.Level)
            {
                case 1: return CatalogueTreeNode.eType.eMainGroup;
                case 2: return CatalogueTreeNode.eType.eElementGroup;
                case 3: return CatalogueTreeNode.eType.eCostElement;
                case 4: return CatalogueTreeNode.eType.ePartElement;
                case 5: return CatalogueTreeNode.eType.eElementTypeGroup;
                default: return CatalogueTreeNode.eType.eElementType;
            }
        }

        private static string TextOf(CostElementMod costElement) =>
            costElement.Value != 0 ? $"{costElement.Name} {costElement.Description} ({costElement.Value:0.###} {costElement.Unit})" : $"{costElement.Name} {costElement.Description}";

        /// <summary>The names of the elements that meet the filters, with the elements above them.</summary>
        private HashSet<string> Shown()
        {
            var shown = new HashSet<string>();
            foreach (CostElementMod costElement in CostElementBroker.CostElements.Values)
            {
                if ((WithAssignOnly && costElement.CostAssigns.Count == 0) || (CadObjectsOnly && !costElement.HasCadObj) || (AmountOnly && costElement.Value == 0))
                    continue;
                for (CostElementMod e = costElement; e != null && shown.Add(e.Name); e = CostElementBroker.GetCostElementByName(e.ParentName))
                {
                }
            }
            return shown;
        }

        public void InitTree()
        {
            TreeView.BeginUpdate();
            TreeView.SelectedNodes = new ArrayList();
            TreeView.Nodes.Clear();
            HashSet<string> shown = Shown();
            var nodes = new Dictionary<string, CatalogueTreeNode>();
            foreach (CostElementMod costElement in CostElementBroker.CostElements.Values.Where(c => shown.Contains(c.Name)))
            {
                var node = new CatalogueTreeNode(TextOf(costElement), TypeOf(costElement))
                {
                    Name = costElement.Name,
                    ToolTipText = costElement.ToolTipText,
                    State = costElement.HasCadObj ? MultiSelTreeNode.eState.eCheck : MultiSelTreeNode.eState.eUncheck,
                };
                AddCostAssigns(node, costElement);
                (nodes.TryGetValue(costElement.ParentName, out CatalogueTreeNode parent) ? parent.Nodes : TreeView.Nodes).Add(node);
                nodes[costElement.Name] = node;
            }
            TreeView.EndUpdate();
        }

        /// <summary>The rules of the element come first among its child nodes.</summary>
        private static void AddCostAssigns(CatalogueTreeNode node, CostElementMod costElement)
        {
            int index = 0;
            foreach (CostAssignMod costAssign in costElement.SortedCostAssigns.Values)
                node.Nodes.Insert(index++, new CatalogueTreeNode(costAssign.ToString(), CatalogueTreeNode.eType.eCostAssign) { AssignId = costAssign.Id });
        }

        /// <summary>Reads the element's rules again and shows them.</summary>
        public void RefreshCostAssign(CostElementMod costElement)
        {
            costElement.GetCostAssigns(costElement.Name);
            if (!(TreeView.FindNode(costElement.Name) is CatalogueTreeNode node))
                return;
            TreeView.BeginUpdate();
            foreach (CatalogueTreeNode assignNode in node.Nodes.OfType<CatalogueTreeNode>().Where(n => n.Type == CatalogueTreeNode.eType.eCostAssign).ToList())
                assignNode.Remove();
            AddCostAssigns(node, costElement);
            TreeView.EndUpdate();
        }

        /// <summary>Texts and checks of the element nodes after the amounts changed.</summary>
        public void RefreshValues()
        {
            foreach (CostElementMod costElement in CostElementBroker.CostElements.Values)
            {
                if (TreeView.FindNode(costElement.Name) is CatalogueTreeNode node)
                {
                    node.Text = TextOf(costElement);
                    node.State = costElement.HasCadObj ? MultiSelTreeNode.eState.eCheck : MultiSelTreeNode.eState.eUncheck;
                }
            }
        }

        /// <summary>The selected node (an element, or a rule of an element).</summary>
        public CatalogueTreeNode SelectedNode => TreeView.FirstSelectedNode as CatalogueTreeNode ?? TreeView.SelectedNode as CatalogueTreeNode;

        /// <summary>The element of the selected node, the element of a selected rule being its parent.</summary>
        public CostElementMod SelectedCostElement
        {
            get
            {
                CatalogueTreeNode node = SelectedNode;
                if (node?.Type == CatalogueTreeNode.eType.eCostAssign)
                    node = node.Parent as CatalogueTreeNode;
                return node == null ? null : CostElementBroker.GetCostElementByName(node.Name);
            }
        }
    }
}
