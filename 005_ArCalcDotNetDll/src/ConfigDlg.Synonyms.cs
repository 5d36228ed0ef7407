/*
 * Runs the synonym and material tab of the configuration dialog, and imports and exports
 * material-product mappings. Import reads an XML file and sorts its records by runtime type into
 * presets, preset values and plain mappings. The user then chooses in MappingImportExportDlg, the
 * chosen records are saved, and the mapping brokers and the preset combobox are reloaded. Export
 * writes presets with their values, plus all or only the project mappings of the current CAD
 * variant, into one XML file. The material tree view is driven by two CadSubstValueTree objects,
 * and each add and delete handler calls both. MouseDown records a position and a double-click flag
 * that the DoubleClick and BeforeCollapse handlers read later.
 */
using ArCalcCad;
using ArCalcCost;
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using CutilDotNet.Xml;
using DbInterfaceDotNet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;
using utilUIDotNet.Util;

namespace ArCalcDotNetDll
{
    public partial class ConfigDlg : FormBase
    {
        #region Synonym

        private void btnImportMappings_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a path is obtained.
            if (!XmlImport.GetPath(out string path))
                return;

            var import = new XmlImportMapping();
            // The brokers are only reloaded when the file loads and yields a record list.
            if (import.LoadFromFile(path) && import.Get(out var list))
            {
                var presetList = new List<CadMatProdMappingPresetMod>();
                var preValueList = new List<CadMatProdMappingPresetValueMod>();
                var mappingList = new List<CadMatProdMappingMod>();
                foreach (var dataMod in list)
                {
                    // The first matching case wins, and a record of none of the three types is
                    // dropped.
                    switch (dataMod)
                    {
                        case CadMatProdMappingPresetMod preset:
                            presetList.Add(preset);
                            break;
                        case CadMatProdMappingPresetValueMod preValue:
                            preValueList.Add(preValue);
                            break;
                        case CadMatProdMappingMod mapping:
                            mappingList.Add(mapping);
                            break;
                    }
                }

                using (MappingImportExportDlg dlg = new MappingImportExportDlg(isImport: true, presetList))
                {
                    // When the file holds no plain mappings, the dialog starts with "none" chosen
                    // and the mapping group disabled, so only presets can be imported.
                    if (mappingList.Count == 0)
                    {
                        dlg.NoneChecked = true;
                        dlg.MappingGroupEnabled = false;
                    }
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Each preset chosen in the dialog is saved together with those values
                        // from the file whose PresetId matches it, collected in a list bound to
                        // CurrentMappingScope.
                        foreach (var preset in dlg.PresetList)
                        {
                            var mp = new MatProdMappingList(CurrentMappingScope);
                            mp.AddRange(preValueList.FindAll(pv => pv.PresetId == preset.PresetId));
                            preset.Save(mp);
                        }
                        // Plain mappings are only written when the "all" option is chosen.
                        if (dlg.AllChecked)
                        {
                            mappingList.ForEach(m => m.Save());
                        }
                    }
                }
                // This reload runs after any successful file load, even when the dialog was
                // cancelled, so the combobox and preset view reflect the stored state.
                ArCalcCadConfig.ReadCadMatProdMappingBrokers(CurrentMappingScope);
                ArCalcCadConfig.ReadCadMatProdMappingPresetBrokers();
                LoadComboboxMappingPresets(null);
                UpdatePresetMappings();
            }
        }

        private void btnExportMappings_Click(object sender, EventArgs e)
        {
            // The dialog receives the broker's preset list and the current preset id.
            using (MappingImportExportDlg dlg = new MappingImportExportDlg(isImport: false, CadMatProdMappingPresetBroker.GetPresetList(false), CurrentMappingPresetId))
            {
                dlg.MappingGroupEnabled = controllerMapping.Count > 0;
                // The variant is checked before the dialog is shown because the export later reads
                // its Mappings; with no variant the user gets an error and nothing is written.
                if (CadVariantBroker.CadVariant == null)
                {
                    string strErr = TrtMsg.Get(TrtMsg.Group.Unknown, 1068, "FEHLER");
                    MessageControl.ShowError(TrtMsg.Get(TrtMsg.Group.Unknown, 8911, "Kein Projekt ausgewählt!"), strErr);
                    return;
                }

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string fileName = null;
                    // The file name is proposed from the preset name only in administration mode
                    // with a loaded preset and exactly one preset chosen; otherwise a name is
                    // built from null.
                    if (MappingPresetMode.IsPresetAdministration && LoadedMappingPreset() && dlg.PresetList.Count == 1)
                    {
                        fileName = XmlExportMapping.GetFileName(dlg.PresetList[0].Name);
                    }
                    else
                    {
                        fileName = XmlExportMapping.GetFileName(null);
                    }

                    if (XmlExport.GetPath(fileName, out string path))
                    {
                        var export = new XmlExportMapping("EliteXmlExport");
                        foreach (var preset in dlg.PresetList)
                        {
                            export.Add(preset);
                            // Each preset is written right before its own values, which is the
                            // layout the import switch splits again by type.
                            preset.Get().ForEach(pv => export.Add(pv));
                        }

                        // "All" exports every mapping of the variant, "project" only those with
                        // IsProjectMapping set, and otherwise only presets are written.
                        if (dlg.AllChecked)
                        {
                            CadVariantBroker.CadVariant.Mappings.ForEach(m => export.Add(m));
                        }
                        else if (dlg.ProjectChecked)
                        {
                            CadVariantBroker.CadVariant.Mappings.FindAll(m => m.IsProjectMapping).ForEach(m => export.Add(m));
                        }

                        export.SaveToFile(path);
                    }
                }
            }
        }

        private bool MappingsExportEnabled()
        {
            // While a preset is being loaded or selected, the button keeps its current enabled
            // state.
            if (MappingPresetMode.IsPresetLoading || MappingPresetMode.IsPresetSelected)
            {
                return btnExportMappings.Enabled;
            }

            return MappingPresetMode.IsDefault || LoadedMappingPreset();
        }

        private bool LoadedMappingPreset()
        {
            // A preset counts as loaded only with a non-empty id and a name that is not blank.
            return !string.IsNullOrEmpty(CurrentMappingPresetId) && !string.IsNullOrWhiteSpace(CurrentMappingPresetName);
        }

        private bool SavableNewMappingPreset()
        {
            // Null combobox or text becomes an empty string, which counts as existing, so a blank
            // name is never savable.
            return !ExistsInMappingPresetComboBox(cbxMappingPreset?.Text?.Trim() ?? string.Empty);
        }

        private bool ExistsInMappingPresetComboBox(string text)
        {
            // With a null combobox the lifted comparison of null against -1 is true, so that case
            // also counts as existing.
            return string.IsNullOrEmpty(text) || cbxMappingPreset?.FindStringExact(text) != -1;
        }

        private void FinishMappingPresetMode()
        {
            // Because the mode is set to Default first, the MappingsExportEnabled call at the end
            // always enables export.
            MappingPresetMode.Value = PresetGuiMode.Mode.Default;
            ResetMappingScope();
            SetProjectMappingPreset();
            UpdatePresetMappings();
            OriginalMappingScope = null;

            // Restores the normal mapping controls and hides the buttons used only while editing
            // presets.
            cbxMappingScope.Enabled = true;
            cbxMappingPreset.Visible = true;
            btnMappingPresetAdministration.Visible = true;
            btnResetMappingPreset.Visible = true;

            btnApplyMappingPreset.Visible = false;
            btnCancelMappingPreset.Visible = false;
            btnSaveMappingPreset.Visible = false;
            btnDeleteMappingPreset.Visible = false;
            btnOkMappingPreset.Visible = false;

            btnExportMappings.Enabled = MappingsExportEnabled();
        }

        /// <summary>
        /// Holds the current preset editing mode of the mapping tab. All four Is flags compare the
        /// single Value, so exactly one is true at a time, and a new instance starts in Default as
        /// the first enum member.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Design",
            "MA0048:File name must match type name",
            Justification = "Contains multiple types related to GUI mode handling. It is not suitable to split these into multiple files."
        )]
        internal class PresetGuiMode
        {
            internal enum Mode
            {
                Default,
                PresetAdministration,
                PresetLoading,
                PresetSelected,
            }

            internal Mode Value { get; set; }

            internal bool IsDefault => Value == Mode.Default;

            internal bool IsPresetAdministration => Value == Mode.PresetAdministration;

            internal bool IsPresetLoading => Value == Mode.PresetLoading;

            internal bool IsPresetSelected => Value == Mode.PresetSelected;
        }

        /// <summary>
        /// Both trees are bound to the same tvMaterial control, which is why each tree action is
        /// applied to both.
        /// </summary>
        private CadSubstValueTree TreeFree { get; set; }
        private CadSubstValueTree TreeUnknown { get; set; }

        private void ConfigDlg_LoadMaterial()
        {
            TreeFree = new CadSubstValueTree(tvMaterial);
            TreeUnknown = new CadSubstValueTree(tvMaterial);

            tvMaterial.Sorted = true;

            // Synonyme
            cbxAttrId.Items.Add(CadAttributeIdBroker.GetAttributeIdById(11));
            // Only attribute ids 11 and 12 are offered, and the first is preselected.
            cbxAttrId.Items.Add(CadAttributeIdBroker.GetAttributeIdById(12));
            cbxAttrId.SelectedIndex = 0;

            // The database norm decides between the SIA synonym layout and the plain material
            // layout.
            bool isSIA = DB.Get().Norm.IsSIA;

            if (isSIA)
            {
                // SIA BIM
                tpSynonyms.Text = "BIM#189#Synonyme";
                btnGroupNew.Text = "BIM#191#Neuer Oberbegriff";
                btnSynonymNew.Text = "BIM#63#Neues Synonym";
                panelTopSynonym.Enabled = panelTopSynonym.Visible = true;
                cbxAttrId.Enabled = cbxAttrId.Visible = true;
                btnFree.Enabled = btnUnknown.Enabled = true;
            }
            else
            {
                // andere Versionen
                tpSynonyms.Text = "CAD#6754#Materialien";
                btnGroupNew.Text = "BIM#245#Neue Materialgruppe";
                btnSynonymNew.Text = "CAD#6711#Neues Material";
                panelTopSynonym.Enabled = panelTopSynonym.Visible = false;
                cbxAttrId.Enabled = cbxAttrId.Visible = false;
                // In the plain layout the hidden top panel's space goes to the tree: with the
                // panel at Y 10 and the tree at Y 50, the tree moves to Y 10 and grows by 40.
                int dY = tvMaterial.Location.Y - panelTopSynonym.Location.Y;
                Point pt = new Point(tvMaterial.Location.X, panelTopSynonym.Location.Y);
                Size size = new Size(tvMaterial.Size.Width, tvMaterial.Size.Height + dY);
                tvMaterial.Location = pt;
                tvMaterial.Size = size;
            }
            LoadMaterials();    // Materialbaum einlesen
        }

        private void LoadMaterials()
        {   // lade Synonyme & Materialien und schalte den Menüpunkt um (free->synonyms->free)
            // SelectedItem must be a CadAttributeIdMod, since the Id is read straight after the
            // cast.
            CadAttributeIdMod attrId = cbxAttrId.SelectedItem as CadAttributeIdMod;
            // m_attrId is kept for the group, synonym and edit handlers.
            m_attrId = attrId.Id;
            TreeFree.InitTree(m_attrId);
            TreeUnknown.InitTree(m_attrId);
            // The free and unknown buttons are only offered for attribute 11, and then only if the
            // variant reports such materials.
            if (m_attrId == 11)
            {
                btnFree.Enabled = CadVariantBroker.HasFreeMaterials;
                btnUnknown.Enabled = CadVariantBroker.HasUnknownMaterials;
            }
            else
            {
                btnFree.Enabled = false;
                btnUnknown.Enabled = false;
            }
        }

        private void cbxAttrId_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadMaterials();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            ArCalcMain.GenerateSynonymReport();
        }

        private void btnFree_Click(object sender, EventArgs e)
        {
            // Values are reread and the tree rebuilt only when the dialog returns true; focus
            // returns to the tree either way.
            if (ListContainer.ShowFreeMaterialDlg())
            {
                CadSubstValueBroker.ReadSubstValues();
                CadVariantBroker.CadVariant.ResetFreeMaterials();
                LoadMaterials();
            }
            tvMaterial.Focus();
        }

        private void btnUnknown_Click(object sender, EventArgs e)
        {
            if (ListContainer.ShowUnknownMaterialDlg())
            {
                CadSubstValueBroker.ReadSubstValues();
                CadVariantBroker.CadVariant.ResetUnknownValues();
                LoadMaterials();
            }
            tvMaterial.Focus();
        }

        private void btnGroupNew_Click(object sender, EventArgs e)
        {
            TreeFree.AddMaterialGroup(m_attrId);
            TreeUnknown.AddMaterialGroup(m_attrId);
            tvMaterial.Focus();
        }

        private void tvMaterial_Click(object sender, EventArgs e)
        {
            // The casts require the sender to be an ArCalcTreeView and the event to carry mouse
            // data.
            ArCalcTreeView tv = sender as ArCalcTreeView;
            MouseEventArgs ea = e as MouseEventArgs;
            if (ea.Button == MouseButtons.Right)
            {
                Point pt = new Point(ea.X, ea.Y);
                // The node is null when nothing is hit or the hit node is not a MaterialTreeNode.
                TreeNode node = tv.GetNodeAt(pt) as MaterialTreeNode;
                // Right-clicking an unselected node makes it the first selected node, while a node
                // already in the selection keeps the multi-selection intact.
                if (node != null && !tv.SelectedNodes.Contains(node))
                {
                    tv.FirstSelectedNode = node;
                }
                // "New group" is always offered; the synonym, rename and delete entries appear
                // only when the click hit a selected node.
                ContextMenuStrip strip = new ContextMenuStrip();
                strip.Items.Add(new ToolStripMenuItem(ArCalcText.IDS_NEW_GROUP, null, new EventHandler(btnGroupNew_Click)));
                if (node != null && tv.SelectedNodes.Contains(node))
                {
                    ToolStripMenuItem snyMenu = new ToolStripMenuItem(ArCalcText.IDS_NEW_SYNONYM, null, new EventHandler(btnSynonymNew_Click));
                    strip.Items.Add(snyMenu);
                    strip.Items.Add(new ToolStripSeparator());
                    // Renaming reuses the double-click handler, so the same label check applies.
                    ToolStripMenuItem chgMenu = new ToolStripMenuItem(ArCalcText.IDS_CHANGE_DESC, null, new EventHandler(tvMaterial_DoubleClick));
                    strip.Items.Add(chgMenu);
                    strip.Items.Add(new ToolStripSeparator());
                    ToolStripMenuItem delMenu = new ToolStripMenuItem(ArCalcText.IDS_DEL_ELEM, null, new EventHandler(btnDelElem_Click));
                    strip.Items.Add(delMenu);
                }
                strip.Show(tv.PointToScreen(pt));
            }
        }

        private void tvMaterial_DoubleClick(object sender, EventArgs e)
        {
            MaterialTreeNode node = tvMaterial.FirstSelectedNode as MaterialTreeNode;

            if (node != null)
            {
                // Make sure the user clicked the label bounds, not the full row bounds
                Rectangle labelRect = node.Bounds;
                // m_p comes from the last MouseDown; a click left of the label, such as on the
                // indent or expand glyph, does not start editing.
                if (m_p.X < labelRect.X)
                {
                    return;
                }
                node.EditCadSubstValue(m_attrId);
            }
        }

        private void tvMaterial_KeyDown(object sender, KeyEventArgs e) /* wird bei doppelten elementen 2x aufgerufen */
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key removes the selection without the confirmation that
                // btnDelElem_Click asks for.
                TreeFree.DeleteSelectedElements();
                TreeUnknown.DeleteSelectedElements();
            }
        }

        private void tvMaterial_MouseDown(object sender, MouseEventArgs e)
        {
            // The position is stored before the label check so the DoubleClick handler can test
            // it.
            m_p = e.Location;

            TreeNode node = tvMaterial.GetNodeAt(e.Location);
            if (node != null)
            {
                // Make sure the user clicked the label bounds, not the full row bounds
                Rectangle labelRect = node.Bounds;
                if (e.X < labelRect.X)
                {
                    return;
                }
            }

            // A double click on a label sets the flag that makes the next BeforeCollapse cancel
            // itself, so the node stays open while it is edited.
            if (e.Clicks == 2 && node != null)
            {
                m_bDoubleClick = true;
            }
        }

        private void tvMaterial_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (m_bDoubleClick)
            {
                // The flag is cleared here, so only one collapse is suppressed.
                m_bDoubleClick = false;
                e.Cancel = true;
            }
        }

        private void btnSynonymNew_Click(object sender, EventArgs e)
        {
            TreeFree.AddSynonym(m_attrId);
            TreeUnknown.AddSynonym(m_attrId);
            tvMaterial.Focus();
        }

        private void btnEditDesc_Click(object sender, EventArgs e)
        {
            // Goes through the double-click handler, so the last recorded mouse position still
            // decides whether editing starts.
            tvMaterial_DoubleClick(sender, e);
            tvMaterial.Focus();
        }

        private void btnDelElem_Click(object sender, EventArgs e)
        {
            if (MessageControl.ShowYesNo(ArCalcText.IDS_SURE, ArCalcText.IDS_MSGBOX_TITLE_QUESTION) == DialogResult.Yes)
            {
                TreeFree.DeleteSelectedElements();
                TreeUnknown.DeleteSelectedElements();
                tvMaterial.Focus();
            }
        }

        private void tvMaterial_SelectionChanged()
        {
            // The three buttons are enabled only while at least one node is selected.
            btnSynonymNew.Enabled = btnEditDesc.Enabled = btnDelElem.Enabled = tvMaterial.SelectedNodes.Count > 0;
        }
        #endregion
    }
}
