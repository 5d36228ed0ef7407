/*
 * Drives the configuration dialog's pages from opening to closing. The Load handler creates one
 * UnitFactor, shares it with one ControllerRule per rule tab page and with the mapping controller,
 * then fills every list and grid from the brokers' cached data. Grid rows carry their model object
 * in Tag, so the validation, click and edit handlers write changes back through that object. The
 * options page runs on OptionPresetMode: in the default mode an edited value is written at once,
 * while the preset modes work on a cloned PresetOptions dictionary until the preset is applied,
 * saved or left. Import and reset change the database underneath, so both end in ReloadAll.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using ArCalcCost;
using ArCalcDotNetDll.Controller;
using arDotNet.Provider.Cad;
using Cutil2dll;
using CutilDotNet.Helper;
using utilUIDotNet.Forms;
using utilUIDotNet.Util;
using DbLanguageModes = arDotNet.Provider.Cad.LanguageModes;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// The configuration dialog's pages: loading each page, the rule pages (layer types, object
    /// types, plaster thickness) through their controllers, the texts, colours and INI values, the
    /// options with their presets, the mappings, and data exchange and reset of all master data.
    /// </summary>
    public partial class ConfigDlg : FormBase
    {
        private int m_attrId;
        private Point m_p;
        private bool m_bDoubleClick;
        /// <summary>
        /// Created once in the Load handler and passed to every rule controller and to the mapping
        /// controller, so it must exist before either is built.
        /// </summary>
        private UnitFactor unitFactor;
        private ControllerMapping controllerMapping;
        /// <summary>
        /// Keyed by the innermost tab page that a controller edits; SelectedRuleController maps the
        /// visible page to its controller, and the plaster thickness page is looked up directly.
        /// </summary>
        private readonly Dictionary<TabPage, ControllerRule> ruleControllers = new Dictionary<TabPage, ControllerRule>();

        /// <summary>The name of the page shown when the dialog opens (null: the first).</summary>
        internal string StartPage { get; set; }

        public ConfigDlg()
        {
            InitializeComponent();
            SetIconFromResource("config_");
        }

        /// <summary>
        /// The order matters: unitFactor is built before CreateRuleControllers and
        /// ControllerMapping use it, and the start page is chosen last, once every page is filled.
        /// </summary>
        private void ConfigDlg_Load(object sender, EventArgs e)
        {
            unitFactor = new UnitFactor();
            ConfigDlg_LoadMaterial();
            CreateRuleControllers();
            controllerMapping = new ControllerMapping(unitFactor, tabPageMapping);
            LoadMappingPage();
            LoadOptionPage();
            LoadRules();
            LoadElementTypes();
            LoadTexts();
            LoadColors();
            LoadIni();
            // ContainsKey matches a page's Name among the top-level pages of tabConfig only; an
            // unknown name leaves the first page shown.
            if (StartPage != null && tabConfig.TabPages.ContainsKey(StartPage))
                tabConfig.SelectedTab = tabConfig.TabPages[StartPage];
        }

        /// <summary>Options and mappings are read for the project again, whatever scope the dialog showed.</summary>
        private void ConfigDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            CadOptionBroker.ReadOptions();
            ArCalcCadConfig.ReadCadMatProdMappingBrokers();
        }

        private void ConfigDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ManualHelper.CallManualHelp("MASTER_DATA");
            // Cancelling stops the form's own help-button handling once the manual has been
            // opened.
            e.Cancel = true;
        }

        private void ConfigDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ManualHelper.CallManualHelp("MASTER_DATA");
            // Marking the request handled stops it from being passed on to the parent controls.
            hlpevent.Handled = true;
        }

        private void TabConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // rules are made on the rule pages, so the list is read when it is shown
            if (tabConfig.SelectedTab == tpRules)
                LoadRules();
        }

        #region Rules

        private void CreateRuleControllers()
        {
            // Each pair ties a designer tab page to the rule kind its controller edits. A page may
            // appear only once, as Dictionary.Add throws on a duplicate key.
            var kinds = new (TabPage Page, ushort Kind)[]
            {
                (tabPageWallPartitionConstruction, ArCalcCadConst.Rule.Kind.WallPartitionConstruction),
                (tabPageWallPartitionConstructionNS, ArCalcCadConst.Rule.Kind.WallPartitionConstructionNS),
                (tabPageWallPartitionSubConstruction, ArCalcCadConst.Rule.Kind.WallPartitionSubConstruction),
                (tabPageWallPartitionEnclosure, ArCalcCadConst.Rule.Kind.WallPartitionEnclosure),
                (tabPageFootingPartitionConstruction, ArCalcCadConst.Rule.Kind.FootingPartitionConstruction),
                (tabPageFootingPartitionConstructionNS, ArCalcCadConst.Rule.Kind.FootingPartitionConstructionNS),
                (tabPageFootingPartitionSubConstruction, ArCalcCadConst.Rule.Kind.FootingPartitionSubConstruction),
                (tabPageFootingPartitionEnclosure, ArCalcCadConst.Rule.Kind.FootingPartitionEnclosure),
                (tabPageFloorPartitionConstruction, ArCalcCadConst.Rule.Kind.FloorPartitionConstruction),
                (tabPageFloorPartitionConstructionNS, ArCalcCadConst.Rule.Kind.FloorPartitionConstructionNS),
                (tabPageFloorPartitionSubConstruction, ArCalcCadConst.Rule.Kind.FloorPartitionSubConstruction),
                (tabPageFloorPartitionEnclosure, ArCalcCadConst.Rule.Kind.FloorPartitionEnclosure),
                (tabPageRoofPartitionConstruction, ArCalcCadConst.Rule.Kind.RoofPartitionConstruction),
                (tabPageRoofPartitionConstructionNS, ArCalcCadConst.Rule.Kind.RoofPartitionConstructionNS),
                (tabPageRoofPartitionSubConstruction, ArCalcCadConst.Rule.Kind.RoofPartitionSubConstruction),
                (tabPageRoofPartitionEnclosure, ArCalcCadConst.Rule.Kind.RoofPartitionEnclosure),
                (tabPageRoomFloorPartitionSubConstruction, ArCalcCadConst.Rule.Kind.RoomFloorPartitionSubConstruction),
                (tabPageRoomFloorPartitionEnclosure, ArCalcCadConst.Rule.Kind.RoomFloorPartitionEnclosure),
                (tabPageWallPlyTypesSiteMixedConcrete, ArCalcCadConst.Rule.Kind.WallPlyTypesSiteMixedConcrete),
                (tabPageWallPlyTypesBrickWork, ArCalcCadConst.Rule.Kind.WallPlyTypesBrickWork),
                (tabPageWallPlyTypesHardPlasterWall, ArCalcCadConst.Rule.Kind.WallPlyTypesHardPlasterWall),
                (tabPageWallPlyTypesOutsideInsulationPly, ArCalcCadConst.Rule.Kind.WallPlyTypesOutsideInsulationPly),
                (tabPageWallPlyTypesOtherPlies, ArCalcCadConst.Rule.Kind.WallPlyTypesOtherPlys),
                (tabPageCeilingSheathingPlaster, ArCalcCadConst.Rule.Kind.CeilingSheathingPlaster),
                (tabPageCeilingSheathingPainting, ArCalcCadConst.Rule.Kind.CeilingSheathingPainting),
                (tabPageCeilingSheathingWoodSheathing, ArCalcCadConst.Rule.Kind.CeilingSheathingWoodSheathing),
                (tabPageCeilingSheathingHardPlasterSheathing, ArCalcCadConst.Rule.Kind.CeilingSheathingHardPlasterSheathing),
                (tabPageCeilingSheathingMetalSheathing, ArCalcCadConst.Rule.Kind.CeilingSheathingMetalSheathing),
                (tabPageCeilingSheathingOtherSheathing, ArCalcCadConst.Rule.Kind.CeilingSheathingOtherSheathing),
                (tabPageWallSheathingPlaster, ArCalcCadConst.Rule.Kind.WallSheathingPlaster),
                (tabPageWallSheathingPainting, ArCalcCadConst.Rule.Kind.WallSheathingPainting),
                (tabPageWallSheathingWallPaper, ArCalcCadConst.Rule.Kind.WallSheathingWallPaper),
                (tabPageWallSheathingPlates, ArCalcCadConst.Rule.Kind.WallSheathingPlates),
                (tabPageWallSheathingWoodSheathing, ArCalcCadConst.Rule.Kind.WallSheathingWoodSheathing),
                (tabPageWallSheathingHardPlasterSheathing, ArCalcCadConst.Rule.Kind.WallSheathingHardPlasterSheathing),
                (tabPageWallSheathingMetalSheathing, ArCalcCadConst.Rule.Kind.WallSheathingMetalSheathing),
                (tabPageWallSheathingOtherSheathing, ArCalcCadConst.Rule.Kind.WallSheathingOtherSheathing),
                (tabPageFloorSheathingPlates, ArCalcCadConst.Rule.Kind.FloorSheathingPlates),
                (tabPageFloorSheathingElasticFloorCover, ArCalcCadConst.Rule.Kind.FloorSheathingElasticFloorCover),
                (tabPageFloorSheathingTextileFloorCover, ArCalcCadConst.Rule.Kind.FloorSheathingTextileFloorCover),
                (tabPageFloorSheathingWoodFloorCover, ArCalcCadConst.Rule.Kind.FloorSheathingWoodFloorCover),
                (tabPageFloorSheathingNaturalStoneFloorCover, ArCalcCadConst.Rule.Kind.FloorSheathingNaturalStoneFloorCover),
                (tabPageFloorSheathingArtificalStoneFloorCover, ArCalcCadConst.Rule.Kind.FloorSheathingArtificalStoneFloorCover),
                (tabPageFloorSheathingSurfaceCoating, ArCalcCadConst.Rule.Kind.FloorSheathingSurfaceCoating),
                (tabPageFloorSheathingScreed, ArCalcCadConst.Rule.Kind.FloorSheathingScreed),
                (tabPageFloorSheathingJointlessFloorCover, ArCalcCadConst.Rule.Kind.FloorSheathingJointlessFloorCover),
                (tabPageFloorSheathingOtherFloorCover, ArCalcCadConst.Rule.Kind.FloorSheathingOtherFloorCover),
            };
            // Every listed page gets a controller built with false as its last argument; plaster
            // thickness, added below, is the one built with true.
            foreach (var (page, kind) in kinds)
                ruleControllers.Add(page, new ControllerRule(unitFactor, page, kind, false));
            ruleControllers.Add(tabPagePlasterThickness, new ControllerRule(unitFactor, tabPagePlasterThickness, ArCalcCadConst.Rule.Kind.PlasterThickness, true));
        }

        /// <summary>The controller of the page shown innermost in the tab control.</summary>
        private ControllerRule SelectedRuleController(TabControl tabControl)
        {
            // Starts at the selected page of the given tab control and descends while that page
            // holds a nested TabControl, taking the first one found.
            TabPage page = tabControl.SelectedTab;
            // Example: if the selected partition page holds an inner tab control showing
            // tabPageWallPartitionEnclosure, the loop ends on that page and returns its
            // controller.
            while (page?.Controls.OfType<TabControl>().FirstOrDefault() is TabControl inner)
                page = inner.SelectedTab;
            // A page with no registered controller, or no selected tab at all, yields null.
            return page != null && ruleControllers.TryGetValue(page, out ControllerRule controller) ? controller : null;
        }

        /// <summary>
        /// With a null controller the null-conditional call does nothing, so a click while no rule
        /// page is shown is ignored.
        /// </summary>
        private void buttonPartitionAdd_Click(object sender, EventArgs e) => SelectedRuleController(tabControlPartition)?.Add();

        private void buttonPartitionRemove_Click(object sender, EventArgs e) => SelectedRuleController(tabControlPartition)?.Remove();

        private void buttonAddSynonym_Click(object sender, EventArgs e) => SelectedRuleController(tabControlObjectTypes)?.Add();

        private void buttonRemoveSynonym_Click(object sender, EventArgs e) => SelectedRuleController(tabControlObjectTypes)?.Remove();

        /// <summary>
        /// The plaster page is always registered in CreateRuleControllers, so this indexer finds it
        /// once the dialog has loaded.
        /// </summary>
        private void buttonAddPlasterThickness_Click(object sender, EventArgs e) => ruleControllers[tabPagePlasterThickness].Add();

        private void buttonRemovePlasterThickness_Click(object sender, EventArgs e) => ruleControllers[tabPagePlasterThickness].Remove();

        private void LoadRules()
        {
            lbxRules.Items.Clear();
            // AddRange takes an object array, hence ToArray<object>; each item shows its own
            // ToString text in the list.
            lbxRules.Items.AddRange(CadRuleBroker.Rules.Values.ToArray<object>());
        }

        private void btnDelAllRules_Click(object sender, EventArgs e)
        {
            // Only an explicit Yes goes on; No or closing the box leaves the rules untouched.
            if (MessageControl.ShowYesNo(ArCalcText.IDS_SURE, ArCalcText.IDS_MSGBOX_TITLE_QUESTION) != DialogResult.Yes)
                return;
            CadRuleBroker.DeleteAllRules();
            // Both the overview list and every rule page reload, so no page still shows a deleted
            // rule.
            LoadRules();
            foreach (ControllerRule controller in ruleControllers.Values)
                controller.Load();
        }

        /// <summary>The element types (cost elements below an element) of the catalogue in use.</summary>
        private void LoadElementTypes()
        {
            lbxElementTypes.Items.Clear();
            // Only cost elements whose Main is above zero are listed.
            lbxElementTypes.Items.AddRange(CostElementBroker.CostElements.Values.Where(c => c.Main > 0).ToArray<object>());
        }

        #endregion

        #region Texts, colours, INI values

        /// <summary>
        /// Clears the grid and adds one row per model, in the order given, with the cells the
        /// delegate builds.
        /// </summary>
        private static void Fill<T>(DataGridView grid, IEnumerable<T> mods, Func<T, object[]> cells)
        {
            grid.Rows.Clear();
            // Rows.Add returns the new row's index; the model goes into that row's Tag, which
            // StoreTexts, ShowColor and the click and edit handlers read back.
            foreach (T mod in mods)
                grid.Rows[grid.Rows.Add(cells(mod))].Tag = mod;
        }

        private void LoadTexts()
        {
            // Every text grid is ordered by Id.
            Fill(dvAttributes, CadAttributeIdBroker.AttributeIds.Values.OrderBy(a => a.Id), a => new object[] { a.Id, a.Name, a.Description });
            // The attribute and object kind columns show names looked up by id; an id the brokers
            // don't know leaves the cell empty.
            Fill(dvAttrVal, CadAttributeValBroker.AttributeVals.Values.OrderBy(v => v.Id), v => new object[]
                { v.Id, CadAttributeIdBroker.GetAttributeIdById(v.AttributeId)?.Name, CadObjectKindBroker.GetObjectKindById(v.ObjectKindId)?.Name, v.Name, v.Description });
            Fill(dvObjectKind, CadObjectKindBroker.ObjectKinds.Values.OrderBy(k => k.Id), k => new object[] { k.Id, k.Name, k.Description });
            Fill(dvValueKind, CadValueKindBroker.ValueKinds.Values.OrderBy(v => v.Id), v => new object[] { v.Id, v.Name, v.Description });
            Fill(dvCraft, CadCraftBroker.Crafts.Values.OrderBy(c => c.Id), c => new object[] { c.Id, c.Name, c.Description });
        }

        /// <summary>A name may not be empty.</summary>
        private static void ValidateName(object sender, DataGridViewCellValidatingEventArgs e, int nameColumn)
        {
            // Convert.ToString turns a null value into an empty string, so a cleared cell and a
            // cell of blanks both count as empty; only the name column is checked.
            bool empty = e.ColumnIndex == nameColumn && string.IsNullOrWhiteSpace(Convert.ToString(e.FormattedValue));
            ((DataGridView)sender).Rows[e.RowIndex].ErrorText = empty ? "BIM#192#Name" : string.Empty;
            // Cancelling keeps the user in the cell until a name is entered; any other column
            // clears the row's error text.
            e.Cancel = empty;
        }

        /// <summary>Stores name and description of the row's object when one of them was changed (and the name is not empty).</summary>
        private static void StoreTexts<T>(DataGridView grid, DataGridViewCellEventArgs e, int nameColumn, int descColumn,
                                          Func<T, string> name, Func<T, string> desc, Action<T, string, string> store) where T : class
        {
            // Header events (row -1) and rows without a model of type T in Tag, such as the grid's
            // new-row line, are skipped.
            if (e.RowIndex < 0 || !(grid.Rows[e.RowIndex].Tag is T mod))
                return;
            // Both values are trimmed and a null cell becomes empty, so they compare with the
            // model's values as plain text.
            string newName = Convert.ToString(grid.Rows[e.RowIndex].Cells[nameColumn].Value)?.Trim() ?? string.Empty;
            string newDesc = Convert.ToString(grid.Rows[e.RowIndex].Cells[descColumn].Value)?.Trim() ?? string.Empty;
            // A null description in the model counts as empty, so it is not stored just because
            // the cell shows nothing. Example: name "Wall" unchanged, description null and cell
            // empty: nothing is stored; typing "Outer" calls store with ("Wall", "Outer").
            if (newName.Length > 0 && (newName != name(mod) || newDesc != (desc(mod) ?? string.Empty)))
                store(mod, newName, newDesc);
        }

        /// <summary>
        /// Each grid passes its own name column, so only that column is checked.
        /// </summary>
        private void dvAttribute_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) => ValidateName(sender, e, AttrName.Index);

        /// <summary>
        /// Attribute ids, like value kinds below, are written with WriteToDB(false, out _),
        /// discarding the out value; the other grids use the plain WriteToDB.
        /// </summary>
        private void dvAttribute_CellValidated(object sender, DataGridViewCellEventArgs e) =>
            StoreTexts<CadAttributeIdMod>(dvAttributes, e, AttrName.Index, AttrDesc.Index, m => m.Name, m => m.Description,
                (m, name, desc) => { m.Name = name; m.Description = desc; m.WriteToDB(false, out _); });

        private void dvAttrVal_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) => ValidateName(sender, e, AttrValName.Index);

        private void dvAttrVal_CellValidated(object sender, DataGridViewCellEventArgs e) =>
            StoreTexts<CadAttributeValMod>(dvAttrVal, e, AttrValName.Index, AttrValDesc.Index, m => m.Name, m => m.Description,
                (m, name, desc) => { m.Name = name; m.Description = desc; m.WriteToDB(); });

        /// <summary>
        /// StoreTexts' non-empty check still keeps an empty name from being written here.
        /// </summary>
        private void dvObjectKind_CellValidated(object sender, DataGridViewCellEventArgs e) =>
            StoreTexts<CadObjectKindMod>(dvObjectKind, e, ObjectKindName.Index, ObjectKindDesc.Index, m => m.Name, m => m.Description,
                (m, name, desc) => { m.Name = name; m.Description = desc; m.WriteToDB(); });

        private void dvValueKind_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) => ValidateName(sender, e, ValueKindName.Index);

        private void dvValueKind_CellValidated(object sender, DataGridViewCellEventArgs e) =>
            StoreTexts<CadValueKindMod>(dvValueKind, e, ValueKindName.Index, ValueKindDesc.Index, m => m.Name, m => m.Description,
                (m, name, desc) => { m.Name = name; m.Description = desc; m.WriteToDB(false, out _); });

        private void dvCraft_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) => ValidateName(sender, e, craftName.Index);

        private void dvCraft_CellValidated(object sender, DataGridViewCellEventArgs e) =>
            StoreTexts<CadCraftMod>(dvCraft, e, craftName.Index, craftDesc.Index, m => m.Name, m => m.Description,
                (m, name, desc) => { m.Name = name; m.Description = desc; m.WriteToDB(); });

        /// <summary>The highlight pen of each object kind and its colour.</summary>
        private void LoadColors()
        {
            // The last cell is left empty; ShowColor paints its background.
            Fill(dvColors, CadObjectKindBroker.ObjectKinds.Values.OrderBy(k => k.Id), k => new object[] { k.Id, k.Name, k.Pen, string.Empty });
            foreach (DataGridViewRow row in dvColors.Rows)
                ShowColor(row);
        }

        private void ShowColor(DataGridViewRow row)
        {
            // Color here is the grid column of that name, which is why the drawing type is written
            // out in full below.
            var kind = (CadObjectKindMod)row.Tag;
            row.Cells[Pen.Index].Value = kind.Pen;
            // Masking with 255 keeps each channel in 0..255, which FromArgb requires; for example
            // 300 & 255 gives 44 and -1 & 255 gives 255.
            row.Cells[Color.Index].Style.BackColor = System.Drawing.Color.FromArgb(kind.Red & 255, kind.Green & 255, kind.Blue & 255);
        }

        private void dvColors_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only clicks on the button column of a data row holding an object kind go on.
            if (e.RowIndex < 0 || e.ColumnIndex != ColButton.Index || !(dvColors.Rows[e.RowIndex].Tag is CadObjectKindMod kind))
                return;
            Point screen = Cursor.Position;
            // The colour dialog opens at the mouse position in screen coordinates.
            CadObjectKindBroker.SelectColorDialog(screen.X, screen.Y, kind);
            // The row is repainted from the kind, whose pen and colour the dialog may have
            // changed.
            ShowColor(dvColors.Rows[e.RowIndex]);
        }

        private void LoadIni()
        {
            // Rows show the display section and name; writing uses the stored Section and Name of
            // the row's object.
            Fill(dvIni, CadIniBroker.IniVals.Values.OrderBy(i => i.Id), i => new object[] { i.Id, i.DisplaySection, i.DisplayName, i.Value });
        }

        private void dvIni_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Only the value column of a row holding an INI object is stored.
            if (e.RowIndex < 0 || e.ColumnIndex != dataGridViewTextBoxColumn10.Index || !(dvIni.Rows[e.RowIndex].Tag is CadIniMod ini))
                return;
            // A null cell becomes an empty string, and the value is written only when it differs
            // from the one the object holds.
            string value = Convert.ToString(dvIni.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) ?? string.Empty;
            if (value != ini.Value)
                CadIniBroker.SetIniString(ini.Section, ini.Name, value);
        }

        #endregion

        #region Data exchange, reset

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The filter offers text files and, as a second choice, any file.
            using (var dlg = new OpenFileDialog { Filter = "Text|*.txt|*|*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                var import = new DataImport(dlg.FileName, ArCalcCadConfig.DBVersion);
                // The importers are registered in this order: texts, INI values, materials,
                // colours and the three rule kinds.
                foreach (DataImportBase item in new DataImportBase[] { new DataImportText(), new DataImportINI(), new DataImportMaterial(false),
                                                                       new DataImportColor(), new DataImportRulePartition(false),
                                                                       new DataImportRuleObjectType(false), new DataImportRulePlasterThickness(false) })
                    import.AddDataImport(item);
                // Cost assignments take part only when SystemUtil reports Bim2Cost.
                if (SystemUtil.IsBim2Cost())
                    import.AddDataImport(new DataImportCostAssigns());
                // The wait cursor covers both the import and the reload of every page.
                Cursor.Current = Cursors.WaitCursor;
                import.Import();
                ReloadAll();
                Cursor.Current = Cursors.Default;
                // The import's summary is shown with the button's text as title.
                MessageControl.ShowInformation(import.Info, btnImport.Text);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog { Filter = "Text|*.txt" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                var export = new DataExport(dlg.FileName);
                // Plaster thickness rules are always exported; cost elements and their assignments
                // only when SystemUtil reports Bim2Cost.
                export.AddDataExport(new DataExportRulePlasterThickness());
                if (SystemUtil.IsBim2Cost())
                {
                    export.AddDataExport(new DataExportCostElements());
                    export.AddDataExport(new DataExportCostAssigns());
                }
                export.Export();
            }
        }

        /// <summary>
        /// Master data the user changed or added are rows of the user's language: they go, and the
        /// master rows show again.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (MessageControl.ShowYesNo(ArCalcText.IDS_SURE, ArCalcText.IDS_MSGBOX_TITLE_QUESTION) != DialogResult.Yes)
                return;
            DbInterfaceDotNet.Layer.DatabaseConnection connection = DB.Get().DatabaseConnection;
            // One transaction spans all nine tables, so a failure on any of them undoes the
            // deletes already made.
            connection.BeginTransaction();
            try
            {
                // Table names come from this fixed list and are placed in the SQL text; only the
                // language id is bound as a parameter.
                foreach (string table in new[] { "CALROREX_CAD_OBJECT_KIND", "CALROREX_CAD_VALUE_KIND", "CALROREX_CAD_ATTRIBUTE_ID",
                                                 "CALROREX_CAD_ATTRIBUTE_VALUE", "CALROREX_CAD_CRAFT", "CALROREX_CAD_INI", "CALROREX_CAD_RULE",
                                                 "CALROREX_CAD_RULE_PARAMETER", "CALROREX_COST_ASSIGN" })
                {
                    using (IDbCommand command = connection.Connection.CreateCommand())
                    {
                        IDbDataParameter language = command.CreateParameter();
                        // The marker from the database helper serves as the parameter's name and
                        // in the SQL text, so the two always match.
                        language.ParameterName = connection.DatabaseHelper.ParameterMarker("language");
                        // Only rows of the current language are deleted; rows of any other
                        // language stay.
                        language.Value = DB.Get().LanguageInfo.Id;
                        connection.ExecuteCommand($"DELETE FROM {table} WHERE LANGUAGE_ID = {language.ParameterName}", new IDataParameter[] { language });
                    }
                }
                connection.CommitTransaction();
            }
            catch (Exception)
            {
                connection.RollbackTransaction();
                // After the rollback the exception is rethrown, so ReloadAll runs only after a
                // commit.
                throw;
            }
            ReloadAll();
        }

        private void ReloadAll()
        {
            // The configuration is initialised again first, then the cost assignments are reread,
            // and only then is each page refilled from the refreshed brokers.
            ArCalcCadConfig.InitConfig(true);
            CostAssignBroker.ReadCostAssigns();
            LoadMaterials();
            foreach (ControllerRule controller in ruleControllers.Values)
                controller.Load();
            LoadRules();
            LoadTexts();
            LoadColors();
            LoadIni();
            LoadDataViewOption();
            // The mapping controller reloads with the current preset and with whether the mapping
            // preset mode is the default one.
            controllerMapping.Load(CurrentMappingPreset, MappingPresetMode.IsDefault);
        }

        #endregion

        #region Mappings

        private void LoadMappingPage()
        {
            cbxMappingScope.Items.AddRange(CadMatProdMappingBroker.GetScopeList().ToArray<object>());
            // The broker's current scope is selected; if it isn't in the list, the first entry is
            // taken, so a scope is selected whenever there is one.
            cbxMappingScope.SelectedItem = CadMatProdMappingBroker.Mappings.Scope;
            if (cbxMappingScope.SelectedIndex < 0 && cbxMappingScope.Items.Count > 0)
                cbxMappingScope.SelectedIndex = 0;
            // The presets are read before the preset combo box is filled from them.
            ArCalcCadConfig.ReadCadMatProdMappingPresetBrokers();
            LoadComboboxMappingPresets();
            SetProjectMappingPreset();
            UpdatePresetMappings();
        }

        #endregion

        #region Options

        /// <summary>
        /// The options page's mode: default, preset selected, preset loading or preset
        /// administration; the handlers below check it before they act.
        /// </summary>
        private PresetGuiMode OptionPresetMode { get; } = new PresetGuiMode();
        /// <summary>
        /// The scope in use when a preset mode started; ResetOptionScope returns to it.
        /// </summary>
        private Scope OriginalOptionScope { get; set; }
        private Scope CurrentOptionScope => cbxOptionScope.SelectedItem as Scope;
        /// <summary>
        /// The project id the broker gives for the scope selected in the scope box.
        /// </summary>
        private int ProjectIdOfCurrentOptionScope => CadOptionBroker.GetScopedProjectId(CurrentOptionScope);
        /// <summary>The options of the loaded preset while a preset is loaded or administered, else null.</summary>
        private OptionDictionary PresetOptions { get; set; }
        private CadOptionPresetMod CurrentOptionPreset => cbxOptionPreset.SelectedItem as CadOptionPresetMod;
        /// <summary>
        /// 0 stands for no selected preset; the checks for CurrentOptionPresetId &gt; 0 rely on it.
        /// </summary>
        private int CurrentOptionPresetId => CurrentOptionPreset?.Id ?? 0;
        /// <summary>
        /// Toggled by the storey button; while set, only options with ObjectKindId 57 are listed.
        /// </summary>
        private bool storeyOptionsOnly;

        /// <summary>
        /// The grid and saving use the preset copy when one exists, else the broker's options for
        /// the scope.
        /// </summary>
        private OptionDictionary GetOptionDictionary() => PresetOptions ?? CadOptionBroker.Options;

        private void LoadOptionPage()
        {
            cbxOptionScope.Items.AddRange(CadOptionBroker.GetScopeList().ToArray<object>());
            cbxOptionScope.SelectedItem = CadOptionBroker.Options.Scope;
            // As on the mapping page, the first scope is taken when the broker's scope isn't
            // listed.
            if (cbxOptionScope.SelectedIndex < 0 && cbxOptionScope.Items.Count > 0)
                cbxOptionScope.SelectedIndex = 0;
            CadOptionPresetBroker.ReadPresets();
            // Filled with nothing selected; SetProjectOptionPreset then selects the preset linked
            // to the scope.
            LoadComboboxOptionPresets(0);
            SetProjectOptionPreset();
            LoadDataViewOption();
            btnProjectOptions.Enabled = btnProjectOptionOverrides.Enabled = ProjectOptionsEnabled();
            btnExportOptions.Enabled = OptionsExportEnabled();
        }

        private void LoadDataViewOption()
        {
            dvOption.Rows.Clear();
            // Options are listed by Id.
            foreach (CadOptionMod option in GetOptionDictionary().Values.Where(o => !storeyOptionsOnly || o.ObjectKindId == 57).OrderBy(o => o.Id))
            {
                // The norm column shows the norm's text when the dictionary knows its id, else the
                // bare NormId; an unknown craft leaves its cell empty.
                DataGridViewRow row = dvOption.Rows[dvOption.Rows.Add(option.Id, DB.Get().NormDictionary.TryGetValue(option.NormId, out Norm norm) ? norm.ToString() : option.NormId.ToString(),
                    CadCraftBroker.GetCraftById(option.CraftId)?.Name, option.ObjectKind, option.ValueKind, option.Value)];
                // CellEndEdit and KeyDown find the option through this Tag.
                row.Tag = option;
                // values of the scope that differ from the master value are shown bold
                if (option is CadOptionProjectMod projectOption && !projectOption.IsDefault)
                    row.DefaultCellStyle.Font = new Font(dvOption.Font, FontStyle.Bold);
            }
        }

        private void LoadComboboxOptionPresets(int selectPresetId)
        {
            cbxOptionPreset.Items.Clear();
            cbxOptionPreset.Items.AddRange(CadOptionPresetBroker.GetPresetList(true).ToArray<object>());
            SetSelectedOptionPreset(selectPresetId);
        }

        private void SetSelectedOptionPreset(int presetId)
        {
            // selecting here shall not start loading a preset
            var oldMode = OptionPresetMode.Value;
            // cbxOptionPreset_SelectedIndexChanged returns at once in this mode, and the old mode
            // is set back afterwards.
            OptionPresetMode.Value = PresetGuiMode.Mode.PresetSelected;
            // An id matching no preset, such as 0, selects null and clears the box.
            cbxOptionPreset.SelectedItem = cbxOptionPreset.Items.OfType<CadOptionPresetMod>().FirstOrDefault(p => p.Id == presetId);
            OptionPresetMode.Value = oldMode;
            btnExportOptions.Enabled = OptionsExportEnabled();
        }

        private void SetProjectOptionPreset()
        {
            // Only in the default mode, so a preset chosen in a preset mode isn't replaced; a
            // scope without a project preset gets id 0 and an empty box.
            if (OptionPresetMode.IsDefault)
                SetSelectedOptionPreset(CadOptionPresetBroker.GetProjectPreset(ProjectIdOfCurrentOptionScope)?.PresetId ?? 0);
        }

        private void ResetOptionScope()
        {
            // The original scope is set back only if it is still listed; the options are then read
            // for whichever scope is selected.
            if (OriginalOptionScope != null && cbxOptionScope.Items.Contains(OriginalOptionScope))
                cbxOptionScope.SelectedItem = OriginalOptionScope;
            CadOptionBroker.ReadOptions(CurrentOptionScope);
        }

        /// <summary>Shows the options for the mode: the preset's values while loading, a copy to edit while administering.</summary>
        private void UpdatePresetOptions()
        {
            // In the default mode PresetOptions is null, so GetOptionDictionary falls back to the
            // broker; otherwise the broker's options are cloned with the selected preset, or with
            // null when none is selected, for the current scope.
            PresetOptions = OptionPresetMode.IsDefault ? null
                : CadOptionBroker.Options.Clone(CurrentOptionPresetId > 0 ? CurrentOptionPreset : null, CurrentOptionScope);
            // Values can't be edited while a preset is being loaded, only in administration.
            optValue.ReadOnly = OptionPresetMode.IsPresetLoading;
            btnApplyOptionPreset.Enabled = CurrentOptionPresetId > 0;
            btnDeleteOptionPreset.Enabled = LoadedOptionPreset();
            // Saving is offered for a loaded preset or for a new preset that
            // SavableNewOptionPreset allows.
            btnSaveOptionPreset.Enabled = LoadedOptionPreset() || SavableNewOptionPreset();
            LoadDataViewOption();
            btnExportOptions.Enabled = OptionsExportEnabled();
        }

        /// <summary>Leaves the default mode: the scope is kept, the project buttons give way to the preset buttons.</summary>
        private void StartOptionPresetMode(PresetGuiMode.Mode mode)
        {
            OptionPresetMode.Value = mode;
            OriginalOptionScope = CadOptionBroker.Options.Scope;
            // The scope box is locked so the preset works on one scope throughout.
            cbxOptionScope.Enabled = false;
            btnOptionPresetAdministration.Visible = false;
            btnResetOptionPreset.Visible = false;
            bool loading = mode == PresetGuiMode.Mode.PresetLoading;
            btnApplyOptionPreset.Visible = btnCancelOptionPreset.Visible = loading;
            btnSaveOptionPreset.Visible = btnDeleteOptionPreset.Visible = btnOkOptionPreset.Visible = !loading;
            btnProjectOptions.Visible = false;
            btnProjectOptionOverrides.Visible = false;
            // the storey button takes the place the project buttons leave (FinishOptionPresetMode moves it back)
            btnStoreyOptions.Location = new Point(btnStoreyOptions.Location.X + (btnProjectOptionOverrides.Location.X - btnProjectOptions.Location.X), btnStoreyOptions.Location.Y);
        }

        private void cbxOptionScope_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The options of the new scope are read, its linked preset shown (in the default mode
            // only) and the grid rebuilt.
            CadOptionBroker.ReadOptions(CurrentOptionScope);
            SetProjectOptionPreset();
            LoadDataViewOption();
            btnProjectOptions.Enabled = btnProjectOptionOverrides.Enabled = ProjectOptionsEnabled();
            btnExportOptions.Enabled = OptionsExportEnabled();
        }

        private void cbxOptionPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection made by SetSelectedOptionPreset is ignored here.
            if (OptionPresetMode.IsPresetSelected)
                return;
            // A preset picked by the user in the default mode starts the loading mode; in
            // administration the mode stays as it is.
            if (OptionPresetMode.IsDefault)
                StartOptionPresetMode(PresetGuiMode.Mode.PresetLoading);
            UpdatePresetOptions();
        }

        private void cbxOptionPreset_TextChanged(object sender, EventArgs e)
        {
            // Only in administration can a name be typed into the box.
            if (!OptionPresetMode.IsPresetAdministration)
                return;
            // While a name is typed, delete is off; once the text matches no preset,
            // CurrentOptionPreset is null and saving depends on SavableNewOptionPreset.
            btnDeleteOptionPreset.Enabled = false;
            btnSaveOptionPreset.Enabled = CurrentOptionPreset == null ? SavableNewOptionPreset() : LoadedOptionPreset();
        }

        private void btnOptionPresetAdministration_Click(object sender, EventArgs e)
        {
            // The mode is set first, so the refill below runs under administration and selects no
            // preset.
            StartOptionPresetMode(PresetGuiMode.Mode.PresetAdministration);
            CadOptionPresetBroker.ReadPresets();
            // DropDown lets a new preset name be typed; btnFinishOptionPreset_Click sets
            // DropDownList back.
            cbxOptionPreset.DropDownStyle = ComboBoxStyle.DropDown;
            LoadComboboxOptionPresets(0);
            UpdatePresetOptions();
        }

        /// <summary>The values of the scope go back to the master values, and the scope has no preset any more.</summary>
        private void btnResetOptionPreset_Click(object sender, EventArgs e)
        {
            // Only CadOptionProjectMod entries, the values held for the scope, are removed; they
            // are collected in a list first and then removed one by one.
            foreach (CadOptionProjectMod option in CadOptionBroker.Options.Values.OfType<CadOptionProjectMod>().ToList())
                option.RemoveFromDb();
            CadOptionPresetBroker.GetProjectPreset(ProjectIdOfCurrentOptionScope)?.Remove();
            // After the refresh the grid shows the master values, and SetProjectOptionPreset
            // clears the preset box as the scope's link is gone.
            CadOptionBroker.Refresh();
            SetProjectOptionPreset();
            LoadDataViewOption();
        }

        private void btnApplyOptionPreset_Click(object sender, EventArgs e)
        {
            // Each option of the preset copy is written for the scope; with no copy nothing is
            // written.
            foreach (CadOptionMod option in PresetOptions?.Values ?? Enumerable.Empty<CadOptionMod>())
                option.WriteToDB();
            // The link between the scope's project and the chosen preset is stored, then the
            // broker is refreshed and the preset mode ended.
            new CadOptionProjectPresetMod(ProjectIdOfCurrentOptionScope, CurrentOptionPresetId).WriteToDB();
            CadOptionBroker.Refresh();
            FinishOptionPresetMode();
        }

        private void btnSaveOptionPreset_Click(object sender, EventArgs e)
        {
            bool loaded = LoadedOptionPreset();
            // A loaded preset is written over under its own id and name; otherwise a new one gets
            // id 0 and the trimmed text of the box, with the options shown in the grid.
            var preset = new CadOptionPresetMod(loaded ? CurrentOptionPresetId : 0, loaded ? CurrentOptionPreset.Name : cbxOptionPreset.Text.Trim(), GetOptionDictionary());
            // WriteToDB returns the preset's id, which the refresh and the refilled box use to
            // select the saved preset.
            int presetId = preset.WriteToDB(!loaded);
            CadOptionPresetBroker.Refresh(presetId);
            LoadComboboxOptionPresets(presetId);
            UpdatePresetOptions();
        }

        private void btnDeleteOptionPreset_Click(object sender, EventArgs e)
        {
            // Only a listed preset is removed; typed text that matches no preset removes nothing.
            if (CurrentOptionPresetId > 0)
                CadOptionPresetBroker.Remove(CurrentOptionPreset);
            LoadComboboxOptionPresets(0);
            UpdatePresetOptions();
        }

        private void btnFinishOptionPreset_Click(object sender, EventArgs e)
        {
            cbxOptionPreset.DropDownStyle = ComboBoxStyle.DropDownList;
            FinishOptionPresetMode();
        }

        private void btnStoreyOptions_Click(object sender, EventArgs e)
        {
            // Each click switches between all options and the storey options only.
            storeyOptionsOnly = !storeyOptionsOnly;
            LoadDataViewOption();
        }

        private void btnProjectOptions_Click(object sender, EventArgs e)
        {
            using (var dlg = new ProjectOptionDlg())
                dlg.ShowDialog(this);
        }

        private void btnProjectOptionOverrides_Click(object sender, EventArgs e)
        {
            using (var dlg = new ProjectOverrideDlg())
                dlg.ShowDialog(this);
        }

        private void dvOption_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the value column can be edited, and only while it isn't read-only.
            e.Cancel = optValue.ReadOnly || e.ColumnIndex != optValue.Index;
        }

        /// <summary>A changed value is stored for the scope at once, in the preset modes only kept for the preset.</summary>
        private void dvOption_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != optValue.Index || !(dvOption.Rows[e.RowIndex].Tag is CadOptionMod option))
                return;
            DataGridViewCell cell = dvOption.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Both sides use the current culture, so a number already in the cell round-trips; in
            // a German culture "2,5" parses to 2.5. Text that doesn't parse puts the stored value
            // back.
            if (!double.TryParse(Convert.ToString(cell.Value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out double value))
            {
                cell.Value = option.Value;
                return;
            }
            // An unchanged value writes nothing.
            if (value == option.Value)
                return;
            option.Value = value;
            // In the default mode the value is written at once, the broker refreshed for that id
            // and the grid rebuilt so the bold marking follows; in the preset modes only the
            // object in PresetOptions changes until the preset is saved or applied.
            if (OptionPresetMode.IsDefault)
            {
                option.WriteToDB();
                CadOptionBroker.Refresh(option.Id);
                LoadDataViewOption();
            }
            btnExportOptions.Enabled = OptionsExportEnabled();
        }

        /// <summary>Delete sets the option of the selected row back to its master value.</summary>
        private void dvOption_KeyDown(object sender, KeyEventArgs e)
        {
            // Only in the default mode and only for a row holding a scope value; master rows and
            // the preset modes ignore the key.
            if (e.KeyCode != Keys.Delete || !OptionPresetMode.IsDefault || !(dvOption.CurrentRow?.Tag is CadOptionProjectMod option))
                return;
            option.RemoveFromDb();
            CadOptionBroker.Refresh(option.Id);
            LoadDataViewOption();
            // Marking the key handled stops the grid's own handling of Delete.
            e.Handled = true;
        }

        #endregion
    }
}
