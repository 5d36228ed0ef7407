using utilUIDotNet.UserControls;
using CutilDotNet.Util;
using utilUIDotNet.Util;

namespace cadUIDotNet.Manager
{
    /// <summary>
    /// Parameterdialog
    /// </summary>
    partial class FormMgrObjectDetail
    {	

        #region event argument classes

        /// <summary>
        /// Event Argumentklasse zur Übertragung von neuen ViewDepth an den Manager
        /// </summary>
        public class ViewDepthChangedEventArgs : ElementCallbackArgs
        {

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="element">zugehöriges Element</param>
            /// <param name="viewdepth">View Depth Text</param>
            public ViewDepthChangedEventArgs (UserControlElement element, string viewdepth) : 
                base (element)
            {
                base.AddParam (new DotNetCallbackArgsParamString ("ViewDepth", viewdepth, 256));
            }
        }

        /// <summary>
        /// Event Argumentklasse zur Übertragung von neuen ViewType an den Manager
        /// </summary>
        public class ViewTypeChangedEventArgs : ElementCallbackArgs
        {

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="element">zugehöriges Element</param>
            /// <param name="viewtype">Ansichtstyp</param>
            public ViewTypeChangedEventArgs (UserControlElement element, string viewtype) : 
                base (element)
            {
                base.AddParam (new DotNetCallbackArgsParamString ("ViewType", viewtype, 256));
            }
        }

        /// <summary>
        /// Event Argumentklasse zur Übertragung vom Status der ViewDepth an den ViewDepthmanager
        /// </summary>
        public class DepthStateChangedEventArgs : ElementCallbackArgs
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="element">zugehöriges Element</param>
            /// <param name="usingGlobal">Ist ViewDepth auf Element global</param>
            public DepthStateChangedEventArgs (UserControlElement element, bool usingGlobal) : 
                base (element) 
            {
                base.AddParam (new DotNetCallbackArgsParamBool ("UsingGlobal", usingGlobal));

            }
        }

