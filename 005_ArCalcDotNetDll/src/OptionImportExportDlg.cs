/*
 * Shows the presets in a checkable list and, when OK is clicked, trims PresetList in place to the
 * checked entries, cutting PresetAttrDictList the same way when the two lists are the same length.
 * A "select all" box and the item checks keep each other in step. The shared Mode flag stops
 * either one's event handler from starting the other while the code itself is changing checks. The
 * properties let a caller enable or read the option radio buttons and the project check boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using global::ArCalcCad;
using CutilDotNet.Helper;
using CutilDotNet.Translation;
using global::DbInterfaceDotNet;
using global::utilUIDotNet.Controls;
using global::utilUIDotNet;

namespace ArCalcDotNetDll
{
    public partial class OptionImportExportDlg : utilUIDotNet.Forms.FormDialog
    {
        internal enum GuiMode
        {
            Default,
            NoUpdate
        }

        private GuiMode Mode { get; set; }
        private bool IsImport { get; set; }

        public List<CadOptionPresetMod> PresetList { get; }
        public List<Dictionary<string, string>> PresetAttrDictList { get; set; }

        public bool PresetGroupEnabled
        {
            get => gbPreset.Enabled;
            private set => gbPreset.Enabled = value;
        }

        public bool OptionGroupEnabled
        {
            get => gpOption.Enabled;
            set => gpOption.Enabled = value;
        }

        public bool ProjectGroupEnabled
        {
            get => gbProject.Enabled;
            set => gbProject.Enabled = value;
        }

        public bool AnyGroupEnabled => PresetGroupEnabled || OptionGroupEnabled || ProjectGroupEnabled;

        public bool OptionStoreyEnabled
        {
            get => crbOptionStorey.Enabled;
            set => crbOptionStorey.Enabled = value;
        }

        public bool OptionStoreyChecked
        {
            get => crbOptionStorey.Checked;
            set => crbOptionStorey.Checked = value;
        }

        public bool OptionAllEnabled
        {
            get => crbOptionAll.Enabled;
            set => crbOptionAll.Enabled = value;
        }

        public bool OptionAllChecked
        {
            get => crbOptionAll.Checked;
            set => crbOptionAll.Checked = value;
        }

        public bool OptionNoneChecked
        {
            get => crbOptionNone.Checked;
            set => crbOptionNone.Checked = value;
        }

        public bool ProjectOptionsEnabled
        {
            get => cbxProjectOption.Enabled;
            set => cbxProjectOption.Enabled = value;
        }

        /// <summary>
        /// Reads false when the project group is disabled, even if the box itself is checked.
        /// </summary>
        public bool ProjectOptionsChecked => gbProject.Enabled && cbxProjectOption.Checked;

        public bool ProjectOverridesEnabled
        {
            get => cbxProjectOverrides.Enabled;
            set => cbxProjectOverrides.Enabled = value;
        }

        public bool ProjectOverridesChecked => gbProject.Enabled && cbxProjectOverrides.Checked;

        public OptionImportExportDlg(bool isImport, List<CadOptionPresetMod> presetList, int currentPresetId)
        {
            InitializeComponent();

            this.IsImport = isImport;
            this.PresetList = presetList;
             
            if (IsImport)
            {
                this.Text = TrtMsg.TranslateText("AR#2546#Import");
                SetIconFromResource("open_24_");
            }
            else
            {
                SetIconFromResource("save_24_");
            }

            // A null or empty preset list leaves the preset group disabled and the list empty.
            bool valid = PresetList != null && PresetList.Count > 0;
            PresetGroupEnabled = valid;
            if (valid)
            {
                lbPreset.BeginUpdate();
                // NoUpdate makes lbPreset_ItemChecked skip its work while items are added. It also
                // makes the "all" handler return early when UpdatePresetAll sets that box, so
                // setting it here never checks every item.
                Mode = GuiMode.NoUpdate;

                int indexCurrent = -1;
                foreach (CadOptionPresetMod option in PresetList)
                {
                    // Only an id above zero can select a current preset; that entry is checked and
                    // scrolled to the top.
                    if (currentPresetId > 0 && option.Id == currentPresetId)
                        indexCurrent = lbPreset.Items.Count;
                    lbPreset.Items.Add(new ListViewItem(option.Name));
                }

                if (indexCurrent >= 0)
                {
                    lbPreset.Items[indexCurrent].Checked = true;
                    lbPreset.TopItem = lbPreset.Items[indexCurrent];
                }

                UpdatePresetAll();
                Mode = GuiMode.Default;
                lbPreset.EndUpdate();
            }
        }

        private void OptionImportExportDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            OptionImportExportDlg_HandleHelp();
            e.Cancel = true;
        }

        private void OptionImportExportDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OptionImportExportDlg_HandleHelp();
            hlpevent.Handled = true;
        }

        /// <summary>
        /// Picks the export help topic when the window title equals the translated export title;
        /// any other title, such as the import title set in the constructor, gets the import topic.
        /// </summary>
        private void OptionImportExportDlg_HandleHelp()
        {
            if (this.Text.Equals(TrtMsg.TranslateText("AR#2545#Export")))
                ManualHelper.CallManualHelp("RULES_OPTIONS_EXPORT");
            else
                ManualHelper.CallManualHelp("RULES_OPTIONS_IMPORT");
        }

        private void UpdatePresetAll()
        {
            // The Count > 0 test stops an empty list from showing as all checked.
            cbxPresetAll.Checked = PresetList.Count > 0 && lbPreset.CheckedItems.Count == PresetList.Count;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (PresetList?.Count > 0)
            {
                // A mismatched attribute list is dropped rather than trimmed, so the two lists
                // never drift out of step.
                if (PresetAttrDictList != null && PresetAttrDictList.Count != PresetList.Count)
                    PresetAttrDictList = null;
                
                // assume checked items are sorted increasing
                int nRemoved = 0;
                // Despite its name, this is the position in the shrinking list just after the last
                // kept item. Checked items 1 and 3 of five: remove item 0 (position 1), then item
                // 2 (position 2), and after the loop the trailing item 4 is cut.
                int prevUnchecked = 0;
                foreach (int index in lbPreset.CheckedIndices)
                {
                    int nCnt = index - nRemoved - prevUnchecked;
                    if (nCnt > 0)
                    {
                        PresetList.RemoveRange(prevUnchecked, nCnt);
                        PresetAttrDictList?.RemoveRange(prevUnchecked, nCnt);

                        nRemoved += nCnt;
                    }
                    prevUnchecked = index - nRemoved + 1;
                }
                // Removes everything after the last checked item; with nothing checked this clears
                // the whole list.
                if (prevUnchecked < PresetList.Count)
                {
                    PresetList.RemoveRange(prevUnchecked, PresetList.Count - prevUnchecked);
                    PresetAttrDictList?.RemoveRange(prevUnchecked, PresetAttrDictList.Count - prevUnchecked);
                }
            }
        }

        private void lbPreset_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (Mode == GuiMode.Default)
            {
                // Holding NoUpdate stops the "all" box handler from reacting when UpdatePresetAll
                // changes that box, so unchecking one item only clears "all" and leaves the other
                // items as they are.
                Mode = GuiMode.NoUpdate;
                UpdatePresetAll();
                Mode = GuiMode.Default;
            }
        }

        private void cbxPresetAll_CheckStateChanged(object sender, EventArgs e)
        {
            // Ignores changes made by the code itself; only a user click on the box sets every
            // item.
            if (Mode == GuiMode.NoUpdate)
                return;
            
            lbPreset.BeginUpdate();
            // NoUpdate stops each item check below from calling UpdatePresetAll again.
            Mode = GuiMode.NoUpdate;
            
            for (int i = 0; i < lbPreset.Items.Count; i++)
                lbPreset.Items[i].Checked = cbxPresetAll.Checked;

            Mode = GuiMode.Default;
            lbPreset.EndUpdate();
        }
    }
}
