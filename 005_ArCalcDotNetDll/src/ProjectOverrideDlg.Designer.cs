namespace ArCalcDotNetDll
{
  partial class ProjectOverrideDlg
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      this.buttonOk = new utilUIDotNet.Controls.ControlButton();
      this.buttonCancel = new utilUIDotNet.Controls.ControlButton();
      this.gbAreaCoverageRatio = new utilUIDotNet.Controls.ControlGroupBox();
      this.cbxAreaCoverageRatioAll = new utilUIDotNet.Controls.Basic.ControlCheckBox(this.components);
      this.lbAreaCoverageRatio = new utilUIDotNet.Controls.Basic.ControlListBox(this.components);
      this.buttonExport = new utilUIDotNet.Controls.ControlButton();
      this.buttonImport = new utilUIDotNet.Controls.ControlButton();
      this.cbxFullStorey = new utilUIDotNet.Controls.ControlGroupBox();
      this.gridFullStorey = new utilUIDotNet.Controls.ControlDataGridView(this.components);
      this.colStorey = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
      this.colFullStorey = new utilUIDotNet.Controls.ControlDataGridViewComboBoxColumn();
      this.labelBuilding = new utilUIDotNet.Controls.ControlLabel();
      this.cbBuilding = new utilUIDotNet.Controls.ControlComboBoxBase();
      this.gbAreaCoverageRatio.SuspendLayout();
      this.cbxFullStorey.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridFullStorey)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonOk
      // 
      this.buttonOk.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Normal;
      this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonOk.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.buttonOk.Image = null;
      this.buttonOk.Label = "CAD#255#OK";
      this.buttonOk.Location = new System.Drawing.Point(165, 420);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(87, 27);
      this.buttonOk.TabIndex = 16;
      this.buttonOk.Text = "CAD#255#OK";
      this.buttonOk.TooltipText = "";
      this.buttonOk.UseVisualStyleBackColor = false;
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Normal;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.buttonCancel.Image = null;
      this.buttonCancel.Label = "CAD#333#Abbrechen";
      this.buttonCancel.Location = new System.Drawing.Point(258, 420);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(87, 27);
      this.buttonCancel.TabIndex = 15;
      this.buttonCancel.Text = "CAD#333#Abbrechen";
      this.buttonCancel.TooltipText = "";
      this.buttonCancel.UseVisualStyleBackColor = false;
      // 
      // gbAreaCoverageRatio
      // 
      this.gbAreaCoverageRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbAreaCoverageRatio.Controls.Add(this.cbxAreaCoverageRatioAll);
      this.gbAreaCoverageRatio.Controls.Add(this.lbAreaCoverageRatio);
      this.gbAreaCoverageRatio.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.gbAreaCoverageRatio.Location = new System.Drawing.Point(12, 12);
      this.gbAreaCoverageRatio.Name = "gbAreaCoverageRatio";
      this.gbAreaCoverageRatio.Size = new System.Drawing.Size(333, 192);
      this.gbAreaCoverageRatio.TabIndex = 21;
      this.gbAreaCoverageRatio.TabStop = false;
      this.gbAreaCoverageRatio.Text = "AR#5815#Für GFZ und GRZ berücksichtigen";
      // 
      // cbxAreaCoverageRatioAll
      // 
      this.cbxAreaCoverageRatioAll.AutoSize = true;
      this.cbxAreaCoverageRatioAll.Location = new System.Drawing.Point(7, 22);
      this.cbxAreaCoverageRatioAll.Name = "cbxAreaCoverageRatioAll";
      this.cbxAreaCoverageRatioAll.Size = new System.Drawing.Size(91, 19);
      this.cbxAreaCoverageRatioAll.TabIndex = 1;
      this.cbxAreaCoverageRatioAll.Text = "AR#578#alle";
      this.cbxAreaCoverageRatioAll.UseVisualStyleBackColor = false;
      this.cbxAreaCoverageRatioAll.CheckStateChanged += new System.EventHandler(this.cbxAreaCoverageRatioAllAll_CheckStateChanged);
      // 
      // lbAreaCoverageRatio
      // 
      this.lbAreaCoverageRatio.CausesValidation = false;
      this.lbAreaCoverageRatio.CheckBoxes = true;
      this.lbAreaCoverageRatio.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.lbAreaCoverageRatio.FullRowSelect = true;
      this.lbAreaCoverageRatio.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lbAreaCoverageRatio.HideSelection = false;
      this.lbAreaCoverageRatio.LabelWrap = false;
      this.lbAreaCoverageRatio.Location = new System.Drawing.Point(7, 48);
      this.lbAreaCoverageRatio.MultiSelect = false;
      this.lbAreaCoverageRatio.Name = "lbAreaCoverageRatio";
      this.lbAreaCoverageRatio.OwnerDraw = true;
      this.lbAreaCoverageRatio.ScrollBarStyle = System.Windows.Forms.ScrollBars.Both;
      this.lbAreaCoverageRatio.ShowItemToolTips = true;
      this.lbAreaCoverageRatio.Size = new System.Drawing.Size(320, 138);
      this.lbAreaCoverageRatio.TabIndex = 0;
      this.lbAreaCoverageRatio.UseCompatibleStateImageBehavior = false;
      this.lbAreaCoverageRatio.UseWhiteBackground = true;
      this.lbAreaCoverageRatio.View = System.Windows.Forms.View.Details;
      this.lbAreaCoverageRatio.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lbAreaCoverageRatio_ItemChecked);
      // 
      // buttonExport
      // 
      this.buttonExport.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Normal;
      this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonExport.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.buttonExport.Image = null;
      this.buttonExport.Label = "";
      this.buttonExport.Location = new System.Drawing.Point(50, 417);
      this.buttonExport.Name = "buttonExport";
      this.buttonExport.Size = new System.Drawing.Size(32, 32);
      this.buttonExport.TabIndex = 23;
      this.buttonExport.TooltipText = "";
      this.buttonExport.UseVisualStyleBackColor = false;
      this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
      // 
      // buttonImport
      // 
      this.buttonImport.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Normal;
      this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonImport.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.buttonImport.Image = null;
      this.buttonImport.Label = "";
      this.buttonImport.Location = new System.Drawing.Point(12, 417);
      this.buttonImport.Name = "buttonImport";
      this.buttonImport.Size = new System.Drawing.Size(32, 32);
      this.buttonImport.TabIndex = 22;
      this.buttonImport.TooltipText = "";
      this.buttonImport.UseVisualStyleBackColor = false;
      this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
      // 
      // cbxFullStorey
      // 
      this.cbxFullStorey.Controls.Add(this.gridFullStorey);
      this.cbxFullStorey.Controls.Add(this.labelBuilding);
      this.cbxFullStorey.Controls.Add(this.cbBuilding);
      this.cbxFullStorey.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.cbxFullStorey.Location = new System.Drawing.Point(12, 211);
      this.cbxFullStorey.Name = "cbxFullStorey";
      this.cbxFullStorey.Size = new System.Drawing.Size(333, 200);
      this.cbxFullStorey.TabIndex = 24;
      this.cbxFullStorey.TabStop = false;
      this.cbxFullStorey.Text = "AR#5816#Vollgeschoss-Berechnung";
      // 
      // gridFullStorey
      // 
      this.gridFullStorey.AllowUserToAddRows = false;
      this.gridFullStorey.AllowUserToDeleteRows = false;
      this.gridFullStorey.AllowUserToResizeColumns = false;
      this.gridFullStorey.AllowUserToResizeRows = false;
      this.gridFullStorey.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gridFullStorey.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.gridFullStorey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.gridFullStorey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridFullStorey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStorey,
            this.colFullStorey});
      this.gridFullStorey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.gridFullStorey.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.gridFullStorey.Location = new System.Drawing.Point(7, 55);
      this.gridFullStorey.MultiSelect = false;
      this.gridFullStorey.Name = "gridFullStorey";
      this.gridFullStorey.Size = new System.Drawing.Size(320, 139);
      this.gridFullStorey.TabIndex = 2;
      this.gridFullStorey.UseWhiteBackground = true;
      this.gridFullStorey.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFullStorey_CellEndEdit);
      // 
      // colStorey
      // 
      this.colStorey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.colStorey.HeaderText = "AR#327#Geschoss";
      this.colStorey.Name = "colStorey";
      this.colStorey.ReadOnly = true;
      this.colStorey.UseWhiteBackground = true;
      this.colStorey.Width = 128;
      // 
      // colFullStorey
      // 
      this.colFullStorey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.colFullStorey.HeaderText = "CAD#6171#Berechnung";
      this.colFullStorey.Name = "colFullStorey";
      this.colFullStorey.UseWhiteBackground = true;
      // 
      // labelBuilding
      // 
      this.labelBuilding.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.labelBuilding.Location = new System.Drawing.Point(6, 20);
      this.labelBuilding.Name = "labelBuilding";
      this.labelBuilding.Size = new System.Drawing.Size(133, 26);
      this.labelBuilding.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
      this.labelBuilding.TabIndex = 1;
      this.labelBuilding.Text = "AR#27#Baukörper";
      this.labelBuilding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.labelBuilding.TooltipText = "";
      this.labelBuilding.WordWrap = false;
      // 
      // cbBuilding
      // 
      this.cbBuilding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbBuilding.DropDownWidth = 121;
      this.cbBuilding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cbBuilding.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.cbBuilding.FormattingEnabled = true;
      this.cbBuilding.ItemHeight = 15;
      this.cbBuilding.Location = new System.Drawing.Point(142, 23);
      this.cbBuilding.Margin = new System.Windows.Forms.Padding(0);
      this.cbBuilding.Name = "cbBuilding";
      this.cbBuilding.Size = new System.Drawing.Size(185, 23);
      this.cbBuilding.TabIndex = 0;
      this.cbBuilding.UseWhiteBackground = true;
      this.cbBuilding.SelectedIndexChanged += new System.EventHandler(this.cbBuilding_SelectedIndexChanged);
      // 
      // ProjectOverrideDlg
      // 
      this.AcceptButton = this.buttonOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(357, 459);
      this.Controls.Add(this.cbxFullStorey);
      this.Controls.Add(this.buttonExport);
      this.Controls.Add(this.buttonImport);
      this.Controls.Add(this.gbAreaCoverageRatio);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ProjectOverrideDlg_HelpButtonClicked);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ProjectOverrideDlg_HelpRequested);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ProjectOverrideDlg";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "AR#5812#Projektausnahmen";
      this.gbAreaCoverageRatio.ResumeLayout(false);
      this.gbAreaCoverageRatio.PerformLayout();
      this.cbxFullStorey.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridFullStorey)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private utilUIDotNet.Controls.ControlButton buttonOk;
    private utilUIDotNet.Controls.ControlButton buttonCancel;
    private utilUIDotNet.Controls.ControlGroupBox gbAreaCoverageRatio;
    private utilUIDotNet.Controls.Basic.ControlCheckBox cbxAreaCoverageRatioAll;
    private utilUIDotNet.Controls.Basic.ControlListBox lbAreaCoverageRatio;
    private utilUIDotNet.Controls.ControlButton buttonExport;
    private utilUIDotNet.Controls.ControlButton buttonImport;
    private utilUIDotNet.Controls.ControlGroupBox cbxFullStorey;
    private utilUIDotNet.Controls.ControlComboBoxBase cbBuilding;
    private utilUIDotNet.Controls.ControlLabel labelBuilding;
    private utilUIDotNet.Controls.ControlDataGridView gridFullStorey;
    private utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn colStorey;
    private utilUIDotNet.Controls.ControlDataGridViewComboBoxColumn colFullStorey;
  }
}