        /// <summary>
        /// Event Argumentklasse zur Übertragung vom Status der ViewDepth an den ViewDepthmanager
        /// </summary>
        public class LinkStateChangedEventArgs : ElementCallbackArgs
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="element">zugehöriges Element</param>
            /// <param name="isLinked">Ist für dieses Element die Linkfunktion aktiv</param>
            public LinkStateChangedEventArgs (UserControlElement element, bool isLinked) : 
                base (element) 
            {
                base.AddParam (new DotNetCallbackArgsParamBool ("IsLinked", isLinked));

            }
        }

        /// <summary>
        /// Event Argumentklasse zur Übertragung vom ViewDepthNamen an den ViewDepthmanager
        /// </summary>
        public class DepthNameChangedEventArgs : ElementCallbackArgs
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="element">zugehöriges Element</param>
            /// <param name="depthName">Name der Darstellungsvariante, bei globaler Darstellungsvariante leer</param>
            public DepthNameChangedEventArgs (UserControlElement element, string depthName) : 
                base (element)
            {
                base.AddParam (new DotNetCallbackArgsParamString ("DepthName", depthName, 256));
            }
        }

        /// <summary>
        /// Event Argumentklasse zum Speichern des aktuellen ViewDepthNamens an den ViewDepthmanager
        /// </summary>
        public class DepthNameSaveEventArgs : ElementCallbackArgs
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="element">zugehöriges Element</param>
            /// <param name="saveName">Das Element soll unter diesem ViewDepthName abgespeichert werden</param>
            public DepthNameSaveEventArgs (UserControlElement element, string saveName) : 
                base (element)
            {
                base.AddParam (new DotNetCallbackArgsParamString ("SaveName", saveName, 256));
            }
        }

        /// <summary>
        /// Event Argumentklasse zum Löschen des aktuellen ViewDepthNamens an den ViewDepthmanager
        /// </summary>
        public class DepthNameDeleteEventArgs : ElementCallbackArgs
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="element">zugehöriges Element</param>
            /// <param name="deleteName">Der ViewDepthName soll gelöscht werden</param>
            public DepthNameDeleteEventArgs (UserControlElement element, string deleteName) : 
                base (element)
            {
                base.AddParam (new DotNetCallbackArgsParamString ("DeleteName", deleteName, 256));
            }
        }

		#endregion // FormMgrObjectDetail.event argument classes

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControlDepth = new utilUIDotNet.Controls.ControlPanel();
            this.userControlTypeControlDarstellungsTiefe = new UserControlTypeControl();
            this.buttonDepthIsGlobal = new utilUIDotNet.Controls.Basic.ControlCheckBox(this.components);
            this.controlLabelDarstellungsTiefe = new utilUIDotNet.Controls.ControlLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.userControlElementTreeMgrProperty1 = new UserControlElementTreeMgrProperty();
            this.panelControlDepthLoad = new utilUIDotNet.Controls.ControlPanel();
            this.buttonDepthDelete = new utilUIDotNet.Controls.ControlButton();
            this.buttonDepthSave = new utilUIDotNet.Controls.ControlButton();
            this.controlLabelDarstellungsName = new utilUIDotNet.Controls.ControlLabel();
            this.userControlTypeControlDarstellungsName = new UserControlTypeControl();
            this.panelControlType = new utilUIDotNet.Controls.ControlPanel();
            this.buttonLinkMode = new utilUIDotNet.Controls.Basic.ControlCheckBox(this.components);
            this.controlLabelAnsichtsTyp = new utilUIDotNet.Controls.ControlLabel();
            this.userControlComboBoxAnsichtsTyp = new UserControlComboBox();
            this.panelBorder = new utilUIDotNet.Controls.ControlPanel();
            this.panelControlDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelControlDepthLoad.SuspendLayout();
            this.panelControlType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlDepth
            // 
            this.panelControlDepth.BorderColor = System.Drawing.Color.Empty;
            this.panelControlDepth.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            this.panelControlDepth.Controls.Add(this.userControlTypeControlDarstellungsTiefe);
            this.panelControlDepth.Controls.Add(this.buttonDepthIsGlobal);
            this.panelControlDepth.Controls.Add(this.controlLabelDarstellungsTiefe);
            this.panelControlDepth.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelControlDepth.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlDepth.Location = new System.Drawing.Point(0, 57);
            this.panelControlDepth.Name = "panelControlDepth";
            this.panelControlDepth.Size = new System.Drawing.Size(420, 27);
            this.panelControlDepth.TabIndex = 10;
            this.panelControlDepth.UseWhiteBackground = false;
            // 
            // userControlTypeControlDarstellungsTiefe
            // 
            this.userControlTypeControlDarstellungsTiefe.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.userControlTypeControlDarstellungsTiefe.Location = new System.Drawing.Point(134, 0);
            this.userControlTypeControlDarstellungsTiefe.Margin = new System.Windows.Forms.Padding(8);
            this.userControlTypeControlDarstellungsTiefe.Name = "userControlTypeControlDarstellungsTiefe";
            this.userControlTypeControlDarstellungsTiefe.AutoSize = false;
            this.userControlTypeControlDarstellungsTiefe.Size = new System.Drawing.Size(191, 21);
            this.userControlTypeControlDarstellungsTiefe.TabIndex = 14;
            this.userControlTypeControlDarstellungsTiefe.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.userControlTypeControlDarstellungsTiefe.TextBoxDockStyle = UserControlTypeControl.TextboxDockStyle.None;
            this.userControlTypeControlDarstellungsTiefe.SelectedIndexChanged += userControlTypeControlDarstellungsTiefe_SelectedIndexChanged;
            this.userControlTypeControlDarstellungsTiefe.Click += DarstellungsTiefe_Clicked;
            this.userControlTypeControlDarstellungsTiefe.Autofill += DarstellungsTiefe_Autofill;
            // 
            // buttonDepthIsGlobal
            // 
            this.buttonDepthIsGlobal.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonDepthIsGlobal.Location = new System.Drawing.Point(330, 0);
            this.buttonDepthIsGlobal.Name = "buttonDepthIsGlobal";
            this.buttonDepthIsGlobal.Size = new System.Drawing.Size(25, 23);
            this.buttonDepthIsGlobal.TabIndex = 8;
            this.buttonDepthIsGlobal.UseVisualStyleBackColor = false;
            this.buttonDepthIsGlobal.CheckedChanged += buttonDepthIsGlobal_CheckedChanged;
            // 
            // controlLabelDarstellungsTiefe
            // 
            this.controlLabelDarstellungsTiefe.AllowDrop = true;
            this.controlLabelDarstellungsTiefe.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.controlLabelDarstellungsTiefe.Location = new System.Drawing.Point(14, 4);
            this.controlLabelDarstellungsTiefe.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.controlLabelDarstellungsTiefe.Name = "controlLabelDarstellungsTiefe";
            this.controlLabelDarstellungsTiefe.Size = new System.Drawing.Size(117, 18);
            this.controlLabelDarstellungsTiefe.Style = utilUIDotNet.Controls.ControlLabelStyle.Default;
            this.controlLabelDarstellungsTiefe.TabIndex = 7;
            this.controlLabelDarstellungsTiefe.Text = "CAD#10069#Darstellungstiefe:";
            this.controlLabelDarstellungsTiefe.TooltipText = "";
            this.controlLabelDarstellungsTiefe.WordWrap = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 114);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Resize += new System.EventHandler(this.splitContainer1_Panel1_Resize);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.userControlElementTreeMgrProperty1);
            this.splitContainer1.Size = new System.Drawing.Size(420, 402);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.splitContainer1_SplitterMoving);
            // 
            // userControlElementTreeMgrProperty1
            // 
            this.userControlElementTreeMgrProperty1.AllowDrop = true;
            this.userControlElementTreeMgrProperty1.AutoHeight = false;
            this.userControlElementTreeMgrProperty1.AutoScroll = true;
            this.userControlElementTreeMgrProperty1.AutoScrollMinSize = new System.Drawing.Size(0, 5);
            this.userControlElementTreeMgrProperty1.AutoSize = true;
            this.userControlElementTreeMgrProperty1.ContextMenuStripCount = 2;
            this.userControlElementTreeMgrProperty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlElementTreeMgrProperty1.EnabledTree = false;
            this.userControlElementTreeMgrProperty1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.userControlElementTreeMgrProperty1.FontSize = 9F;
            this.userControlElementTreeMgrProperty1.HorizontalScrollBarEnabled = false;
            this.userControlElementTreeMgrProperty1.LevelShifting = 18;
            this.userControlElementTreeMgrProperty1.Location = new System.Drawing.Point(0, 0);
            this.userControlElementTreeMgrProperty1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.userControlElementTreeMgrProperty1.MultiSelect = false;
            this.userControlElementTreeMgrProperty1.Name = "userControlElementTreeMgrProperty1";
            this.userControlElementTreeMgrProperty1.Size = new System.Drawing.Size(416, 246);
            this.userControlElementTreeMgrProperty1.SplitterPosition = 0;
            this.userControlElementTreeMgrProperty1.TabIndex = 5;
            this.userControlElementTreeMgrProperty1.UpdateStyle = false;
            this.userControlElementTreeMgrProperty1.Updating = false;
            this.userControlElementTreeMgrProperty1.UseWhiteBackground = false;
            this.userControlElementTreeMgrProperty1.Version = ((uint) (0u));
            // 
            // panelControlDepthLoad
            // 
            this.panelControlDepthLoad.BorderColor = System.Drawing.Color.Empty;
            this.panelControlDepthLoad.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            this.panelControlDepthLoad.Controls.Add(this.buttonDepthDelete);
            this.panelControlDepthLoad.Controls.Add(this.buttonDepthSave);
            this.panelControlDepthLoad.Controls.Add(this.controlLabelDarstellungsName);
            this.panelControlDepthLoad.Controls.Add(this.userControlTypeControlDarstellungsName);
            this.panelControlDepthLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlDepthLoad.Location = new System.Drawing.Point(0, 25);
            this.panelControlDepthLoad.Name = "panelControlDepthLoad";
            this.panelControlDepthLoad.Size = new System.Drawing.Size(420, 31);
            this.panelControlDepthLoad.TabIndex = 9;
            this.panelControlDepthLoad.UseWhiteBackground = false;
            // 
            // buttonDepthDelete
            // 
            this.buttonDepthDelete.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.buttonDepthDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDepthDelete.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonDepthDelete.Image = null;
            this.buttonDepthDelete.Label = "";
            this.buttonDepthDelete.Location = new System.Drawing.Point(359, 3);
            this.buttonDepthDelete.Name = "buttonDepthDelete";
            this.buttonDepthDelete.Size = new System.Drawing.Size(25, 23);
            this.buttonDepthDelete.TabIndex = 12;
            this.buttonDepthDelete.TooltipText = "";
            this.buttonDepthDelete.UseVisualStyleBackColor = false;
            this.buttonDepthDelete.Click += new System.EventHandler(this.buttonDepthDelete_Click);
            // 
            // buttonDepthSave
            // 
            this.buttonDepthSave.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.buttonDepthSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDepthSave.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonDepthSave.Image = null;
            this.buttonDepthSave.Label = "";
            this.buttonDepthSave.Location = new System.Drawing.Point(330, 3);
            this.buttonDepthSave.Name = "buttonDepthSave";
            this.buttonDepthSave.Size = new System.Drawing.Size(25, 23);
            this.buttonDepthSave.TabIndex = 11;
            this.buttonDepthSave.TooltipText = "";
            this.buttonDepthSave.UseVisualStyleBackColor = false;
            this.buttonDepthSave.Click += new System.EventHandler(this.buttonDepthSave_Click);
            // 
            // controlLabelDarstellungsName
            // 
            this.controlLabelDarstellungsName.AllowDrop = true;
            this.controlLabelDarstellungsName.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.controlLabelDarstellungsName.Location = new System.Drawing.Point(14, 7);
            this.controlLabelDarstellungsName.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.controlLabelDarstellungsName.Name = "controlLabelDarstellungsName";
            this.controlLabelDarstellungsName.Size = new System.Drawing.Size(117, 18);
            this.controlLabelDarstellungsName.Style = utilUIDotNet.Controls.ControlLabelStyle.Default;
            this.controlLabelDarstellungsName.TabIndex = 8;
            this.controlLabelDarstellungsName.Text = "CAD#2251#Parametername:";
            this.controlLabelDarstellungsName.TooltipText = "";
            this.controlLabelDarstellungsName.WordWrap = true;
            // 
            // userControlTypeControlDarstellungsName
            // 
            this.userControlTypeControlDarstellungsName.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.userControlTypeControlDarstellungsName.Location = new System.Drawing.Point(134, 4);
            this.userControlTypeControlDarstellungsName.Margin = new System.Windows.Forms.Padding(2);
            this.userControlTypeControlDarstellungsName.Name = "userControlTypeControlDarstellungsName";
            this.userControlTypeControlDarstellungsName.Size = new System.Drawing.Size(191, 21);
            this.userControlTypeControlDarstellungsName.TabIndex = 1;
            this.userControlTypeControlDarstellungsName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.userControlTypeControlDarstellungsName.TextBoxDockStyle = UserControlTypeControl.TextboxDockStyle.None;
            this.userControlTypeControlDarstellungsName.SelectedIndexChanged += userControlTypeControlDarstellungsName_SelectedIndexChanged;
            this.userControlTypeControlDarstellungsName.Click += DarstellungsName_Clicked;
            this.userControlTypeControlDarstellungsName.Autofill += DarstellungsName_Autofill;
            // 
            // panelControlType
            // 
            this.panelControlType.BorderColor = System.Drawing.Color.Empty;
            this.panelControlType.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            this.panelControlType.Controls.Add(this.buttonLinkMode);
            this.panelControlType.Controls.Add(this.controlLabelAnsichtsTyp);
            this.panelControlType.Controls.Add(this.userControlComboBoxAnsichtsTyp);
            this.panelControlType.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelControlType.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlType.Location = new System.Drawing.Point(0, 81);
            this.panelControlType.Name = "panelControlType";
            this.panelControlType.Size = new System.Drawing.Size(420, 27);
            this.panelControlType.TabIndex = 11;
            this.panelControlType.UseWhiteBackground = false;
            // 
            // buttonLinkMode
            // 
            this.buttonLinkMode.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonLinkMode.Location = new System.Drawing.Point(330, 0);
            this.buttonLinkMode.Name = "buttonLinkMode";
            this.buttonLinkMode.Size = new System.Drawing.Size(25, 23);
            this.buttonLinkMode.TabIndex = 15;
            this.buttonLinkMode.UseVisualStyleBackColor = false;
            this.buttonLinkMode.Click += new System.EventHandler(this.buttonLinkMode_Click);
            // 
            // controlLabelAnsichtsTyp
            // 
            this.controlLabelAnsichtsTyp.AllowDrop = true;
            this.controlLabelAnsichtsTyp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.controlLabelAnsichtsTyp.Location = new System.Drawing.Point(14, 4);
            this.controlLabelAnsichtsTyp.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.controlLabelAnsichtsTyp.Name = "controlLabelAnsichtsTyp";
            this.controlLabelAnsichtsTyp.Size = new System.Drawing.Size(117, 18);
            this.controlLabelAnsichtsTyp.Style = utilUIDotNet.Controls.ControlLabelStyle.Default;
            this.controlLabelAnsichtsTyp.TabIndex = 6;
            this.controlLabelAnsichtsTyp.Text = "CAD#10070#Ansichtstyp:";
            this.controlLabelAnsichtsTyp.TooltipText = "";
            this.controlLabelAnsichtsTyp.WordWrap = true;
            // 
            // userControlComboBoxAnsichtsTyp
            // 
            this.userControlComboBoxAnsichtsTyp.AllowDrop = true;
            this.userControlComboBoxAnsichtsTyp.DropDownHeight = 106;
            this.userControlComboBoxAnsichtsTyp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.userControlComboBoxAnsichtsTyp.Location = new System.Drawing.Point(134, 2);
            this.userControlComboBoxAnsichtsTyp.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.userControlComboBoxAnsichtsTyp.Name = "userControlComboBoxAnsichtsTyp";
            this.userControlComboBoxAnsichtsTyp.ReadOnly = false;
            this.userControlComboBoxAnsichtsTyp.SelectedIndex = -1;
            this.userControlComboBoxAnsichtsTyp.Size = new System.Drawing.Size(191, 20);
            this.userControlComboBoxAnsichtsTyp.TabIndex = 4;
            this.userControlComboBoxAnsichtsTyp.UseWhiteBackground = true;
            this.userControlComboBoxAnsichtsTyp.SelectedIndexChanged += userControlComboBoxAnsichtsTyp_SelectedIndexChanged;
            // 
            // panelBorder
            // 
            this.panelBorder.BorderColor = System.Drawing.Color.Empty;
            this.panelBorder.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            this.panelBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBorder.Location = new System.Drawing.Point(0, 110);
            this.panelBorder.Name = "panelBorder";
            this.panelBorder.Size = new System.Drawing.Size(420, 5);
            this.panelBorder.TabIndex = 12;
            this.panelBorder.UseWhiteBackground = false;
            // 
            // FormMgrObjectDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 517);
            this.ControlBox = true;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelBorder);
            this.Controls.Add(this.panelControlType);
            this.Controls.Add(this.panelControlDepth);
            this.Controls.Add(this.panelControlDepthLoad);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Margin = new System.Windows.Forms.Padding(13, 23, 13, 23);
            this.Name = "FormMgrObjectDetail";
            this.Shown += new System.EventHandler(this.FormMgrObjectDetail_Shown);
            this.VisibleChanged += new System.EventHandler(this.FormMgrObjectDetail_VisibleChanged);
            this.Controls.SetChildIndex(this.panelControlDepthLoad, 0);
            this.Controls.SetChildIndex(this.panelControlDepth, 0);
            this.Controls.SetChildIndex(this.panelControlType, 0);
            this.Controls.SetChildIndex(this.panelBorder, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.panelControlDepth.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelControlDepthLoad.ResumeLayout(false);
            this.panelControlType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		
        #endregion

        // Elements
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// DetailDialog Darstellungstiefe, welche für neue Darstellungstiefe benötigt wird
        /// </summary>    
        private utilUIDotNet.Controls.ControlPanel panelControlDepth;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControlElementTreeMgrProperty userControlElementTreeMgrProperty1;

        /// <summary>
        /// DetailDialog zum Speichern / Löschen von GlobaleParameter
        /// </summary>     
        private utilUIDotNet.Controls.ControlPanel panelControlDepthLoad;
        private utilUIDotNet.Controls.ControlLabel controlLabelDarstellungsName;
        private UserControlTypeControl userControlTypeControlDarstellungsName;

        private utilUIDotNet.Controls.ControlPanel panelControlType;
        private utilUIDotNet.Controls.ControlLabel controlLabelDarstellungsTiefe;
        private UserControlTypeControl userControlTypeControlDarstellungsTiefe;
        private utilUIDotNet.Controls.ControlLabel controlLabelAnsichtsTyp;
        private UserControlComboBox userControlComboBoxAnsichtsTyp;

        private utilUIDotNet.Controls.ControlPanel panelBorder;
        private utilUIDotNet.Controls.Basic.ControlCheckBox buttonDepthIsGlobal;
        private utilUIDotNet.Controls.ControlButton buttonDepthSave;
        private utilUIDotNet.Controls.ControlButton buttonDepthDelete;
        private utilUIDotNet.Controls.Basic.ControlCheckBox buttonLinkMode;
    }
}
