/*
 * Drives two screens of the running program through Program.Open, each with a Form as owner, and
 * checks the controls they build. One is an element tree that creates a row control only once the
 * row's group is expanded and reports a click as a selection to its manager. The other is an
 * owner-drawn tree view whose selected node is painted into a bitmap and then sampled pixel by
 * pixel.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CadHost;
using cadUIDotNet.Manager;
using utilUIDotNet.UserControls;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>The product's control library as the managers of 009 use it.</summary>
    public class utilUIDotNetTests
    {
        [Fact]
        public void TreeShowsARowWhenItsGroupOpensAndAClickSelectsItForTheManager()
        {
            using (var owner = new Form())
            {
                owner.Show();
                Program.Open("MgrClassify", owner);
                var mgr = (HostMgr)CadUIDllEntries.Managers["MgrClassify"];
                var tree = ((FormMgrClassify)mgr.GetFormMgrBase()).Tree;
                var group = (UserControlElementTreeItemData)tree.Items[0];
                var child = group.Items[1];
                // collapsed: only the group has a row control
                Assert.Null(child.Control);
                // Expanding the first group is what gives its second item a row control.
                group.Expanded = true;
                Assert.NotNull(child.Control);

                // A single left click 2 pixels inside the row's right and top edges, handed
                // straight to the row control's OnMouseClick.
                TestUtil.Call(child.Control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, child.Control.Width - 2, 2, 0));
                // Exactly one SelectionChangedEventArgs must have reached the manager; Single
                // fails on none or on several.
                var selection = mgr.Received.Select(r => r.Args).OfType<UserControlElement.SelectionChangedEventArgs>().Single();
                Assert.Same(child, selection.SelectedItems.Single());
                Assert.Same(child, tree.SelectedItems.Single());
            }
        }

        [Fact]
        public void OwnerDrawnTreeDrawsItsSelectedNode()
        {
            using (var owner = new Form())
            {
                Program.Open("Customize", owner);
                // The dialog is the owner's only owned form, and its category tree is found by
                // name anywhere among its child controls.
                var tree = (TreeView)owner.OwnedForms.Single().Controls.Find("controlTreeViewCategories", true).Single();
                TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Datei");
                tree.SelectedNode = node;
                // The node is drawn into a bitmap the size of the tree's client area, so its
                // pixels can be read back.
                using (var bitmap = new Bitmap(tree.ClientSize.Width, tree.ClientSize.Height))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                        TestUtil.Call(tree, "OnDrawNode", new DrawTreeNodeEventArgs(graphics, node, node.Bounds, TreeNodeStates.Selected));
                    // The whole row in the selection's colour, the text in another.
                    int y = node.Bounds.Top + node.Bounds.Height / 2;
                    // A pixel near the right edge, beyond the text, must carry the selection
                    // colour, so the fill covers the full row width.
                    Assert.Equal(SystemColors.Highlight.ToArgb(), bitmap.GetPixel(tree.ClientSize.Width - 2, y).ToArgb());
                    Assert.Contains(Enumerable.Range(node.Bounds.Left, node.Bounds.Width), x => bitmap.GetPixel(x, y).ToArgb() != SystemColors.Highlight.ToArgb());
                }
            }
        }
    }
}
