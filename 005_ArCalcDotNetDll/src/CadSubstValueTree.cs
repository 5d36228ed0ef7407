using System.Collections;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using utilUIDotNet.Util;

namespace ArCalcDotNetDll
{
    /// <summary>A node of the material tree: a group (Oberbegriff) or one of its synonyms.</summary>
    public class MaterialTreeNode : ArCalcTreeNode
    {
        public enum eType
        {
            eGroup,
            eSynonym,
        }

        public eType Type { get; }
        public bool IsGroup => Type == eType.eGroup;
        public bool IsSynonym => Type == eType.eSynonym;

        public MaterialTreeNode(string text, eType type) : base(text)
        {
            Type = type;
        }

        /// <summary>
        /// Renames the value: its label is edited in the tree, and the CadSubstValueTree on the
        /// tree stores the new name when the edit ends.
        /// </summary>
        public void EditCadSubstValue(int attrId)
        {
            if (TreeView == null)
                return;
            TreeView.LabelEdit = true;
            BeginEdit();
        }
    }

    /// <summary>
    /// The substitution values of one attribute (materials, names) as a tree: each group with its
    /// synonyms. A new group or synonym is stored under a free default name and then named by
    /// editing its label; renamed values are stored when the label edit ends.
    /// </summary>
    public class CadSubstValueTree
    {
        /// <summary>Tag of a node added and not yet renamed: adding again waits for it (several trees may wrap one view).</summary>
        private static readonly object NewNode = new object();

        private ArCalcTreeView TreeView { get; }
        private int AttrId { get; set; }

        public CadSubstValueTree(ArCalcTreeView treeView)
        {
            TreeView = treeView;
            TreeView.AfterLabelEdit += TreeView_AfterLabelEdit;
        }

        public void InitTree(int attrId)
        {
            AttrId = attrId;
            TreeView.BeginUpdate();
            TreeView.SelectedNodes = new ArrayList();
            TreeView.Nodes.Clear();
            foreach (CadSubstValueMod group in CadSubstValueBroker.Groups.Values.Where(g => g.AttrId == attrId))
            {
                var groupNode = new MaterialTreeNode(group.Value, MaterialTreeNode.eType.eGroup) { Id = group.Id, ToolTipText = group.Description };
                // a group lists itself among its synonyms; the tree shows it once
                foreach (CadSubstValueMod synonym in group.Synonyms.Values.Where(s => s.Id != group.Id))
                    groupNode.Nodes.Add(new MaterialTreeNode(synonym.Value, MaterialTreeNode.eType.eSynonym) { Id = synonym.Id, ToolTipText = synonym.Description });
                TreeView.Nodes.Add(groupNode);
            }
            TreeView.EndUpdate();
        }

        public void AddMaterialGroup(int attrId)
        {
            AttrId = attrId;
            if (TreeView.FirstSelectedNode is MaterialTreeNode selected && selected.IsGroup && selected.Tag == NewNode)
                return;
            CadSubstValueMod group = CadSubstValueBroker.CreateGroup(FreeName(ArCalcText.IDS_NEW_GROUP), AttrId);
            if (group == null)
                return;
            var node = new MaterialTreeNode(group.Value, MaterialTreeNode.eType.eGroup) { Id = group.Id, Tag = NewNode };
            TreeView.Nodes.Add(node);
            StartEdit(node);
        }

        /// <summary>Adds a synonym to the selected group (or to the group of the selected synonym).</summary>
        public void AddSynonym(int attrId)
        {
            AttrId = attrId;
            var groupNode = TreeView.FirstSelectedNode as MaterialTreeNode;
            if (groupNode == null || groupNode.Tag == NewNode && groupNode.IsSynonym)
                return;
            if (groupNode.IsSynonym)
                groupNode = groupNode.Parent as MaterialTreeNode;
            CadSubstValueMod synonym = CadSubstValueBroker.CreateSynonym(CadSubstValueBroker.GetGroup(groupNode?.Id ?? 0), FreeName(ArCalcText.IDS_NEW_SYNONYM), AttrId);
            if (synonym == null)
                return;
            var node = new MaterialTreeNode(synonym.Value, MaterialTreeNode.eType.eSynonym) { Id = synonym.Id, Tag = NewNode };
            groupNode.Nodes.Add(node);
            groupNode.Expand();
            StartEdit(node);
        }

        /// <summary>The name, numbered when it is taken: "Neue Gruppe", "Neue Gruppe (2)", ...</summary>
        private string FreeName(string name)
        {
            string free = name;
            for (int i = 2; CadSubstValueBroker.HasSubstValue(free, AttrId); i++)
                free = $"{name} ({i})";
            return free;
        }

        /// <summary>Deletes the selected groups (with their synonyms) and synonyms from the database and the tree.</summary>
        public void DeleteSelectedElements()
        {
            foreach (MaterialTreeNode node in TreeView.SelectedNodes.OfType<MaterialTreeNode>().ToList())
            {
                if (node.IsGroup)
                {
                    CadSubstValueMod group = CadSubstValueBroker.GetGroup(node.Id);
                    if (group != null)
                        CadSubstValueBroker.DeleteGroup(group);
                }
                else if (node.Parent is MaterialTreeNode parent)
                {
                    CadSubstValueMod group = CadSubstValueBroker.GetGroup(parent.Id);
                    if (group?.Synonyms != null && group.Synonyms.TryGetValue(node.Id, out CadSubstValueMod synonym))
                        CadSubstValueBroker.DeleteSynonym(group, synonym);
                }
                else
                {
                    // a synonym already taken out of the tree
                    continue;
                }
                node.Remove();
            }
            TreeView.SelectedNodes = new ArrayList();
        }

        private void StartEdit(MaterialTreeNode node)
        {
            TreeView.FirstSelectedNode = node;
            TreeView.LabelEdit = true;
            node.BeginEdit();
        }

        private static CadSubstValueMod GetSubstValue(MaterialTreeNode node)
        {
            if (node.IsGroup)
                return CadSubstValueBroker.GetGroup(node.Id);
            CadSubstValueMod group = CadSubstValueBroker.GetGroup((node.Parent as MaterialTreeNode)?.Id ?? 0);
            return group?.Synonyms != null && group.Synonyms.TryGetValue(node.Id, out CadSubstValueMod synonym) ? synonym : null;
        }

        private void TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeView.LabelEdit = false;
            if (e.CancelEdit)
                return;
            string text = e.Label?.Trim();
            // unchanged, cancelled, or already stored by another tree on the same view
            if (!(e.Node is MaterialTreeNode node) || !(GetSubstValue(node) is CadSubstValueMod value) || string.IsNullOrEmpty(text) || text == value.Value)
                return;
            if (CadSubstValueBroker.HasSubstValue(text, AttrId))
            {
                MessageControl.ShowInformation(string.Format(ArCalcText.IDS_ERROR_NAME_EXISTS, text), "");
                e.CancelEdit = true;
                return;
            }
            value.Value = text;
            value.WriteToDB();
            node.Tag = null;
            // the group's own entry among its synonyms carries the name as well
            if (node.IsGroup && value.Synonyms != null && value.Synonyms.TryGetValue(value.Id, out CadSubstValueMod self))
                self.Value = text;
        }
    }
}
