using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CutilDotNet.Util;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Forms;
using utilUIDotNet.UserControls;
using utilUIDotNet.Util;
using Xunit;

namespace EnterpriseApps.Tests
{
    public class utilUIDotNetTests
    {
        /// <summary>A manager panel as the managers build theirs: a docking container with a tool strip and a tree.</summary>
        private class PanelForm : FormDockingContainer
        {
            public readonly ControlToolStrip ToolStrip = new ControlToolStrip();
            public readonly UserControlElementTreeDefault Tree = new UserControlElementTreeDefault { Dock = DockStyle.Fill, MultiSelect = true };
            public readonly List<Tuple<object, DotNetCallbackArgs>> Callbacks = new List<Tuple<object, DotNetCallbackArgs>>();

            public PanelForm() : base(false)
            {
                Controls.Add(Tree);
                Controls.Add(ToolStrip);
                CallbackEvent += (sender, args) => Callbacks.Add(Tuple.Create(sender, args));
            }
        }

        [Fact]
        public void FormDialogShowsCentredOnItsOwner()
        {
            using (var owner = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 600, 400) })
            using (var dialog = new FormDialog(false) { ShowCentered = true, Size = new Size(200, 100) })
            {
                owner.Show();
                dialog.Show(owner);
                Assert.Equal(new Point(300, 250), dialog.Location);
                Assert.False(dialog.ShowInTaskbar);
            }
        }

        [Fact]
        public void GroupBoxChoosesOneRadioButtonByValue()
        {
            var groupBox = new ControlGroupBox();
            var first = new UserControlRadioButton { Value = 1 };
            var second = new UserControlRadioButton { Value = 2 };
            groupBox.Controls.Add(first);
            groupBox.Controls.Add(second);
            int changes = 0;
            groupBox.CheckedChanged += (s, e) => changes++;

            groupBox.SetValue(2);
            Assert.True(groupBox.GetValue(out short value));
            Assert.Equal(2, value);
            Assert.True(second.Checked);
            Assert.False(first.Checked);
            Assert.Equal(1, changes);

            groupBox.SetValue(1);
            groupBox.GetValue(out value);
            Assert.Equal(1, value);
            Assert.False(second.Checked);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void MessageControlAnswersWithTheButtonPressed()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Button no = Application.OpenForms.Cast<Form>().Where(f => f.Modal)
                    .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text.Replace("&", "") == "No");
                if (no == null)
                    return;
                timer.Stop();
                no.PerformClick();
            };
            timer.Start();
            Assert.Equal(DialogResult.No, MessageControl.ShowYesNo("Delete?", "Question"));
            timer.Dispose();
        }

        [Fact]
        public void TreeFilledFromItemDataRaisesSelectionCallbackThroughItsForm()
        {
            using (var form = new PanelForm())
            {
                var group = new UserControlElementTreeDefaultItemData { TextCount = 1 };
                group.GetTextItem(0).Text = "Group";
                var child = new UserControlElementTreeDefaultItemData { TextCount = 1 };
                child.GetTextItem(0).Text = "Layer";
                group.Items.Add(child);
                form.Tree.Items.Add(group);
                form.Show();

                // Collapsed: only the group has a row control.
                Assert.NotNull(group.Control);
                Assert.Null(child.Control);
                group.Expanded = true;
                Assert.NotNull(child.Control);
                Assert.Equal(1, child.Level);
                Assert.Equal(form.Tree.LevelShifting, child.Location.X);

                form.Callbacks.Clear();
                TestUtil.Call(child.Control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, child.Control.Width - 2, 2, 0));
                var selection = Assert.IsType<UserControlElement.SelectionChangedEventArgs>(form.Callbacks.Single().Item2);
                Assert.Same(form.Tree, form.Callbacks.Single().Item1);
                Assert.Same(child, selection.SelectedItems.Single());
                Assert.True(child.Selected);
                Assert.Equal(new[] { child }, form.Tree.SelectedItems);
            }
        }

        [Fact]
        public void OwnerDrawnTreeDrawsItsSelectedNode()
        {
            using (var owner = new Form())
            {
                CadHost.Program.Open("Customize", owner);
                var tree = (TreeView)owner.OwnedForms.Single().Controls.Find("controlTreeViewCategories", true).Single();
                TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Datei");
                tree.SelectedNode = node;
                using (var bitmap = new Bitmap(tree.ClientSize.Width, tree.ClientSize.Height))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                        TestUtil.Call(tree, "OnDrawNode", new DrawTreeNodeEventArgs(graphics, node, node.Bounds, TreeNodeStates.Selected));
                    // The whole row in the selection's colour, the text in another.
                    int y = node.Bounds.Top + node.Bounds.Height / 2;
                    Assert.Equal(SystemColors.Highlight.ToArgb(), bitmap.GetPixel(tree.ClientSize.Width - 2, y).ToArgb());
                    Assert.Contains(Enumerable.Range(node.Bounds.Left, node.Bounds.Width), x => bitmap.GetPixel(x, y).ToArgb() != SystemColors.Highlight.ToArgb());
                }
            }
        }

        [Fact]
        public void ToolStripClickReachesTheFormCallback()
        {
            using (var form = new PanelForm())
            {
                var group = form.ToolStrip.GetToolStripItemGroup(0);
                group.AddToolStripItem(new ControlToolStripButtonData(7, null, "Chat", "Chat"));
                group.AddToolStripItem(new ControlToolStripButtonToggleData(8, null, "Pin", "Pin", 0, false));
                form.ToolStrip.ShowToolStrip(0);
                form.Show();
                Assert.True(form.ToolStrip.Visible);

                form.ToolStrip.Items[0].PerformClick();
                var args = Assert.IsType<ControlToolStrip.ControlToolStripItemEventArgs>(form.Callbacks.Single().Item2);
                Assert.Same(form, form.Callbacks.Single().Item1);
                Assert.Equal(7, args.Command);
                Assert.Equal(0, args.Group);

                form.ToolStrip.Items[1].PerformClick();
                var toggle = (ControlToolStrip.ControlToolStripItemEventArgs)form.Callbacks.Last().Item2;
                Assert.True(toggle.Checked);
                Assert.True(((ControlToolStripButtonToggleData)group.GetToolStripItem(8)).Checked);

                group.SetVisible(7, false);
                Assert.False(group.GetVisible(7));
            }
        }

        [Fact]
        public void WebBrowserWithoutRuntimeIsPaintedAsAPlainControl()
        {
            using (var form = new Form())
            {
                var browser = new ControlWebBrowser { Dock = DockStyle.Fill, BackColor = Color.White };
                form.Controls.Add(browser);
                form.Show();
                var paint = Message.Create(browser.Handle, 0x000F, IntPtr.Zero, IntPtr.Zero);
                browser.WindowTarget.OnMessage(ref paint);
                Assert.Null(browser.CoreWebView2);
            }
        }
    }
}
