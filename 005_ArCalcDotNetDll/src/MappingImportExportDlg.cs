/*
 * Lets the user pick which mapping presets take part in an import or export, and choose a mapping
 * scope (project, all or none) through radio buttons that the caller reads back. The constructor
 * fills a checkable list from the preset list and may pre-check the current preset. On OK, the
 * same PresetList object and the parallel PresetAttrDictList are cut down in place to the checked
 * entries, so the caller reads the result from them. A Mode flag stops the "all" checkbox and the
 * item checks from retriggering each other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using ArCalcCad;
using utilUIDotNet.Forms;
using utilUIDotNet.UserControls;
using utilUIDotNet.Controls;
using CutilDotNet.Translation;
using utilUIDotNet.Controls.Basic;
using CutilDotNet.Helper;

namespace ArCalcDotNetDll
{
  /// <summary>
  /// Im-/Export-Dialog für Zuordnungsregeln
  /// </summary>
  public class MappingImportExportDlg : FormDialog
  {
    private System.ComponentModel.IContainer components;
    private ControlButton buttonOk;
    private ControlButton buttonCancel;
    private ControlGroupBox gbPreset;
    private ControlGroupBox gpMapping;
    private ControlCheckBox cbxPresetAll;
    private ControlListBox lbPreset;
    private UserControlRadioButton rbAll;
    private UserControlRadioButton rbProject;
    private UserControlRadioButton rbNone;
    /// <summary>
    /// NoUpdate marks that checks are being changed by code, so the check handlers must not react.
    /// </summary>
    internal enum GuiMode
    {
      Default,
      NoUpdate
    }
    private GuiMode Mode { get; set; }
    private bool IsImport { get; set; }
    public List<CadMatProdMappingPresetMod> PresetList { get; }
    public List<Dictionary<string, string>> PresetAttrDictList { get; set; }
    public bool PresetGroupEnabled { get => gbPreset.Enabled; private set => gbPreset.Enabled = value; }
    public bool MappingGroupEnabled { get => gpMapping.Enabled; set => gpMapping.Enabled = value; }
    public bool AnyGroupEnabled { get => PresetGroupEnabled || MappingGroupEnabled; }
    public bool ProjectEnabled { get => rbProject.Enabled; set => rbProject.Enabled = value; }
    public bool ProjectChecked { get => rbProject.Checked; set => rbProject.Checked = value; }
    public bool AllEnabled { get => rbAll.Enabled; set => rbAll.Enabled = value; }
    public bool AllChecked { get => rbAll.Checked; set => rbAll.Checked = value; }
    public bool NoneChecked { get => rbNone.Checked; set => rbNone.Checked = value; }


    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="isImport">Im-/Export</param>
    /// <param name="presetList">Bereich der Zuordnungsregeln</param>
    public MappingImportExportDlg(bool isImport, List<CadMatProdMappingPresetMod> presetList, string currentPresetId = null)
    {
      InitializeComponent();
      IsImport = isImport;
      if (IsImport)
      {
        Text = TrtMsg.TranslateText("AR#2546#Import");
        this.SetIconFromResource("open_24_");
        rbProject.Enabled = false;
      }
      else
        this.SetIconFromResource("save_24_");
      PresetList = presetList;
      // A null or empty preset list disables the preset group and leaves the list box empty.
      PresetGroupEnabled = (PresetList?.Count ?? 0) > 0;
      if (PresetGroupEnabled)
      {
        lbPreset.BeginUpdate();
        Mode = GuiMode.NoUpdate;
        int index = -1;
        foreach (var preset in PresetList)
        {
          // If several presets share the id, the last one is pre-checked and scrolled to the top.
          if (!string.IsNullOrEmpty(currentPresetId) && preset.PresetId == currentPresetId)
            index = lbPreset.Items.Count;
          lbPreset.Items.Add(new System.Windows.Forms.ListViewItem(preset.Name));
        }
        if (index >= 0)
        {
          lbPreset.Items[index].Checked = true;
          lbPreset.TopItem = lbPreset.Items[index];
        }
        UpdatePresetAll();
        Mode = GuiMode.Default;
        lbPreset.EndUpdate();
      }
    }

    private void MappingImportExportDlg_HelpButtonClicked(object sender, CancelEventArgs e)
    {
      MappingImportExportDlg_HandleHelp();
      // Cancelling keeps WinForms from entering its own help mode after the manual was opened.
      e.Cancel = true;
    }

    private void MappingImportExportDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      MappingImportExportDlg_HandleHelp();
      hlpevent.Handled = true;
    }

    private void MappingImportExportDlg_HandleHelp()
    {
      // The help topic follows the window title, which the constructor switches to the import
      // title for imports.
      if (Text.Equals(TrtMsg.TranslateText("AR#2545#Export")))
        ManualHelper.CallManualHelp("MAPPINGS_EXPORT");
      else
        ManualHelper.CallManualHelp("MAPPINGS_IMPORT");
    }

    private void UpdatePresetAll()
    {
      // True only when every preset is checked; setting it fires CheckStateChanged, which returns
      // early because callers hold Mode at NoUpdate.
      cbxPresetAll.Checked =
        (PresetList.Count > 0) && (lbPreset.CheckedItems.Count == PresetList.Count);
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
      if ((PresetList?.Count ?? 0) > 0)
      {
        // The attribute list is dropped if it is not parallel to the preset list, since both are
        // trimmed with the same ranges.
        if ((PresetAttrDictList != null) && (PresetAttrDictList.Count != PresetList.Count))
          PresetAttrDictList = null;
        int removedCount = 0;
        int start = 0;
        // Removes each run of unchecked items before a checked one, relying on the indices
        // arriving in ascending order; start becomes the checked item's shifted position plus one.
        // Example with 5 presets and items 1 and 3 checked: index 1 removes item 0, and index 3
        // removes original item 2, leaving originals 1 and 3.
        foreach (int index in lbPreset.CheckedIndices)
        {
          int len = index - removedCount - start;
          if (len > 0)
          {
            PresetList.RemoveRange(start, len);
            PresetAttrDictList?.RemoveRange(start, len);
            removedCount += len;
          }
          start = index - removedCount + 1;
        }
        // Removes the unchecked tail; with nothing checked, start stays 0 and the whole list is
        // emptied.
        if (start < PresetList.Count)
        {
          PresetList.RemoveRange(start, PresetList.Count - start);
          PresetAttrDictList?.RemoveRange(start, PresetAttrDictList.Count - start);
        }
      }
    }

    private void lbPreset_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
    {
      // Ignored while code is setting checks, so filling the list or toggling all items does not
      // recompute the checkbox once per item.
      if (Mode == GuiMode.Default)
      {
        Mode = GuiMode.NoUpdate;
        UpdatePresetAll();
        Mode = GuiMode.Default;
      }
    }
    private void cbxPresetAll_CheckStateChanged(object sender, EventArgs e)
    {
      if (Mode == GuiMode.NoUpdate)
        return;
      lbPreset.BeginUpdate();
      Mode = GuiMode.NoUpdate;
      // Each item check fires ItemChecked, which is ignored here because Mode is NoUpdate.
      for (int i = 0; i < lbPreset.Items.Count; i++)
        lbPreset.Items[i].Checked = cbxPresetAll.Checked;
      Mode = GuiMode.Default;
      lbPreset.EndUpdate();
    }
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

    #region Vom Windows Form-Designer generierter Code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.buttonOk = new utilUIDotNet.Controls.ControlButton();
      this.buttonCancel = new utilUIDotNet.Controls.ControlButton();
      this.gbPreset = new utilUIDotNet.Controls.ControlGroupBox();
      this.cbxPresetAll = new utilUIDotNet.Controls.Basic.ControlCheckBox(this.components);
      this.lbPreset = new utilUIDotNet.Controls.Basic.ControlListBox(this.components);
      this.gpMapping = new utilUIDotNet.Controls.ControlGroupBox();
      this.rbNone = new utilUIDotNet.UserControls.UserControlRadioButton();
      this.rbProject = new utilUIDotNet.UserControls.UserControlRadioButton();
      this.rbAll = new utilUIDotNet.UserControls.UserControlRadioButton();
      this.gbPreset.SuspendLayout();
      this.gpMapping.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOk
      // 
      this.buttonOk.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Small;
      this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonOk.Image = null;
      this.buttonOk.Label = "CAD#255#OK";
      this.buttonOk.Location = new System.Drawing.Point(165, 339);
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
      this.buttonCancel.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Small;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonCancel.Image = null;
      this.buttonCancel.Label = "CAD#333#Abbrechen";
      this.buttonCancel.Location = new System.Drawing.Point(258, 339);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(87, 27);
      this.buttonCancel.TabIndex = 15;
      this.buttonCancel.Text = "CAD#333#Abbrechen";
      this.buttonCancel.TooltipText = "";
      this.buttonCancel.UseVisualStyleBackColor = false;
      // 
      // gbPreset
      // 
      this.gbPreset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
      this.lbPreset.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lbPreset.HideSelection = false;
      this.lbPreset.LabelWrap = false;
      this.lbPreset.Location = new System.Drawing.Point(7, 48);
      this.lbPreset.Name = "lbPreset";
      this.lbPreset.OwnerDraw = true;
      this.lbPreset.ScrollBarStyle = System.Windows.Forms.ScrollBars.Both;
      this.lbPreset.ShowItemToolTips = true;
      this.lbPreset.Size = new System.Drawing.Size(320, 138);
      this.lbPreset.TabIndex = 0;
      this.lbPreset.UseCompatibleStateImageBehavior = false;
      this.lbPreset.View = System.Windows.Forms.View.Details;
      this.lbPreset.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lbPreset_ItemChecked);
      // 
      // gpMapping
      // 
      this.gpMapping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gpMapping.Controls.Add(this.rbNone);
      this.gpMapping.Controls.Add(this.rbProject);
      this.gpMapping.Controls.Add(this.rbAll);
      this.gpMapping.Location = new System.Drawing.Point(12, 210);
      this.gpMapping.Name = "gpMapping";
      this.gpMapping.Size = new System.Drawing.Size(333, 123);
      this.gpMapping.TabIndex = 21;
      this.gpMapping.TabStop = false;
      this.gpMapping.Text = "BIM#244#Zuordnungsregeln";
      // 
      // rbNone
      // 
      this.rbNone.AllowDrop = true;
      this.rbNone.Checked = false;
      this.rbNone.Label = "AR#335#keine";
      this.rbNone.Location = new System.Drawing.Point(8, 89);
      this.rbNone.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
      this.rbNone.Name = "rbNone";
      this.rbNone.Size = new System.Drawing.Size(175, 27);
      this.rbNone.TabIndex = 2;
      this.rbNone.Value = ((short)(0));
      // 
      // rbProject
      // 
      this.rbProject.AllowDrop = true;
      this.rbProject.Checked = false;
      this.rbProject.Label = "AR#5870#projektbezogene";
      this.rbProject.Location = new System.Drawing.Point(8, 23);
      this.rbProject.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
      this.rbProject.Name = "rbProject";
      this.rbProject.Size = new System.Drawing.Size(175, 27);
      this.rbProject.TabIndex = 1;
      this.rbProject.Value = ((short)(0));
      // 
      // rbAll
      // 
      this.rbAll.AllowDrop = true;
      this.rbAll.Checked = false;
      this.rbAll.Label = "AR#578#alle";
      this.rbAll.Location = new System.Drawing.Point(8, 56);
      this.rbAll.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
      this.rbAll.Name = "rbAll";
      this.rbAll.Size = new System.Drawing.Size(175, 27);
      this.rbAll.TabIndex = 0;
      this.rbAll.Value = ((short)(0));
      // 
      // MappingImportExportDlg
      // 
      this.AcceptButton = this.buttonOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(357, 379);
      this.Controls.Add(this.gpMapping);
      this.Controls.Add(this.gbPreset);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MappingImportExportDlg";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "AR#2545#Export";
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.MappingImportExportDlg_HelpButtonClicked);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MappingImportExportDlg_HelpRequested);
      this.gbPreset.ResumeLayout(false);
      this.gbPreset.PerformLayout();
      this.gpMapping.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
