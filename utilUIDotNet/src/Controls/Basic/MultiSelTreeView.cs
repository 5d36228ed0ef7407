using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace utilUIDotNet.Controls.Basic
{
    /// <summary>A tree node with a check state of its own (drawn by the tree's check boxes).</summary>
    public class MultiSelTreeNode : TreeNode
    {
        public enum eState
        {
            eUncheck,
            eCheck,
        }

        public MultiSelTreeNode()
        {
        }

        public MultiSelTreeNode(string text, int imageIndex, int selectedImageIndex) : base(text, imageIndex, selectedImageIndex)
        {
        }

        public eState State
        {
            get { return Checked ? eState.eCheck : eState.eUncheck; }
            set { Checked = value == eState.eCheck; }
        }
    }

    /// <summary>
    /// A tree view in which Ctrl+click adds nodes to the selection and Shift+click selects the
    /// run of sibling nodes from the first selected one; selected nodes are painted highlighted.
    /// </summary>
    public class MultiSelTreeView : TreeView
    {
        public delegate void SelectionChangedHandler();
        public event SelectionChangedHandler SelectionChanged;

        private ArrayList selectedNodes = new ArrayList();
        private TreeNode firstSelectedNode;

        public bool MultiSelect { get; set; } = true;

        /// <summary>The selected nodes in the order they were picked.</summary>
        public ArrayList SelectedNodes
        {
            get { return selectedNodes; }
            set
            {
                RemovePaintFromNodes();
                selectedNodes = value ?? new ArrayList();
                PaintSelectedNodes();
                SelectionChanged?.Invoke();
            }
        }

        /// <summary>The node a Shift range starts from; setting it selects that node alone.</summary>
        public TreeNode FirstSelectedNode
        {
            get { return firstSelectedNode; }
            set
            {
                firstSelectedNode = value;
                if (value != null)
                {
                    ArrayList list = new ArrayList();
                    list.Add(value);
                    SelectedNodes = list;
                    SelectedNode = value;
                }
            }
        }

        /// <summary>Gives the node its normal colours again.</summary>
        public void RemovePaintFromNode(TreeNode node)
        {
            if (node == null)
                return;
            node.BackColor = BackColor;
            node.ForeColor = ForeColor;
        }

        private void RemovePaintFromNodes()
        {
            foreach (TreeNode node in selectedNodes)
                RemovePaintFromNode(node);
        }

        private void PaintSelectedNodes()
        {
            foreach (TreeNode node in selectedNodes)
            {
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (MultiSelect && (ModifierKeys & Keys.Control) != 0 && selectedNodes.Contains(e.Node))
            {
                // Ctrl+click on a selected node takes it out of the selection.
                e.Cancel = true;
                RemovePaintFromNode(e.Node);
                selectedNodes.Remove(e.Node);
                SelectionChanged?.Invoke();
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            TreeNode node = e.Node;
            if (node == null)
                return;
            Keys modifiers = MultiSelect ? ModifierKeys : Keys.None;
            RemovePaintFromNodes();
            if ((modifiers & Keys.Control) != 0)
            {
                if (!selectedNodes.Contains(node))
                    selectedNodes.Add(node);
            }
            else if ((modifiers & Keys.Shift) != 0 && firstSelectedNode != null && firstSelectedNode.Parent == node.Parent)
            {
                selectedNodes.Clear();
                TreeNodeCollection siblings = node.Parent != null ? node.Parent.Nodes : Nodes;
                int from = firstSelectedNode.Index, to = node.Index;
                for (int i = System.Math.Min(from, to); i <= System.Math.Max(from, to); i++)
                    selectedNodes.Add(siblings[i]);
            }
            else
            {
                selectedNodes.Clear();
                selectedNodes.Add(node);
                firstSelectedNode = node;
            }
            PaintSelectedNodes();
            SelectionChanged?.Invoke();
        }
    }

    /// <summary>
    /// The product's tree view: multi-selection, theme colours, hot tracking and an explorer-like
    /// folder look (lines off, whole rows selected).
    /// </summary>
    public class ControlTreeView : MultiSelTreeView
    {
        private bool useWhiteBackground;
        private bool folderStyle;

        public ControlTreeView()
        {
            MultiSelect = false;
        }

        public ControlTreeView(IContainer container) : this()
        {
            container?.Add(this);
        }

        public bool UseWhiteBackground
        {
            get { return useWhiteBackground; }
            set
            {
                useWhiteBackground = value;
                BackColor = utilUI.Colors.ActiveControlBackColor(value);
                ForeColor = utilUI.Colors.ActiveControlForeColor();
            }
        }

        /// <summary>Nodes light up under the mouse.</summary>
        public bool HighlightItems
        {
            get { return HotTracking; }
            set { HotTracking = value; }
        }

        public bool FolderStyle
        {
            get { return folderStyle; }
            set
            {
                folderStyle = value;
                ShowLines = !value;
                FullRowSelect = value;
            }
        }

        /// <summary>
        /// Draws an owner-drawn node: its back colour (the selection's while it is selected) and
        /// its text; for OwnerDrawAll also the row's background, the expander triangle of a node
        /// with children and the node's image, in the places the tree keeps for them left of the
        /// text.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            TreeNode node = e.Node;
            Rectangle text = node.Bounds;
            if (text.IsEmpty)
                return;
            bool all = DrawMode == TreeViewDrawMode.OwnerDrawAll;
            bool selected = node.IsSelected && (Focused || !HideSelection);
            Rectangle row = new Rectangle(0, text.Top, ClientSize.Width, text.Height);
            if (all)
                using (Brush brush = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(brush, row);
            Color back = selected ? SystemColors.Highlight : node.BackColor.IsEmpty ? BackColor : node.BackColor;
            using (Brush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, all && FullRowSelect ? row : text);
            if (all)
            {
                int image = ImageList != null ? ImageList.ImageSize.Width + 3 : 0;
                int index = node.IsSelected ? node.SelectedImageIndex : node.ImageIndex;
                if (image > 0 && index >= 0 && index < ImageList.Images.Count)
                    ImageList.Draw(e.Graphics, text.Left - image, text.Top, index);
                if (ShowPlusMinus && node.Nodes.Count > 0)
                {
                    int size = Math.Min(Indent, text.Height) / 2;
                    int x = text.Left - image - Indent / 2, y = text.Top + text.Height / 2;
                    Point[] triangle = node.IsExpanded
                        ? new[] { new Point(x - size / 2, y - size / 4), new Point(x + size / 2, y - size / 4), new Point(x, y + size / 4) }
                        : new[] { new Point(x - size / 4, y - size / 2), new Point(x + size / 4, y), new Point(x - size / 4, y + size / 2) };
                    using (Brush brush = new SolidBrush(ForeColor))
                        e.Graphics.FillPolygon(brush, triangle);
                }
            }
            Color fore = selected ? SystemColors.HighlightText : node.ForeColor.IsEmpty ? ForeColor : node.ForeColor;
            TextRenderer.DrawText(e.Graphics, node.Text, node.NodeFont ?? Font, text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
        }
    }
}
