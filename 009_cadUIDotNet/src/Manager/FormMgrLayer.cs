/*
 * Hosts a layer tree in the upper pane of a horizontal split container, and a filter tree with its
 * toolstrip in the lower pane, which can be collapsed down to the toolstrip and reopened. The
 * split position is handled as a fraction of the container height. GetSplitterDistance reads it,
 * SetSplitterDistance clamps and applies it, and LoadUIConfig and SaveUIConfig persist it as a
 * whole percent under the form name. Clicking the minimize picture or an empty spot of the filter
 * toolstrip calls Collapse; the SplitterMoved handler then derives the collapsed state from the
 * lower pane height, swaps the arrow image and tooltip, and saves the position while expanded.
 * Public methods let callers add, enable and show button groups in the filter toolstrip.
 */
namespace cadUIDotNet.Manager
{
    using System;
    using System.Windows.Forms;
    using CutilDotNet.Translation;
    using utilUIDotNet;
    using utilUIDotNet.Config;
    using utilUIDotNet.Controls;
    using utilUIDotNet.Controls.Basic;
    using utilUIDotNet.UserControls;

    /// <summary>
    /// FormMgrLayer - Formular zum Mgr-Layer
    /// .
    /// </summary>
    public class FormMgrLayer : FormMgrBase
    {
        /// <summary>
        /// Containergrenze im geöffneten Zustand.
        /// </summary>
        private double splitterDistanceUncollapsed;

        /// <summary>
        /// Container schließen/öffnen.
        /// </summary>
        private bool isCollapsed;

        /// <summary>
        /// Image-Liste.
        /// </summary>
        private utilUIDotNet.Util.ResourceImageList imageList;

        /// <summary>
        /// InitializeComponent must run before the trees are registered with AddElement and before
        /// the controls are touched, because the control fields stay null until it creates them.
        /// The form starts expanded, so it shows the down arrow and the tooltip for reducing the
        /// view.
        /// </summary>
        public FormMgrLayer() : base()
        {
            this.imageList = utilUI.ResourceImageList;
            this.InitializeComponent();
            this.AddElement(this.userControlElementTreeMgrLayer);
            this.AddElement(this.userControlElementTreeMgrLayerFilter);
            this.userControlDataStorage.Visible = false;
            // The arrow bitmap is requested at the DPI-scaled tiny button size, so it matches the
            // current display scaling.
            var tinyButtonSize = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);
            this.controlPictureBoxMinimize.BackColor = System.Drawing.Color.Transparent;
            this.controlPictureBoxMinimize.Image = this.imageList.GetBitmap("navi_down_", tinyButtonSize.Width, tinyButtonSize.Height, utilUI.Colors.TransparencyImage);
            this.controlPictureBoxMinimize.TooltipText = this.controlToolStripFilter.TooltipText = TrtMsg.Get(TrtMsg.Group.EditorMain, 10264, "Klicken Sie hier, um die Ansicht zu reduzieren.");
            this.isCollapsed = false;
            // Zero means no split has been remembered yet; SetSplitterDistance turns a zero into
            // 0.85.
            this.splitterDistanceUncollapsed = 0d;
        }

        /// <summary>
        /// Gibt die Datenablage zurück
        /// .
        /// </summary>
        public UserControlDataStorage UserControlDataStorage
        {
            get
            {
                return this.userControlDataStorage;
            }
        }

        /// <summary>
        /// Gibt den Layer-Baum zurück
        /// .
        /// </summary>
        public UserControlElementTree TreeLayer
        {
            get
            {
                return this.userControlElementTreeMgrLayer;
            }
        }

        /// <summary>
        /// Gibt den Filter-Baum zurück
        /// .
        /// </summary>
        public UserControlElementTree TreeFilter
        {
            get
            {
                return this.userControlElementTreeMgrLayerFilter;
            }
        }

        /// <summary>
        /// Öffnet den unteren Bereich.
        /// </summary>
        /// <param name='value'>
        /// Wert.
        /// </param>
        private void SetSplitterDistance(double value)
        {
            // Any value outside (0, 0.85] falls back to 0.85, including the 0 from an empty
            // config, so the lower pane keeps at least 15 % of the height. For example, 1.2
            // becomes 0.85, while 0.5 is kept.
            if (value <= 0 || value > 0.85)
            {
                value = 0.85;
            }
    
            if (this.splitterDistanceUncollapsed != value)
            {
                this.splitterDistanceUncollapsed = value;
            }
    
            // The fraction is turned into pixels and truncated. For example, a client height of
            // 368 with 0.5 gives a SplitterDistance of 184.
            this.splitContainerMgrLayer.SplitterDistance = (int)(this.splitContainerMgrLayer.ClientRectangle.Height * value);
        }

