using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ArCalcCad;
using CutilDotNet.Helper;
using CutilDotNet.Translation;
using DbInterfaceDotNet;
using utilUIDotNet.Controls;

namespace ArCalcDotNetDll
{
    public partial class OptionImportExportDlg
    {
        private IContainer components;
        private ControlButton buttonOk;
        private ControlButton buttonCancel;
        private utilUIDotNet.Controls.ControlGroupBox gbPreset;
        private utilUIDotNet.Controls.Basic.ControlCheckBox cbxPresetAll;
        private utilUIDotNet.Controls.Basic.ControlListBox lbPreset;
        private utilUIDotNet.Controls.ControlGroupBox gpOption;
        private utilUIDotNet.UserControls.UserControlRadioButton crbOptionNone;
        private utilUIDotNet.UserControls.UserControlRadioButton crbOptionAll;
        private utilUIDotNet.UserControls.UserControlRadioButton crbOptionStorey;
        private utilUIDotNet.Controls.ControlGroupBox gbProject;
        private utilUIDotNet.Controls.Basic.ControlCheckBox cbxProjectOption;
        private utilUIDotNet.Controls.Basic.ControlCheckBox cbxProjectOverrides;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonOk = new utilUIDotNet.Controls.ControlButton();
            this.buttonCancel = new utilUIDotNet.Controls.ControlButton();
            this.gbPreset = new utilUIDotNet.Controls.ControlGroupBox();
            this.cbxPresetAll = new utilUIDotNet.Controls.Basic.ControlCheckBox(this.components);
            this.lbPreset = new utilUIDotNet.Controls.Basic.ControlListBox(this.components);
            this.gpOption = new utilUIDotNet.Controls.ControlGroupBox();
            this.crbOptionNone = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.crbOptionAll = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.crbOptionStorey = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.gbProject = new utilUIDotNet.Controls.ControlGroupBox();
            this.cbxProjectOption = new utilUIDotNet.Controls.Basic.ControlCheckBox(this.components);
            this.cbxProjectOverrides = new utilUIDotNet.Controls.Basic.ControlCheckBox(this.components);
            this.gbPreset.SuspendLayout();
            this.gpOption.SuspendLayout();
            this.gbProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.FlatStyle = FlatStyle.Flat;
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
            this.buttonCancel.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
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
            // gbPreset
            // 
            this.gbPreset.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                                                     | AnchorStyles.Right)));
            this.gbPreset.Controls.Add(this.cbxPresetAll);
            this.gbPreset.Controls.Add(this.lbPreset);
            this.gbPreset.Location = new System.Drawing.Point(12, 12);
            this.gbPreset.Name = "gbPreset";
            this.gbPreset.Size = new System.Drawing.Size(333, 192);
            this.gbPreset.TabIndex = 20;
            this.gbPreset.TabStop = false;
            this.gbPreset.Text = "CAD#12510#Datensätze";
            // 
            // cbxPresetAll
            // 
            this.cbxPresetAll.AutoSize = true;
            this.cbxPresetAll.Location = new System.Drawing.Point(7, 22);
            this.cbxPresetAll.Name = "cbxPresetAll";
            this.cbxPresetAll.Size = new System.Drawing.Size(91, 19);
            this.cbxPresetAll.TabIndex = 1;
            this.cbxPresetAll.Text = "AR#578#alle";
            this.cbxPresetAll.UseVisualStyleBackColor = false;
            this.cbxPresetAll.CheckStateChanged += new System.EventHandler(this.cbxPresetAll_CheckStateChanged);
            // 
            // lbPreset
            // 
            this.lbPreset.CausesValidation = false;
            this.lbPreset.CheckBoxes = true;
            this.lbPreset.FullRowSelect = true;
            this.lbPreset.HeaderStyle = ColumnHeaderStyle.None;
            this.lbPreset.HideSelection = false;
            this.lbPreset.LabelWrap = false;
            this.lbPreset.Location = new System.Drawing.Point(7, 48);
            this.lbPreset.Name = "lbPreset";
            this.lbPreset.OwnerDraw = true;
            this.lbPreset.ScrollBarStyle = ScrollBars.Both;
            this.lbPreset.ShowItemToolTips = true;
            this.lbPreset.Size = new System.Drawing.Size(320, 138);
            this.lbPreset.TabIndex = 0;
            this.lbPreset.UseCompatibleStateImageBehavior = false;
            this.lbPreset.View = View.Details;
            this.lbPreset.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lbPreset_ItemChecked);
            // 
            // gpOption
            // 
            this.gpOption.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                                                    | AnchorStyles.Right)));
            this.gpOption.Controls.Add(this.crbOptionNone);
            this.gpOption.Controls.Add(this.crbOptionAll);
            this.gpOption.Controls.Add(this.crbOptionStorey);
            this.gpOption.Location = new System.Drawing.Point(12, 210);
            this.gpOption.Name = "gpOption";
            this.gpOption.Size = new System.Drawing.Size(333, 123);
            this.gpOption.TabIndex = 21;
            this.gpOption.TabStop = false;
            this.gpOption.Text = "CAD#2164#Optionen";
            // 
            // crbOptionNone
            // 
            this.crbOptionNone.AllowDrop = true;
            this.crbOptionNone.Checked = false;
            this.crbOptionNone.Label = "AR#335#keine";
            this.crbOptionNone.Location = new System.Drawing.Point(8, 88);
            this.crbOptionNone.Margin = new Padding(5, 3, 5, 3);
            this.crbOptionNone.Name = "crbOptionNone";
            this.crbOptionNone.Size = new System.Drawing.Size(100, 27);
            this.crbOptionNone.TabIndex = 2;
            this.crbOptionNone.Value = 2;
            // 
            // crbOptionAll
            // 
            this.crbOptionAll.AllowDrop = true;
            this.crbOptionAll.Checked = false;
            this.crbOptionAll.Label = "AR#578#alle";
            this.crbOptionAll.Location = new System.Drawing.Point(8, 55);
            this.crbOptionAll.Margin = new Padding(5, 3, 5, 3);
            this.crbOptionAll.Name = "crbOptionAll";
            this.crbOptionAll.Size = new System.Drawing.Size(200, 27);
            this.crbOptionAll.TabIndex = 1;
            this.crbOptionAll.Value = 1;
            // 
            // crbOptionStorey
            // 
            this.crbOptionStorey.AllowDrop = true;
            this.crbOptionStorey.Checked = true;
            this.crbOptionStorey.Label = "AR#5738#Geschossoptionen";
            this.crbOptionStorey.Location = new System.Drawing.Point(8, 22);
            this.crbOptionStorey.Margin = new Padding(5, 3, 5, 3);
            this.crbOptionStorey.Name = "crbOptionStorey";
            this.crbOptionStorey.Size = new System.Drawing.Size(200, 27);
            this.crbOptionStorey.TabIndex = 0;
            this.crbOptionStorey.Value = 0;
            // 
            // gbProject
            // 
            this.gbProject.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                                                      | AnchorStyles.Right)));
            this.gbProject.Controls.Add(this.cbxProjectOverrides);
            this.gbProject.Controls.Add(this.cbxProjectOption);
            this.gbProject.Location = new System.Drawing.Point(12, 339);
            this.gbProject.Name = "gbProject";
            this.gbProject.Size = new System.Drawing.Size(333, 75);
            this.gbProject.TabIndex = 22;
            this.gbProject.TabStop = false;
            this.gbProject.Text = "AR#5735#für aktuelles Projekt gültig";
            // 
            // cbxProjectOption
            //
            this.cbxProjectOption.AutoSize = true;
            this.cbxProjectOption.Location = new System.Drawing.Point(6, 22);
            this.cbxProjectOption.Name = "cbxProjectOption";
            this.cbxProjectOption.Size = new System.Drawing.Size(164, 19);
            this.cbxProjectOption.TabIndex = 22;
            this.cbxProjectOption.Text = "AR#5737#Projektoptionen";
            this.cbxProjectOption.UseVisualStyleBackColor = false;
            //
            // cbxProjectOverrides
            //
            this.cbxProjectOverrides.AutoSize = true;
            this.cbxProjectOverrides.Location = new System.Drawing.Point(6, 47);
            this.cbxProjectOverrides.Name = "cbxProjectOverrides";
            this.cbxProjectOverrides.Size = new System.Drawing.Size(160, 19);
            this.cbxProjectOverrides.TabIndex = 23;
            this.cbxProjectOverrides.Text = "AR#5812#Projektausnahmen";
            this.cbxProjectOverrides.UseVisualStyleBackColor = false;
            // 
            // OptionImportExportDlg
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(357, 459);
            this.Controls.Add(this.gbProject);
            this.Controls.Add(this.gpOption);
            this.Controls.Add(this.gbPreset);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.HelpButtonClicked += OptionImportExportDlg_HelpButtonClicked;
            this.HelpRequested += OptionImportExportDlg_HelpRequested;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionImportExportDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AR#2545#Export";
            this.gbPreset.ResumeLayout(false);
            this.gbPreset.PerformLayout();
            this.gpOption.ResumeLayout(false);
            this.gbProject.ResumeLayout(false);
            this.gbProject.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
