/*
 * Runs a manager window on a FormDockingContainer base. It keeps a list of element controls that
 * subclasses register, and a hidden toolbar whose items are addressed by group number and command
 * number. Subclasses register controls with AddElement and then enable or disable them together.
 * They fill and query the toolbar through the AddToolStrip and Get/Set methods. Changes in
 * visibility, the form closing and resizing are passed to Callback once for each registered
 * control; visibility changes are also wrapped in a before notice and an after notice. F1 help
 * picks its topic from the form's Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CutilDotNet.Util;

using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class FormMgrBase : utilUIDotNet.Forms.FormDockingContainer
    {
        /// <summary>
        /// Controls registered through AddElement. Enable, Disable and the visibility, closing and
        /// resize handlers walk this list in the order the controls were added.
        /// </summary>
        private List<UserControlElement> managerControls;

        /// <summary>
        /// The visibility this class last reported through callbacks. Init resets it to false, and
        /// the VisibleChanged handler changes it only when it differs from Visible.
        /// </summary>
        protected bool isVisible;
        public bool IsVisible
        {
            get { return isVisible; }
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Toolbar created hidden in InitializeComponent. Every toolbar method returns early when
        /// it is null.
        /// </summary>
        private ControlToolStrip controlToolStripMgr;

        /// <summary>
        /// Uses the default background, that is, useWhiteBackground false.
        /// </summary>
        public FormMgrBase() : this(false)
        {
        }

        public FormMgrBase(bool useWhiteBackground) : base(useWhiteBackground)
        {
            // Changes the extended window style before the layout code runs. Reading Handle makes
            // WinForms create the window handle at this point if it does not exist yet.
            CutilDotNet.Util.API.ModifyStyleEx(Handle, 0x00010000, 0);

            InitializeComponent();

            managerControls = new List<UserControlElement>();
        }

        /// <summary>
        /// Marks the form as not yet shown, so the next VisibleChanged with Visible true raises the
        /// full set of callbacks. An override that skips this base call leaves isVisible unchanged.
        /// </summary>
        public virtual void Init()
        {
            isVisible = false;
        }

        /// <summary>
        /// Null is ignored. The back color is set only here, when the control is added. It comes
        /// from UseWhiteBackground on the top-level FormBase, or from false when the top-level
        /// control is missing or is not a FormBase.
        /// </summary>
        public void AddElement(UserControlElement userControlElement)
        {
            if (null == userControlElement) return;

            utilUIDotNet.Forms.FormBase formBase = this.TopLevelControl as utilUIDotNet.Forms.FormBase;
            userControlElement.BackColor = utilUIDotNet.utilUI.Colors.ActiveControlBackColor(null != formBase && formBase.UseWhiteBackground);

            managerControls.Add(userControlElement);
        }

        /// <summary>
        /// Only controls that are currently disabled are written; controls already enabled are left
        /// as they are.
        /// </summary>
        public void Enable()
        {
            foreach (var manager in managerControls)
            {
                if (!manager.Enabled)
                {
                    manager.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Counterpart of Enable: sets Enabled to false on each registered control that is still
        /// enabled.
        /// </summary>
        public void Disable()
        {
            foreach (var manager in managerControls)
            {
                if (manager.Enabled)
                {
                    manager.Enabled = false;
                }
            }
        }

        /// <summary>
        /// A negative group is rejected. A toggleId of -1 adds a plain button; any other value adds
        /// a toggle button that carries that id and starts with isChecked. If the group already has
        /// an item with this command, nothing is added or updated. For example, a second call with
        /// command 5 keeps the first button's image and text.
        /// </summary>
        public void AddToolStripButton(int group, int command, System.Drawing.Image image, string text, string toolTip, int toggleId, bool isChecked)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            ControlToolStrip.ControlToolStripItemGroup itemGroup = controlToolStripMgr.GetToolStripItemGroup(group);
            if (null == itemGroup.GetToolStripItem(command))
            {
                if (-1 == toggleId)
                {
                    itemGroup.AddToolStripItem(new ControlToolStripButtonData(command, image, text, toolTip));
                }
                else
                {
                    itemGroup.AddToolStripItem(new ControlToolStripButtonToggleData(command, image, text, toolTip, toggleId, isChecked));
                }
            }
        }

        /// <summary>
        /// Adds a button whose dropdown is the item group numbered childGroup, unless the command
        /// already exists in the group.
        /// </summary>
        public void AddToolStripButtonDropdown(int group, int command, System.Drawing.Image image, string text, string toolTip, int childGroup)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            ControlToolStrip.ControlToolStripItemGroup itemGroup = controlToolStripMgr.GetToolStripItemGroup(group);
            if (null == itemGroup.GetToolStripItem(command))
            {
                itemGroup.AddToolStripItem(new ControlToolStripButtonDropdownData(command, image, text, toolTip, childGroup));
            }
        }

        /// <summary>
        /// The default child is set only when the split button is newly added. For an existing
        /// command, use SetToolStripSplitButtonDefaultChild.
        /// </summary>
        public void AddToolStripButtonSplit(int group, int command, System.Drawing.Image image, string text, string toolTip, int childGroup, int defaultChildCommand)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            ControlToolStrip.ControlToolStripItemGroup itemGroup = controlToolStripMgr.GetToolStripItemGroup(group);
            if (null == itemGroup.GetToolStripItem(command))
            {
                itemGroup.AddToolStripItem(new ControlToolStripButtonSplitData(command, image, text, toolTip, childGroup));
                itemGroup.SetDefaultChildItem(command, defaultChildCommand);
            }
        }

        /// <summary>
        /// Appends the item without looking for an existing item with the same command. Its entries
        /// are filled later with AddToolStripComboBoxItem.
        /// </summary>
        public void AddToolStripComboBox(int group, int command, string toolTip)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            controlToolStripMgr.GetToolStripItemGroup(group).AddToolStripItem(new ControlToolStripComboBoxData(command, toolTip));
        }

        public void AddToolStripSeparator(int group, int command)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            controlToolStripMgr.GetToolStripItemGroup(group).AddToolStripItem(new ControlToolStripSeparatorData(command));
        }

        /// <summary>
        /// Returns quietly when the group is null or the command is not a combo box item, so
        /// entries must be added after AddToolStripComboBox.
        /// </summary>
        public void AddToolStripComboBoxItem(int group, int command, string text)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            ControlToolStrip.ControlToolStripItemGroup itemGroup = controlToolStripMgr.GetToolStripItemGroup(group);
            if (null == itemGroup)
                return;

            ControlToolStripComboBoxData comboBox = itemGroup.GetToolStripItem(command) as ControlToolStripComboBoxData;
            if (null == comboBox)
                return;

            comboBox.Items.Add(text);
        }

        /// <summary>
        /// Assigns the text as the SelectedItem of the combo box data. It returns quietly in the
        /// same cases as AddToolStripComboBoxItem.
        /// </summary>
        public void SetSelectedToolStripComboBoxItem(int group, int command, string select)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            ControlToolStrip.ControlToolStripItemGroup itemGroup = controlToolStripMgr.GetToolStripItemGroup(group);
            if (null == itemGroup)
                return;

            ControlToolStripComboBoxData comboBox = itemGroup.GetToolStripItem(command) as ControlToolStripComboBoxData;
            if (null == comboBox)
                return;

            comboBox.SelectedItem = select;
        }

        /// <summary>
        /// The group number is passed to ShowToolStrip as it is, with no check on its sign.
        /// </summary>
        public void ShowToolStripGroup(int group)
        {
            if (null == controlToolStripMgr)
                return;

            controlToolStripMgr.ShowToolStrip(group);
        }

        /// <summary>
        /// Returns false when the toolbar is missing or the group is negative, so a false result
        /// does not tell hidden apart from unavailable.
        /// </summary>
        public bool GetToolStripItemVisible(int group, int command)
        {
            if (null == controlToolStripMgr || 0 > group)
                return false;

            return controlToolStripMgr.GetToolStripItemGroup(group).GetVisible(command);
        }

        /// <summary>
        /// Also returns false when the command exists but is not a toggle button.
        /// </summary>
        public bool GetToolStripButtonToggleChecked(int group, int command)
        {
            bool ret = false;

            if (null != controlToolStripMgr && 0 <= group)
            {
                ControlToolStripButtonToggleData data = controlToolStripMgr.GetToolStripItemGroup(group).GetToolStripItem(command) as ControlToolStripButtonToggleData;
                if (null != data)
                {
                    ret = data.Checked;
                }
            }

            return ret;
        }

        /// <summary>
        /// Items that are not toggle buttons are left unchanged.
        /// </summary>
        public void SetToolStripButtonToggleChecked(int group, int command, bool isChecked)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            ControlToolStripButtonToggleData data = controlToolStripMgr.GetToolStripItemGroup(group).GetToolStripItem(command) as ControlToolStripButtonToggleData;
            if (null != data)
            {
                data.Checked = isChecked;
            }
        }

        public void SetToolStripItemVisible(int group, int command, bool visible)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            controlToolStripMgr.GetToolStripItemGroup(group).SetVisible(command, visible);
        }

        /// <summary>
        /// Group-wide counterpart of SetToolStripItemVisible; a negative group is ignored.
        /// </summary>
        public void SetAllToolStripItemVisible(int group)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            controlToolStripMgr.GetToolStripItemGroup(group).SetAllVisible();
        }

        public bool GetToolStripItemEnabled(int group, int command)
        {
            if (null == controlToolStripMgr || 0 > group)
                return false;

            return controlToolStripMgr.GetToolStripItemGroup(group).GetEnabled(command);
        }

        public void SetToolStripItemEnabled(int group, int command, bool enabled)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            controlToolStripMgr.GetToolStripItemGroup(group).SetEnabled(command, enabled);
        }

        public void SetToolStripSplitButtonDefaultChild(int group, int command, int defaultChildCommand)
        {
            if (null == controlToolStripMgr || 0 > group)
                return;

            controlToolStripMgr.GetToolStripItemGroup(group).SetDefaultChildItem(command, defaultChildCommand);
        }

        /// <summary>
        /// Passes the form's current Width and Height together with the new left and top, and a
        /// zero window handle as the insert-after argument.
        /// </summary>
        public void SetPosition(int left, int top)
        {
            CutilDotNet.Util.API.SetWindowPos(Handle, System.IntPtr.Zero, left, top, Width, Height, 0x0201u);
        }

        /// <summary>
        /// Empty hook for derived classes; nothing in this class calls it.
        /// </summary>
        public virtual void ResetOnVisibleChanged(bool visible)
        {
        }

        #region Events
        /// <summary>
        /// The guard makes repeated events with an unchanged Visible do nothing. Order: before
        /// notice with the new Visible, isVisible flipped, one notice per control, then the after
        /// notice. Example: isVisible is false and the form is shown, so Visible is true. This
        /// raises before(true), sets isVisible to true, runs the per-control callbacks, then
        /// after(true). A later event while the form is still visible raises nothing.
        /// </summary>
        private void FormMgrBase_VisibleChanged(object sender, EventArgs e)
        {
            if (isVisible != Visible)
            {
                Callback(new FormBeforeVisibleChangedEventArgs(Visible));
                // Flipping gives the same result as assigning Visible, because the guard ensures
                // the two values differ.
                isVisible = !isVisible;

                // control
                foreach (var manager in managerControls)
                {
                    Callback(new FormVisibleChangedEventArgs(manager));
                }

                Callback(new FormAfterVisibleChangedEventArgs(Visible));
            }
        }

        private void FormMgrBase_Resize(object sender, EventArgs e)
        {
            // One args object is reused for every control and only its Element changes, so a
            // receiver must read Element during its own call.
            FormSizeChangedEventArgs args = new FormSizeChangedEventArgs(null, Width, Height);

            if (null != managerControls)
            {
                foreach (var manager in managerControls)
                {
                    args.Element = manager;
                    Callback(args);
                }
            }
        }

        /// <summary>
        /// Chooses the topic by an exact, case-sensitive match on Name, which derived forms set.
        /// Any other name, including this base's own "FormMgrBase", opens the general MANAGER
        /// topic. Setting Handled keeps WinForms from passing the request on to the parent control.
        /// </summary>
        private void FormMgrBase_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (this.Name == "FormMgrLayer")
            {
                CutilDotNet.Helper.ManualHelper.CallManualHelp("MANAGER_LAYER");
            }
            else if (this.Name == "FormMgrScene")
            {
                CutilDotNet.Helper.ManualHelper.CallManualHelp("MANAGER_VIEWS");
            }
            else if (this.Name == "FormMgrBib")
            {
                CutilDotNet.Helper.ManualHelper.CallManualHelp("MANAGER_LIBRARY");
            }
            else if (this.Name == "FormMgrProperty")
            {
                CutilDotNet.Helper.ManualHelper.CallManualHelp("MANAGER_PROPERTY");
            }
            else if (this.Name == "FormMgrAssembly")
            {
                CutilDotNet.Helper.ManualHelper.CallManualHelp("MANAGER_ASSEMBLY");
            }
            else if (this.Name == "FormMgrClassify")
            {
                CutilDotNet.Helper.ManualHelper.CallManualHelp("MANAGER_CLASSIFICATION");
            }
            else if (this.Name == "FormMgrStorey")
            {
                CutilDotNet.Helper.ManualHelper.CallManualHelp("MANAGER_STOREYS");
            }
            else if (this.Name == "FormMgrAnalysisAcCalcStructure")
            {
                CutilDotNet.Helper.ManualHelper.CallManualHelp("MANAGER_QUANTITIES");
            }
            else
            {
                CutilDotNet.Helper.ManualHelper.CallManualHelp("MANAGER");
            }

            hlpevent.Handled = true;
        }

        /// <summary>
        /// Sends the per-control notices and the after notice without a before notice and without
        /// changing isVisible. It passes Visible as it stands when closing starts.
        /// </summary>
        private void FormMgrBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // control
            foreach (var manager in managerControls)
            {
                Callback(new FormVisibleChangedEventArgs(manager));
            }

            Callback(new FormAfterVisibleChangedEventArgs(Visible));
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the toolbar hidden at 292x25 and sets the form's size. The four form event
        /// handlers are attached last, after the size and child controls are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.controlToolStripMgr = new utilUIDotNet.Controls.Basic.ControlToolStrip(this.components);
            this.SuspendLayout();
            // 
            // controlToolStripMgr
            // 
            this.controlToolStripMgr.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.controlToolStripMgr.Location = new System.Drawing.Point(0, 0);
            this.controlToolStripMgr.Name = "controlToolStripMgr";
            this.controlToolStripMgr.Size = new System.Drawing.Size(292, 25);
            this.controlToolStripMgr.TabIndex = 0;
            this.controlToolStripMgr.Text = "controlToolStrip1";
            this.controlToolStripMgr.Visible = false;
            // 
            // FormMgrBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.controlToolStripMgr);
            this.Name = "FormMgrBase";
            this.Text = "FormPropertyView";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormMgrBase_HelpRequested);
            this.VisibleChanged += new System.EventHandler(this.FormMgrBase_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMgrBase_FormClosing);
            this.Resize += new System.EventHandler(this.FormMgrBase_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Callback
        /// <summary>
        /// Raised first on a visibility change and carries the new Visible value.
        /// </summary>
        public class FormBeforeVisibleChangedEventArgs : DotNetCallbackArgs
        {
            public FormBeforeVisibleChangedEventArgs(bool visible)
            {
                this.IsVisible = visible;
            }

            public bool IsVisible { get; }
        }

        /// <summary>
        /// Raised last on a visibility change, and also when the form is closing.
        /// </summary>
        public class FormAfterVisibleChangedEventArgs : DotNetCallbackArgs
        {
            public FormAfterVisibleChangedEventArgs(bool visible)
            {
                this.IsVisible = visible;
            }

            public bool IsVisible { get; }
        }

        /// <summary>
        /// Carries only the affected control; one is raised for each registered control.
        /// </summary>
        public class FormVisibleChangedEventArgs : utilUIDotNet.UserControls.ElementCallbackArgs
        {
            public FormVisibleChangedEventArgs(utilUIDotNet.UserControls.UserControlElement element) : base(element)
            {
            }
        }

        /// <summary>
        /// Carries the form's Width and Height at resize time. The Resize handler sets Element
        /// again for each control.
        /// </summary>
        public class FormSizeChangedEventArgs : utilUIDotNet.UserControls.ElementCallbackArgs
        {
            public FormSizeChangedEventArgs(utilUIDotNet.UserControls.UserControlElement element, int width, int height) : base(element)
            {
                this.height = height;
                this.width = width;
            }

            private int width;
            public int Width
            {
                get { return width; }
            }

            private int height;
            public int Height
            {
                get { return height; }
            }
        }
        #endregion
    }
}