        /// <summary>
        /// Gibt den Wert für die Containergrenze.
        /// </summary>
        private double GetSplitterDistance()
        {
            // Returns the splitter pixel position as a share of the client height. For example,
            // 187 / 368 is about 0.508.
            return (double)this.splitContainerMgrLayer.SplitterDistance / (double)this.splitContainerMgrLayer.ClientRectangle.Height;
        }

        /// <summary>
        /// Schließt bzw. öffnet den unteren Bereich.
        /// </summary>
        private void Collapse()
        {
            // Acts as a toggle. When collapsed, the remembered fraction is restored; isCollapsed
            // itself is not changed here, because the SplitterMoved handler sets it from the
            // resulting pane height.
            if (this.isCollapsed)
            {
                this.SetSplitterDistance(this.splitterDistanceUncollapsed);
                return;
            }

            // Container reduzieren.
            this.splitterDistanceUncollapsed = this.GetSplitterDistance();
            // The current fraction is remembered first so that reopening returns to it. The lower
            // pane then shrinks to Panel2MinSize, which the VisibleChanged handler sets to the
            // toolstrip height, so only the toolstrip stays visible.
            this.splitContainerMgrLayer.SplitterDistance = this.splitContainerMgrLayer.ClientRectangle.Height - this.splitContainerMgrLayer.Panel2MinSize;
        }

        /// <summary>
        /// Klick Button.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// Argumente.
        /// </param>
        private void controlPictureBoxMinimize_Click(object sender, EventArgs e)
        {
            this.Collapse();
        }

        /// <summary>
        /// Klick Toolstrip.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// Argumente.
        /// </param>
        private void controlToolStripFilter_MouseUp(object sender, MouseEventArgs e)
        {
            // Only clicks on empty toolstrip area toggle the pane; clicks that hit a toolstrip
            // item are left to that item.
            if (this.controlToolStripFilter.GetItemAt(e.Location) == null)
            {
                this.Collapse();
            }
        }

