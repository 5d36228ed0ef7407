/*
 * Shows a dialog in which the user picks nodes from a PropertyDataSetTree, with a text filter and,
 * when FilterType is set, a filter on node kind. The caller sets FilterType and may call
 * DisableMultiSelect, then passes the tree to LoadData, which sorts its top level and builds the
 * tree view. Each filter change clears SelectedNodes and rebuilds the whole view from the stored
 * tree. OK or a double-click copies the tags of the selected view nodes into SelectedNodes and
 * closes the dialog. Cancel leaves SelectedNodes empty.
 */
using CutilDotNet.Translation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
    public partial class FormSelectDataSet : FormDialog
    {
        private IContainer components;
        private ControlPanel panelCommand;
        private ControlTreeView controlTreeViewDataSet;
        private ControlButton controlButtonCancel;
        private ControlButton controlButtonOk;
        private ControlPanel panelControls;
        private ControlTextBox controlTextBoxFilter;
        private ControlButton controlButtonFilter;
        private ControlFlatButton controlFlatButtonDelete;
        private UserControlComboBox controlComboBoxType;

        public FormSelectDataSet()
          : base(false)
        {
            this.InitializeComponent();
            this.controlButtonCancel.Font = utilUI.Fonts.DefaultFont;
            this.controlButtonOk.Font = utilUI.Fonts.DefaultFont;
            this.controlTreeViewDataSet.Font = utilUI.Fonts.DefaultFont;
            this.controlTreeViewDataSet.MultiSelect = true;
            // The scaled size is used for the image list and the button bitmaps. The first image
            // added gets index 0 and the second index 1, which are the combo values LoadData
            // compares with DisplayIcon.
            Size scaledSize = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);
            this.controlTreeViewDataSet.ImageList = new System.Windows.Forms.ImageList();
            this.controlTreeViewDataSet.ImageList.ImageSize = scaledSize;
            this.controlTreeViewDataSet.ImageList.Images.Add(utilUI.ResourceImageList.GetBitmap("mgr_db_", scaledSize.Width, scaledSize.Height, utilUI.Colors.TransparencyImage));
            this.controlTreeViewDataSet.ImageList.Images.Add(utilUI.ResourceImageList.GetBitmap("ass_draw_", scaledSize.Width, scaledSize.Height, utilUI.Colors.TransparencyImage));
            this.SelectedNodes = new List<PropertyDataSetNode>();
            this.FormState = ConfigState.configRegKey;
            this.controlTextBoxFilter.SearchField = true;
            this.controlButtonFilter.Image = utilUI.ResourceImageList.GetBitmap("mgr_layer_filter_", scaledSize.Width, scaledSize.Height, utilUI.Colors.TransparencyImage);
            this.controlFlatButtonDelete.TooltipText = TrtMsg.Get(TrtMsg.Group.UserControl , 6024, "Zurücksetzen");
            this.controlFlatButtonDelete.Image = utilUI.ResourceImageList.GetBitmap("del_16_", scaledSize.Width, scaledSize.Height, utilUI.Colors.TransparencyImage);
            // The value -1 stands for every kind. LoadData treats it as "no kind filter".
            this.controlComboBoxType.Items.Add(new ControlComboItem(TrtMsg.Get(TrtMsg.Group.UserControl, 2211, "Alle"), -1));
            this.controlComboBoxType.Items.Add(new ControlComboItem(TrtMsg.Get(TrtMsg.Group.UserControl, 12267, "Datenbank"), 0));
            this.controlComboBoxType.Items.Add(new ControlComboItem(TrtMsg.Get(TrtMsg.Group.UserControl, 4811, "Zeichnung"), 1));
            this.controlComboBoxType.ComboBox.SelectedIndex = 0;
            // SelectionChangeCommitted is raised by user changes, so setting the index in code
            // just above does not rebuild the tree.
            this.controlComboBoxType.ComboBox.SelectionChangeCommitted += new EventHandler(this.ControlComboBoxType_SelectionChangeCommitted);
            TrtMsg.Translate(this);
        }

        /// <summary>
        /// A new kind invalidates any earlier pick, so the selection is dropped before the view is
        /// rebuilt.
        /// </summary>
        private void ControlComboBoxType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.SelectedNodes.Clear();
            this.LoadTreeData();
        }

        /// <summary>
        /// Filled only by SelectNodes. It is emptied by Cancel and by every filter change.
        /// </summary>
        public List<PropertyDataSetNode> SelectedNodes { get; }

        private PropertyDataSetTree Tree { get; set; }

        private string FilterExpr { get; set; }

        /// <summary>
        /// Read by LoadData(tree) to show or hide the kind combo, so it must be set before that
        /// call. When false, the chosen kind is ignored.
        /// </summary>
        public bool FilterType { get; set; }

        public void DisableMultiSelect()
        {
            this.controlTreeViewDataSet.MultiSelect = false;
        }

        /// <summary>
        /// Sorts the caller's top-level items in place by name, ignoring case. Child collections
        /// are left in their order.
        /// </summary>
        public void LoadData(PropertyDataSetTree tree)
        {
            this.controlComboBoxType.Visible = FilterType;
            this.Tree = tree;
            tree.Items.Sort();
            this.LoadTreeData();
        }

        /// <summary>
        /// With no tree loaded the view is simply left empty.
        /// </summary>
        private void LoadTreeData()
        {
            this.controlTreeViewDataSet.Nodes.Clear();
            if (this.Tree == null)
                return;
            this.LoadData(this.controlTreeViewDataSet.Nodes, this.Tree.Items);
        }

        /// <summary>
        /// Adds a tree node per data-set node that passes the filters, with its children below it.
        /// A node passes when its name contains the filter text (any case) and its icon is the kind
        /// chosen in the combo (-1: any); a node that does not pass stays when a child passes.
        /// Returns whether any node was added.
        /// </summary>
        private bool LoadData(TreeNodeCollection treeNodes, PropertyDataSetNodeCollection items)
        {
            // Falls back to -1, meaning any kind, when no ControlComboItem is selected.
            int kind = (this.controlComboBoxType.ComboBox.SelectedItem as ControlComboItem)?.Value ?? -1;
            bool added = false;
            foreach (PropertyDataSetNode item in items)
            {
                MultiSelTreeNode treeNode = new MultiSelTreeNode();
                treeNode.Text = item.Name;
                treeNode.ToolTipText = item.Tip;
                treeNode.Tag = item;
                treeNode.ImageIndex = treeNode.SelectedImageIndex = item.DisplayIcon;
                // Children are built first, because a parent that fails the filter is kept only
                // when one of its children was added.
                bool childAdded = this.LoadData(treeNode.Nodes, item.Items);
                bool matches = (string.IsNullOrEmpty(this.FilterExpr) || item.Name.IndexOf(this.FilterExpr, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    && (!this.FilterType || kind == -1 || kind == item.DisplayIcon);
                if (matches || childAdded)
                {
                    treeNodes.Add(treeNode);
                    // With filter "wall", a parent "Level 1" holding "Wall A" is added because of
                    // its child. It is expanded so the match can be seen.
                    if (item.Expanded || (childAdded && !string.IsNullOrEmpty(this.FilterExpr)))
                        treeNode.Expand();
                    added = true;
                }
            }
            return added;
        }

        private void panelCommand_Resize(object sender, EventArgs e)
        {
            if (this.controlButtonCancel == null || this.controlButtonOk == null)
                return;
            // With a width of 380 and two 90-wide buttons, gap = (380 - 180) / 3 = 66. OK goes at
            // 66 and Cancel at 66 + 90 + 66 = 222.
            int gap = (this.Width - (this.controlButtonCancel.Width + this.controlButtonOk.Width)) / 3;
            this.controlButtonOk.Left = gap;
            this.controlButtonCancel.Left = this.controlButtonOk.Right + gap;
        }

        private void SelectNodes()
        {
            this.SelectedNodes.Clear();
            // The view's selection is an ArrayList. Each entry's Tag holds the PropertyDataSetNode
            // set in LoadData, so the cast recovers it. A double-click with nothing selected
            // closes with an empty list.
            foreach (MultiSelTreeNode selectedNode in this.controlTreeViewDataSet.SelectedNodes.ToArray(new MultiSelTreeNode().GetType()))
                this.SelectedNodes.Add((PropertyDataSetNode)selectedNode.Tag);
            this.Close();
        }

        private void controlButtonOk_Click(object sender, EventArgs e)
        {
            this.SelectNodes();
        }

        private void controlTreeViewDataSet_DoubleClick(object sender, EventArgs e)
        {
            this.SelectNodes();
        }

        private void controlButtonCancel_Click(object sender, EventArgs e)
        {
            this.SelectedNodes.Clear();
            this.Close();
        }

        private void controlTextBoxFilter_TextChanged(object sender, EventArgs e)
        {
            this.SelectedNodes.Clear();
            // Every keystroke rebuilds the full view from the stored tree.
            this.FilterExpr = this.controlTextBoxFilter.Text;
            this.LoadTreeData();
        }

        private void controlFlatButtonDelete_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which resets the filter and rebuilds the view.
            this.controlTextBoxFilter.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor runs afterwards and replaces several fonts and images
        /// and the tree's MultiSelect setting made here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSelectDataSet));
            this.panelCommand = new ControlPanel();
            this.controlButtonCancel = new ControlButton();
            this.controlButtonOk = new ControlButton();
            this.controlTreeViewDataSet = new ControlTreeView(this.components);
            this.panelControls = new ControlPanel();
            this.controlComboBoxType = new UserControlComboBox(this.UseWhiteBackground);
            this.controlButtonFilter = new ControlButton();
            this.controlTextBoxFilter = new ControlTextBox();
            this.controlFlatButtonDelete = new ControlFlatButton();
            this.panelCommand.SuspendLayout();
            this.panelControls.SuspendLayout();
            this.SuspendLayout();
            // panelCommand
            this.panelCommand.Controls.Add(this.controlButtonCancel);
            this.panelCommand.Controls.Add(this.controlButtonOk);
            this.panelCommand.Dock = DockStyle.Bottom;
            this.panelCommand.Location = new Point(0, 398);
            this.panelCommand.Name = "panelCommand";
            this.panelCommand.Size = new Size(363, 36);
            this.panelCommand.TabIndex = 0;
            this.panelCommand.Resize += new EventHandler(this.panelCommand_Resize);
            // controlButtonCancel
            this.controlButtonCancel.Font = new Font("Microsoft Sans Serif", 8f);
            this.controlButtonCancel.Image = (Image)null;
            this.controlButtonCancel.Label = "CAD#333#Abbrechen";
            this.controlButtonCancel.Location = new Point(199, 5);
            this.controlButtonCancel.Name = "controlButtonCancel";
            this.controlButtonCancel.Size = new Size(90, 24);
            this.controlButtonCancel.TabIndex = 3;
            this.controlButtonCancel.Text = "CAD#333#Abbrechen";
            this.controlButtonCancel.TooltipText = "";
            this.controlButtonCancel.UseVisualStyleBackColor = false;
            this.controlButtonCancel.Click += new EventHandler(this.controlButtonCancel_Click);
            // controlButtonOk
            this.controlButtonOk.Font = new Font("Microsoft Sans Serif", 8f);
            this.controlButtonOk.Image = (Image)null;
            this.controlButtonOk.Label = "CAD#255#OK";
            this.controlButtonOk.Location = new Point(70, 5);
            this.controlButtonOk.Name = "controlButtonOk";
            this.controlButtonOk.Size = new Size(90, 24);
            this.controlButtonOk.TabIndex = 2;
            this.controlButtonOk.Text = "CAD#255#OK";
            this.controlButtonOk.TooltipText = "";
            this.controlButtonOk.UseVisualStyleBackColor = false;
            this.controlButtonOk.Click += new EventHandler(this.controlButtonOk_Click);
            // controlTreeViewDataSet
            this.controlTreeViewDataSet.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.controlTreeViewDataSet.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.controlTreeViewDataSet.FirstSelectedNode = (TreeNode)null;
            this.controlTreeViewDataSet.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.controlTreeViewDataSet.Indent = 19;
            this.controlTreeViewDataSet.Location = new Point(0, 33);
            this.controlTreeViewDataSet.MultiSelect = false;
            this.controlTreeViewDataSet.Name = "controlTreeViewDataSet";
            this.controlTreeViewDataSet.SelectedNodes = (System.Collections.ArrayList)resources.GetObject("controlTreeViewDataSet.SelectedNodes");
            this.controlTreeViewDataSet.ShowNodeToolTips = true;
            this.controlTreeViewDataSet.Size = new Size(380, 361);
            this.controlTreeViewDataSet.TabIndex = 1;
            this.controlTreeViewDataSet.UseWhiteBackground = true;
            this.controlTreeViewDataSet.DoubleClick += new EventHandler(this.controlTreeViewDataSet_DoubleClick);
            // panelControls
            this.panelControls.Controls.Add(this.controlComboBoxType);
            this.panelControls.Controls.Add(this.controlButtonFilter);
            this.panelControls.Controls.Add(this.controlTextBoxFilter);
            this.panelControls.Controls.Add(this.controlFlatButtonDelete);
            this.panelControls.Dock = DockStyle.Top;
            this.panelControls.Location = new Point(0, 0);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new Size(363, 36);
            this.panelControls.TabIndex = 2;
            // controlComboBoxType
            this.controlComboBoxType.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.controlComboBoxType.AllowDrop = true;
            this.controlComboBoxType.DropDownHeight = 106;
            this.controlComboBoxType.Font = new Font("Segoe UI", 9f);
            this.controlComboBoxType.Location = new Point(262, 7);
            this.controlComboBoxType.Margin = new Padding(0);
            this.controlComboBoxType.Name = "controlComboBoxType";
            this.controlComboBoxType.ReadOnly = false;
            this.controlComboBoxType.SelectedIndex = -1;
            this.controlComboBoxType.Size = new Size(90, 24);
            this.controlComboBoxType.TabIndex = 2;
            this.controlComboBoxType.UseWhiteBackground = true;
            // controlButtonFilter
            this.controlButtonFilter.BackColor = Color.Transparent;
            this.controlButtonFilter.ButtonStyle = ButtonStyles.ImageOnly;
            this.controlButtonFilter.Enabled = false;
            this.controlButtonFilter.FlatAppearance.BorderColor = Color.White;
            this.controlButtonFilter.FlatAppearance.BorderSize = 0;
            this.controlButtonFilter.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.controlButtonFilter.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.controlButtonFilter.FlatStyle = FlatStyle.Flat;
            this.controlButtonFilter.Font = new Font("Segoe UI", 9f);
            this.controlButtonFilter.Image = (Image)null;
            this.controlButtonFilter.Label = "";
            this.controlButtonFilter.Location = new Point(4, 4);
            this.controlButtonFilter.Name = "controlButtonFilter";
            this.controlButtonFilter.Size = new Size(26, 26);
            this.controlButtonFilter.TabIndex = 1;
            this.controlButtonFilter.TooltipText = "";
            this.controlButtonFilter.UseVisualStyleBackColor = false;
            // controlTextBoxFilter
            this.controlTextBoxFilter.Font = new Font("Segoe UI", 9f);
            this.controlTextBoxFilter.Location = new Point(30, 7);
            this.controlTextBoxFilter.Name = "controlTextBoxFilter";
            this.controlTextBoxFilter.Size = new Size(186, 23);
            this.controlTextBoxFilter.TabIndex = 0;
            this.controlTextBoxFilter.TooltipText = "";
            this.controlTextBoxFilter.UseWhiteBackground = true;
            this.controlTextBoxFilter.TextChanged += new EventHandler(this.controlTextBoxFilter_TextChanged);
            // controlFlatButtonDelete
            this.controlFlatButtonDelete.BackColor = Color.Transparent;
            this.controlFlatButtonDelete.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            this.controlFlatButtonDelete.HorizontalOffset = 0;
            this.controlFlatButtonDelete.Image = (Image)null;
            this.controlFlatButtonDelete.Location = new Point(222, 4);
            this.controlFlatButtonDelete.Name = "controlFlatButtonDelete";
            this.controlFlatButtonDelete.Size = new Size(26, 26);
            this.controlFlatButtonDelete.Style = ControlFlatButton.Styles.Image;
            this.controlFlatButtonDelete.TabIndex = 16;
            this.controlFlatButtonDelete.Text = "Save";
            this.controlFlatButtonDelete.TextAlign = HorizontalAlignment.Center;
            this.controlFlatButtonDelete.TooltipText = "";
            this.controlFlatButtonDelete.TransparentColor = Color.Empty;
            this.controlFlatButtonDelete.Click += new EventHandler(this.controlFlatButtonDelete_Click);
            // FormSelectDataSet
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(380, 434);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.controlTreeViewDataSet);
            this.Controls.Add(this.panelCommand);
            this.MinimumSize = new Size(380, 473);
            this.Name = "FormSelectDataSet";
            this.Text = "CAD#2173#Datensatz";
            this.panelCommand.ResumeLayout(false);
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