        /// <summary>
        /// Containergrenze verschoben.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// Argumente.
        /// </param>
        private void splitContainerMgrLayer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The pane counts as collapsed when its height is within the minimum size plus the top
            // default margin. For example, with a minimum of 25 and a top margin of 3, a height of
            // 28 or less counts as collapsed.
            var collapsed = this.splitContainerMgrLayer.Panel2.Height <= this.splitContainerMgrLayer.Panel2MinSize + this.DefaultMargin.Top;
            // Image and tooltip are swapped only when the state flips, not on every splitter move.
            if (this.isCollapsed != collapsed)
            {
                this.isCollapsed = collapsed;
                var tinyButtonSize = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);
                if (this.isCollapsed)
                {
                    this.controlPictureBoxMinimize.Image = this.imageList.GetBitmap("navi_up_", tinyButtonSize.Width, tinyButtonSize.Height, utilUI.Colors.TransparencyImage);
                    this.controlPictureBoxMinimize.TooltipText = this.controlToolStripFilter.TooltipText = TrtMsg.Get(TrtMsg.Group.EditorMain, 10265, "Klicken Sie hier, um die Ansicht zu erweitern.");
                }
                else
                {
                    this.controlPictureBoxMinimize.Image = this.imageList.GetBitmap("navi_down_", tinyButtonSize.Width, tinyButtonSize.Height, utilUI.Colors.TransparencyImage);
                    this.controlPictureBoxMinimize.TooltipText = this.controlToolStripFilter.TooltipText = TrtMsg.Get(TrtMsg.Group.EditorMain, 10264, "Klicken Sie hier, um die Ansicht zu reduzieren.");
                }
            }

            // Saving only while visible, expanded and outside the designer keeps the collapsed
            // position from overwriting the stored split that LoadUIConfig restores.
            if (this.Visible && !this.isCollapsed && !this.DesignMode)
            {
                this.SaveUIConfig();
            }
        }

        /// <summary>
        /// Fügt den Button in die ToolStrip ein.
        /// </summary>
        /// <param name= 'group' >
        /// List-ID.
        /// </param>
        /// <param name= 'command' >
        /// Befehl.
        /// </param>
        /// <param name= 'image' >
        /// Bild.
        /// </param>
        /// <param name= 'text' >
        /// Text.
        /// </param>
        /// <param name= 'toolTip' >
        /// Tooltip.
        /// </param>
        /// <param name= 'toggleId' >
        /// Toggle-ID.
        /// </param>
        /// <param name= 'isChecked' >
        /// Selektiert.
        /// </param>
        public void AddToolStripFilterButton(int group, int command, System.Drawing.Image image, string text, string toolTip, int toggleId, bool isChecked)
        {
            // Calls are ignored before the toolstrip exists or for a negative group.
            if (this.controlToolStripFilter != null && group > -1)
            {
                var toolStripItemGroup = this.controlToolStripFilter.GetToolStripItemGroup(group);
                // If the command is already present in the group, nothing is added, so repeated
                // calls don't create duplicate buttons.
                if (toolStripItemGroup.GetToolStripItem(command) == null)
                {
                    // A toggleId of -1 selects a plain button; any other value creates a toggle
                    // button that starts in the given checked state.
                    if (toggleId == -1)
                    {
                        toolStripItemGroup.AddToolStripItem(new ControlToolStripButtonData(command, image, text, toolTip));
                    }
                    else
                    {
                        toolStripItemGroup.AddToolStripItem(new ControlToolStripButtonToggleData(command, image, text, toolTip, toggleId, isChecked));
                    }
                }
            }
        }

        /// <summary>
        /// Setzt einen Menüpunkt auf aktiv bzw. nicht aktiv
        /// .
        /// </summary>
        /// <param name='group'>
        /// Gruppe.
        /// </param>
        /// <param name='command'>
        /// Command.
        /// </param>
        /// <param name='enabled'>
        /// Aktiv.
        /// </param>
        public void SetToolStripFilterItemEnabled(int group, int command, bool enabled)
        {
            // Negative groups are ignored, as in AddToolStripFilterButton.
            if (this.controlToolStripFilter != null && group > -1)
            {
                this.controlToolStripFilter.GetToolStripItemGroup(group).SetEnabled(command, enabled);
            }
        }

        /// <summary>
        /// Setzt eine Gruppe auf sichtbar.
        /// </summary>
        /// <param name='group'>
        /// Gruppe.
        /// </param>
        public void ShowToolStripFilterGroup(int group)
        {
            if (this.controlToolStripFilter != null)
            {
                // Passes the group number straight to the toolstrip; unlike the other two methods,
                // there is no check for negative groups here.
                this.controlToolStripFilter.ShowToolStrip(group);
            }
        }

        /// <summary>
        /// Lädt die UI-Einstellungen.
        /// </summary>
        protected override void LoadUIConfig()
        {
            using (var config = new UtConfig(this.Name))
            {
                // Starts at 0; if GetInt leaves it unchanged, SetSplitterDistance maps it to 0.85.
                int value = 0;
                config.GetInt("splitterDistance", ref value);
                // The stored value is a percent, so 51 becomes a fraction of 0.51.
                this.SetSplitterDistance((double)value / 100);
            }

            // The split is applied before the base class loads its own settings.
            base.LoadUIConfig();
        }

        /// <summary>
        /// Speichert die UI-Einstellungen.
        /// </summary>
        protected override void SaveUIConfig()
        {
            using (var config = new UtConfig(this.Name))
            {
                // The fraction is rounded to two decimals and then scaled to a percent. For
                // example, 0.508 rounds to 0.51 and is stored as 51.
                var value = Math.Round(this.GetSplitterDistance(), 2) * 100;
                config.ChgInt("splitterDistance", (int)value);
            }

            base.SaveUIConfig();
        }

        /// <summary>
        /// Sichtbarkeit geändert.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// Argumente.
        /// </param>
        private void FormMgrLayer_VisibleChanged(object sender, EventArgs e)
        {
            // The minimum pane size is set to the toolstrip height, which collapsing relies on.
            // The minimize picture is placed at the right edge of the toolstrip, inside its right
            // margin.
            if (this.Visible)
            {
                this.splitContainerMgrLayer.Panel2MinSize = this.controlToolStripFilter.Height;
                this.controlPictureBoxMinimize.Left = this.controlToolStripFilter.ClientRectangle.Right - this.controlToolStripFilter.Margin.Right - this.controlPictureBoxMinimize.Width;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container also holds the filter toolstrip, which receives it in its
            // constructor, so disposing it releases that toolstrip as well.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.controlPanelLayer = new utilUIDotNet.Controls.ControlPanel();
            this.splitContainerMgrLayer = new System.Windows.Forms.SplitContainer();
            this.userControlElementTreeMgrLayer = new UserControlElementTreeMgrLayer();
            this.controlPictureBoxMinimize = new utilUIDotNet.Controls.ControlPictureBox();
            this.userControlElementTreeMgrLayerFilter = new UserControlElementTreeMgrLayerFilter();
            this.controlToolStripFilter = new utilUIDotNet.Controls.Basic.ControlToolStrip(this.components);
            this.userControlDataStorage = new utilUIDotNet.UserControls.UserControlDataStorage();
            this.controlPanelLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMgrLayer)).BeginInit();
            this.splitContainerMgrLayer.Panel1.SuspendLayout();
            this.splitContainerMgrLayer.Panel2.SuspendLayout();
            this.splitContainerMgrLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.controlPictureBoxMinimize)).BeginInit();
            this.SuspendLayout();
            // 
            // controlPanelLayer
            // 
            this.controlPanelLayer.BorderColor = System.Drawing.Color.Empty;
            this.controlPanelLayer.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            this.controlPanelLayer.Controls.Add(this.splitContainerMgrLayer);
            this.controlPanelLayer.Controls.Add(this.userControlDataStorage);
            this.controlPanelLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanelLayer.Location = new System.Drawing.Point(0, 25);
            this.controlPanelLayer.Name = "controlPanelLayer";
            this.controlPanelLayer.Size = new System.Drawing.Size(335, 397);
            this.controlPanelLayer.TabIndex = 3;
            // 
            // splitContainerMgrLayer
            // 
            this.splitContainerMgrLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMgrLayer.Location = new System.Drawing.Point(0, 29);
            this.splitContainerMgrLayer.Name = "splitContainerMgrLayer";
            this.splitContainerMgrLayer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMgrLayer.Panel1
            // 
            this.splitContainerMgrLayer.Panel1.Controls.Add(this.userControlElementTreeMgrLayer);
            // 
            // splitContainerMgrLayer.Panel2
            // 
            this.splitContainerMgrLayer.Panel2.Controls.Add(this.controlPictureBoxMinimize);
            this.splitContainerMgrLayer.Panel2.Controls.Add(this.userControlElementTreeMgrLayerFilter);
            this.splitContainerMgrLayer.Panel2.Controls.Add(this.controlToolStripFilter);
            this.splitContainerMgrLayer.Size = new System.Drawing.Size(335, 368);
            this.splitContainerMgrLayer.SplitterDistance = 187;
            this.splitContainerMgrLayer.TabIndex = 6;
            this.splitContainerMgrLayer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerMgrLayer_SplitterMoved);
            // 
            // userControlElementTreeMgrLayer
            // 
            this.userControlElementTreeMgrLayer.AllowDrop = true;
            this.userControlElementTreeMgrLayer.AutoHeight = false;
            this.userControlElementTreeMgrLayer.AutoScroll = true;
            this.userControlElementTreeMgrLayer.AutoScrollMinSize = new System.Drawing.Size(0, 5);
            this.userControlElementTreeMgrLayer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userControlElementTreeMgrLayer.ContextMenuStripCount = 2;
            this.userControlElementTreeMgrLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlElementTreeMgrLayer.EnabledTree = false;
            this.userControlElementTreeMgrLayer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.userControlElementTreeMgrLayer.LevelShifting = 16;
            this.userControlElementTreeMgrLayer.Location = new System.Drawing.Point(0, 0);
            this.userControlElementTreeMgrLayer.MultiSelect = false;
            this.userControlElementTreeMgrLayer.Name = "userControlElementTreeMgrLayer";
            this.userControlElementTreeMgrLayer.Size = new System.Drawing.Size(335, 187);
            this.userControlElementTreeMgrLayer.TabIndex = 4;
            this.userControlElementTreeMgrLayer.UpdateStyle = false;
            this.userControlElementTreeMgrLayer.Updating = false;
            this.userControlElementTreeMgrLayer.Version = ((uint)(0u));
            // 
            // controlPictureBoxMinimize
            // 
            this.controlPictureBoxMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlPictureBoxMinimize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.controlPictureBoxMinimize.Location = new System.Drawing.Point(313, 3);
            this.controlPictureBoxMinimize.Name = "controlPictureBoxMinimize";
            this.controlPictureBoxMinimize.Size = new System.Drawing.Size(19, 17);
            this.controlPictureBoxMinimize.TabIndex = 4;
            this.controlPictureBoxMinimize.TabStop = false;
            this.controlPictureBoxMinimize.TooltipText = "";
            this.controlPictureBoxMinimize.Click += new System.EventHandler(this.controlPictureBoxMinimize_Click);
            // 
            // userControlElementTreeMgrLayerFilter
            // 
            this.userControlElementTreeMgrLayerFilter.AllowDrop = true;
            this.userControlElementTreeMgrLayerFilter.AutoHeight = false;
            this.userControlElementTreeMgrLayerFilter.AutoScroll = true;
            this.userControlElementTreeMgrLayerFilter.AutoScrollMinSize = new System.Drawing.Size(0, 5);
            this.userControlElementTreeMgrLayerFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userControlElementTreeMgrLayerFilter.ContextMenuStripCount = 2;
            this.userControlElementTreeMgrLayerFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlElementTreeMgrLayerFilter.EnabledTree = false;
            this.userControlElementTreeMgrLayerFilter.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.userControlElementTreeMgrLayerFilter.LevelShifting = 18;
            this.userControlElementTreeMgrLayerFilter.Location = new System.Drawing.Point(0, 25);
            this.userControlElementTreeMgrLayerFilter.MultiSelect = false;
            this.userControlElementTreeMgrLayerFilter.Name = "userControlElementTreeMgrLayerFilter";
            this.userControlElementTreeMgrLayerFilter.Size = new System.Drawing.Size(335, 152);
            this.userControlElementTreeMgrLayerFilter.TabIndex = 0;
            this.userControlElementTreeMgrLayerFilter.UpdateStyle = false;
            this.userControlElementTreeMgrLayerFilter.Updating = false;
            this.userControlElementTreeMgrLayerFilter.Version = ((uint)(0u));
            // 
            // controlToolStripFilter
            // 
            this.controlToolStripFilter.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.controlToolStripFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.controlToolStripFilter.Location = new System.Drawing.Point(0, 0);
            this.controlToolStripFilter.Name = "controlToolStripFilter";
            this.controlToolStripFilter.Size = new System.Drawing.Size(335, 25);
            this.controlToolStripFilter.TabIndex = 1;
            this.controlToolStripFilter.Text = "controlToolStripFilter";
            this.controlToolStripFilter.TooltipText = null;
            this.controlToolStripFilter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.controlToolStripFilter_MouseUp);
            // 
            // userControlDataStorage
            // 
            this.userControlDataStorage.AllowDrop = true;
            this.userControlDataStorage.ConfirmDelete = true;
            this.userControlDataStorage.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlDataStorage.EmptyText = "< unbenannt >";
            this.userControlDataStorage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.userControlDataStorage.IsExportAvailable = true;
            this.userControlDataStorage.Location = new System.Drawing.Point(0, 0);
            this.userControlDataStorage.Name = "userControlDataStorage";
            this.userControlDataStorage.SelectedText = "";
            this.userControlDataStorage.Size = new System.Drawing.Size(335, 29);
            this.userControlDataStorage.TabIndex = 5;
            this.userControlDataStorage.Visible = false;
            // 
            // FormMgrLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 422);
            this.Controls.Add(this.controlPanelLayer);
            this.Name = "FormMgrLayer";
            this.Text = "FormMgrLayer";
            this.VisibleChanged += new System.EventHandler(this.FormMgrLayer_VisibleChanged);
            this.Controls.SetChildIndex(this.controlPanelLayer, 0);
            this.controlPanelLayer.ResumeLayout(false);
            this.splitContainerMgrLayer.Panel1.ResumeLayout(false);
            this.splitContainerMgrLayer.Panel2.ResumeLayout(false);
            this.splitContainerMgrLayer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMgrLayer)).EndInit();
            this.splitContainerMgrLayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.controlPictureBoxMinimize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// These control fields are created only in InitializeComponent and are null before it has
        /// run.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private utilUIDotNet.Controls.ControlPanel controlPanelLayer;
        private UserControlElementTreeMgrLayer userControlElementTreeMgrLayer;
        private utilUIDotNet.UserControls.UserControlDataStorage userControlDataStorage;
        private System.Windows.Forms.SplitContainer splitContainerMgrLayer;
        private UserControlElementTreeMgrLayerFilter userControlElementTreeMgrLayerFilter;
        private utilUIDotNet.Controls.Basic.ControlToolStrip controlToolStripFilter;
        private utilUIDotNet.Controls.ControlPictureBox controlPictureBoxMinimize;

        #endregion
    }
}
