/*
 * Drives the ArCalc add-in the way the CAD host does. Before every test, ArCalcDotNetDllFixture
 * clears the option, rule, substitution and mapping tables, loads the cost data through Load, and
 * starts a new ArCalcMain on the drawing's project. The tests call the add-in's entry points, and
 * by reflection the private event handlers of its dialogs, then check the brokers and the CAD
 * database. Modal dialogs are answered by Answering, whose timer finds the topmost modal form and
 * runs the next answer on it; Press and FileName build the common answers. Tests that add or
 * change shared rows delete or restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using ArCalcCost;
using ArCalcDotNetDll;
using arDotNet.Provider.Cad;
using CadHost;
using CutilDotNet.Clipboard;
using DbInterfaceDotNet.Layer;
using Microsoft.Win32;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// The data of ArCalcCostFixture (cost edition, catalogue owner 7 version 19), opened by the
    /// ArCalc add-in as the host does: a new ArCalcMain, its database initialised and the drawing's
    /// project P-001 / house.ndw selected.
    /// </summary>
    public class ArCalcDotNetDllFixture : ArCalcCostFixture
    {
        /// <summary>
        /// Set by Start; each test's Start replaces it with a new instance.
        /// </summary>
        public ArCalcMain Main { get; private set; }

        public ArCalcMain Start()
        {
            // Load does not clear these tables, so Start empties them to keep options, presets,
            // rules and mappings from passing between tests.
            foreach (string table in new[] { "CALROREX_CAD_OPTION_PRESET", "CALROREX_CAD_OPTION_PRESET_VALUE", "CALROREX_CAD_OPTION_PROJECT",
                                             "CALROREX_CAD_OPTION_PROJECT_PRESET", "CALROREX_CAD_SUBST_UNKNOWN", "CALROREX_CAD_RULE",
                                             "CALROREX_CAD_RULE_PARAMETER", "CALROREX_CAD_SUBST_VALUE", "CALROREX_CAD_SUBST_RULE", "ECAD_MAT_PROD_MAPPING" })
                Sql("DELETE FROM " + table);
            // The ini value is set after InitConfig, which brings the edition's defaults.
            ArCalcCadConfig.InitConfig(true);
            // the cost edition's default is to look for the cost program; only one test wants it
            CadIniBroker.SetIniInt("general", "bauad_ekp", 0);
            Load();
            Main = new ArCalcMain();
            string connectionString = HostSettings.Get("CadDb");
            // The same CadDb connection string is passed for both connections InitDB takes.
            Assert.True(Main.InitDB(DatabaseConnection.DatabaseType.MySql, connectionString, connectionString, "DE-CH", false));
            // Selecting P-001 / house.ndw loads the drawing's objects and costs into the brokers
            // the tests read.
            Main.SelectProject("P-001", "house.ndw", true, false);
            return Main;
        }

        /// <summary>
        /// The list panel is found from its window handle, since ArCalcMain hands out only the
        /// handle.
        /// </summary>
        public ListContainer List => (ListContainer)Control.FromHandle(Main.GetListContainerHandle());

        public override void Dispose()
        {
            // The report hook is removed before the base fixture closes the databases.
            Reports.Install(null);
            base.Dispose();
        }
    }

    [CollectionDefinition("ArCalcDotNetDll")]
    public class ArCalcDotNetDllCollection : ICollectionFixture<ArCalcDotNetDllFixture> { }

    /// <summary>005 ArCalcDotNetDll: the ArCalc add-in's panels, commands and dialogs.</summary>
    [Collection("ArCalcDotNetDll")]
    public class ArCalcDotNetDllTests
    {
        readonly ArCalcDotNetDllFixture fixture;
        readonly ArCalcMain main;

        public ArCalcDotNetDllTests(ArCalcDotNetDllFixture fixture)
        {
            this.fixture = fixture;
            // Start runs for each test, so every test gets a fresh ArCalcMain over freshly loaded
            // data.
            main = fixture.Start();
        }

        static CadObjectMod CadObject(string cadId) => CadVariantBroker.GetObjectByCADId(cadId);

        static CostElementMod Element(string name) => CostElementBroker.GetCostElementByName(name);

        /// <summary>
        /// Runs show, which opens modal forms, and answers them one after the other: each answer is
        /// tried on the modal form on top until it says it is done with it. An answer runs after
        /// the timer's tick, so that a form it opens in turn is answered by the next answer.
        /// </summary>
        static void Answering(Action show, params Func<Form, bool>[] answers)
        {
            // next is the index of the answer to try, and ticks counts ticks since the last answer
            // that succeeded. busy is set while an answer waits to run on the form, and failed
            // keeps the first exception an answer throws.
            int next = 0, ticks = 0;
            bool busy = false;
            Exception failed = null;
            // A Windows Forms timer ticks on the UI thread, even inside the message loop of a
            // modal form that show is blocked in, which lets it reach that form.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form in OpenForms is taken as the one on top, and the
                // next answer goes to it.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (form == null || busy)
                    return;
                // a form no answer fits is closed after a while, and the count below tells
                if (++ticks > 200)
                {
                    // At 50 ms a tick, more than 200 ticks without a successful answer is about
                    // ten seconds. Closing the form lets show return, and the final assertion then
                    // reports how many answers ran.
                    form.Close();
                    return;
                }
                // Once every answer is used, later forms are left alone until the tick limit
                // closes them.
                if (next >= answers.Length)
                    return;
                // The index is copied, so the callback tries the answer chosen at this tick even
                // if next changes meanwhile.
                int index = next;
                busy = true;
                // BeginInvoke runs the answer after the tick handler returns, so an answer that
                // opens a modal form of its own does not block inside this tick.
                form.BeginInvoke((Action)(() =>
                {
                    // busy and next are updated before the answer runs. An answer that opens
                    // another modal form stays inside it until that form closes, and the ticks
                    // meanwhile must be free to answer the new form with the following answer.
                    busy = false;
                    next = index + 1;
                    try
                    {
                        // A false answer is tried again on a later tick, unless a nested form has
                        // already moved next on. A true one resets the tick count.
                        if (!answers[index](form) && next == index + 1)
                            next = index;
                        else
                            ticks = 0;
                    }
                    catch (Exception e2)
                    {
                        // a failed check fails the test and does not wait for the form to time out
                        failed ??= e2;
                        form.Close();
                    }
                }));
            };
            timer.Start();
            try
            {
                // show blocks while its modal forms are open, and the timer answers them in the
                // meantime.
                show();
            }
            finally
            {
                timer.Dispose();
            }
            if (failed != null)
                throw failed;
            // Every answer must have been used; for example, "answered 1 of 2" means the second
            // form never came.
            Assert.True(answers.Length == next, $"answered {next} of {answers.Length}");
        }

        /// <summary>Clicks the button of the form whose text is one of the given ones (a message box's Yes/OK).</summary>
        static Func<Form, bool> Press(params string[] texts) => form =>
        {
            // All nested controls are searched, and the & of mnemonics is dropped, so "Yes"
            // matches "&Yes". Several texts cover message boxes in English or German, as with Yes
            // and Ja.
            Button button = Controls(form).OfType<Button>().FirstOrDefault(b => texts.Contains(b.Text.Replace("&", "")));
            button?.PerformClick();
            // Returns false when no such button is on the form, so Answering tries the same answer
            // again on a later tick.
            return button != null;
        };

        /// <summary>
        /// Depth first: each control is followed by all of its descendants.
        /// </summary>
        static IEnumerable<Control> Controls(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        [Fact]
        public void ListFollowsTheProjectAndTheDrawingsObjects()
        {
            // The toggle takes no argument, so the finally block calls it again to return to the
            // former setting.
            main.ToggleShowAllObjectKinds();
            try
            {
                main.SelectCadObjectList(new List<string> { "R1", "W1" });
                Assert.Equal(new[] { "R1", "W1" }, main.GetSelectedObjs().OrderBy(id => id));

                // the drawing gets wall W2, changes W1 and deletes W2 again
                ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT", new object[] { 3, 1, "W2", ArCalcCadFixture.Wall, "", 9L, 0 });
                // Words such as NEWW2 put the kind of change before the CAD id; the spaces around
                // the word are accepted.
                main.UpdateObjects(" NEWW2 ");
                main.SelectCadObjectList(new List<string> { "W2" });
                Assert.Equal(new[] { "W2" }, main.GetSelectedObjs());

                // W1 is changed and W2 deleted in one call, and the call is expected to go through
                // despite the word XX.
                main.UpdateObjects("MODW1 DELW2 XX");
                // a changed object loses its costs until it is assigned again
                Assert.Empty(CadObject("W1").Costs);
                // W1 was the only source of the type's 3.5, so the type's value drops to 0.
                Assert.Equal(0.0, Element("C 2.1.0.0.3").Value);
                Assert.Null(CadObject("W2"));
                // The deleted W2 is left out of the selection, which keeps only W1.
                main.SelectCadObjectList(new List<string> { "W2", "W1" });
                Assert.Equal(new[] { "W1" }, main.GetSelectedObjs());
            }
            finally
            {
                main.ToggleShowAllObjectKinds();
                // W2's row is removed whether the test passed or not, since Load does not clear
                // CALROREX_CAD_OBJECT.
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_OBJECT WHERE OBJECT_ID = 3");
            }
        }

        [Fact]
        public void CostElementDroppedOnTheDrawingAssignsTheObjectsByItsRule()
        {
            // The drop applies this rule, the wall's volume into C 2.
            Element("C 2").InsertCostAssign(new CostAssignMod(0) { CostName = "C 2", ObjectKindId = ArCalcCadFixture.Wall, ValueKindId = ArCalcCadFixture.Volume, Formula = "&111", Conditions = "" });
            var data = new EliteClipboardData(EliteClipboardData.Types.ArCalc);
            data.AddParam(new ClipboardDataParamString("Value1", "C 2"));
            // The data is packed into a buffer and read back from a DataObject under the
            // CF_ELITE_DND format, so the handlers get it in the form they read from a drop.
            var dropped = new EliteClipboardData(new DataObject("CF_ELITE_DND", data.GetBuffer()));

            var effect = DragDropEffects.None;
            Assert.True(main.HandleDragEnter(10, 10, dropped, ref effect));
            Assert.Equal(DragDropEffects.Move, effect);
            effect = DragDropEffects.None;
            // DragOver with layer data is refused and leaves the effect at None.
            Assert.False(main.HandleDragOver(10, 10, new EliteClipboardData(EliteClipboardData.Types.Layer), ref effect));
            Assert.Equal(DragDropEffects.None, effect);

            // the room has no rule of the element: only the wall gets the cost
            Assert.True(main.HandleDragDrop(10, 10, dropped, new List<string> { "W1", "R1" }));
            // W1 gets 3.5, its volume through formula &111; C 2's value takes it up, and one cost
            // row is stored for object 2.
            Assert.Equal(3.5, CadObject("W1").GetCadObjectCostByName("C 2").Value);
            Assert.Null(CadObject("R1").GetCadObjectCostByName("C 2"));
            Assert.Equal(3.5, Element("C 2").Value);
            Assert.Equal(1L, ArCalcCadFixture.Scalar("SELECT COUNT(*) FROM CALROREX_CAD_OBJECT_COST WHERE COST_NAME = 'C 2' AND OBJECT_ID = 2"));
            // a drop of other data is not the add-in's
            Assert.False(main.HandleDragDrop(10, 10, new EliteClipboardData(EliteClipboardData.Types.Layer), new List<string> { "R1" }));
        }

        [Fact]
        public void EndOfCadClosesTheCostProgramTheAddInStartedAndTheCatalogue()
        {
            // Uses the same folder helper as the cost tests; only version 2023 is registered.
            string dir = ArCalcCostTests.CostProgramFolder();
            string regKey = Bauad.C_RegKeyBauad.TrimEnd('\\');
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(regKey))
                key.CreateSubKey("2023").SetValue(Bauad.C_SubRegKeyIni, dir);
            // With bauad_ekp at 1, the new add-in built below looks for the cost program during
            // InitDB, and the registry key leads it to the folder.
            CadIniBroker.SetIniInt("general", "bauad_ekp", 1);
            var window = new Form();
            try
            {
                // a new add-in finds the cost program and starts it
                var arCalc = new ArCalcMain();
                string connectionString = HostSettings.Get("CadDb");
                Assert.True(arCalc.InitDB(DatabaseConnection.DatabaseType.MySql, connectionString, connectionString, "DE-CH", false));
                var list = (ListContainer)Control.FromHandle(arCalc.GetListContainerHandle());
                list.Parent = window;
                arCalc.ShowListContainer();
                window.Show();
                Assert.True(Bauad.IsRunning);

                // OnEndCad stops the cost program and empties the cost elements and catalogues;
                // the next test's Start reads them again through Load.
                arCalc.OnEndCad();
                Assert.False(Bauad.IsRunning);
                Assert.Empty(CostElementBroker.CostElements);
                Assert.Empty(EkpCatalogueBroker.Catalogues);
            }
            finally
            {
                // The link is reset with SetBauad(-1), as in the cost tests' cleanup, so no link
                // is left for later tests.
                Bauad.SetBauad(-1);
                CadIniBroker.SetIniInt("general", "bauad_ekp", 0);
                Registry.CurrentUser.DeleteSubKeyTree(regKey);
                window.Dispose();
                Directory.Delete(dir, true);
            }
        }
        /// <summary>Answers a file dialog with the path: the name goes into its name box and the dialog is accepted.</summary>
        static Func<Form, bool> FileName(string path) => form =>
        {
            // The name box is taken to be the dialog's drop-down combo box. Returns false when it
            // or an accept button is missing, so Answering tries again on a later tick.
            ComboBox name = Controls(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null || !(form.AcceptButton is Button accept))
                return false;
            name.Text = path;
            accept.PerformClick();
            return true;
        };

        /// <summary>
        /// A unique name in the temp folder; the file itself is not created here.
        /// </summary>
        static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), "arcalc_" + Guid.NewGuid().ToString("N") + extension);

        static T Field<T>(object o, string name) => TestUtil.Field<T>(o, name);

        static void Call(object o, string name, params object[] args) => TestUtil.Call(o, name, args);

        /// <summary>
        /// Each grid page is expected to hold exactly one DataGridView; Single throws otherwise.
        /// </summary>
        static DataGridView Grid(TabPage page) => page.Controls.OfType<DataGridView>().Single();

        [Fact]
        public void ConfigDialogKeepsMaterialsRulesTextsAndIniValues()
        {
            using (var dlg = new ConfigDlg())
            {
                dlg.Show();
                // the page offers the material and the name attribute of the master data
                Assert.Equal(new[] { "Material", "Name" }, Field<ComboBox>(dlg, "cbxAttrId").Items.Cast<CadAttributeIdMod>().Select(a => a.Name));
                // a new material group, named in the tree
                Call(dlg, "btnGroupNew_Click", null, EventArgs.Empty);
                var tree = Field<ArCalcTreeView>(dlg, "tvMaterial");
                var node = (MaterialTreeNode)tree.FirstSelectedNode;
                // OnAfterLabelEdit is called as if the user had typed the name, which stores the
                // group under it.
                Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(node, "Beton"));
                CadSubstValueMod group = CadSubstValueBroker.GetSubstValue("Beton", ArCalcCadFixture.Material, false);
                Assert.Equal(group.Id, node.Id);
                // a synonym of it; another group may not take the same name
                Call(dlg, "btnSynonymNew_Click", null, EventArgs.Empty);
                Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(tree.FirstSelectedNode, "Stahlbeton"));
                Assert.NotNull(group.GetSynonym("Stahlbeton"));
                tree.FirstSelectedNode = node;
                Call(dlg, "btnGroupNew_Click", null, EventArgs.Empty);
                var second = (MaterialTreeNode)tree.FirstSelectedNode;
                // Naming a second group Beton brings up a message box, answered with OK, and the
                // group keeps its default name.
                Answering(() => Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(second, "Beton")), Press("OK"));
                Assert.Equal(ArCalcText.IDS_NEW_GROUP, CadSubstValueBroker.GetGroup(second.Id).Value);

                // a rule of the load-bearing wall construction with that material
                var tabs = Field<TabControl>(dlg, "tabConfig");
                tabs.SelectedTab = Field<TabPage>(dlg, "tabPagePartition");
                Call(dlg, "buttonPartitionAdd_Click", null, EventArgs.Empty);
                DataGridView rules = Grid(Field<TabPage>(dlg, "tabPageWallPartitionConstruction"));
                rules.Rows[0].Cells[0].Value = "Beton";
                CadRuleMod rule = CadRuleBroker.Rules.Values.Single(r => r.RuleKind == ArCalcCadConst.Rule.Kind.WallPartitionConstruction);
                // The rule's first parameter, subst_rule_id, holds the material group's id.
                Assert.Equal(group.Id.ToString(), CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(rule.Id, 1, "subst_rule_id").ParamValue);
                // a plaster thickness rule, the thickness in the drawing's unit (m)
                tabs.SelectedTab = Field<TabPage>(dlg, "tabPagePlasterThickness");
                Call(dlg, "buttonAddPlasterThickness_Click", null, EventArgs.Empty);
                DataGridView thickness = Grid(Field<TabPage>(dlg, "tabPagePlasterThickness"));
                thickness.Rows[0].Cells[0].Value = "Beton";
                thickness.Rows[0].Cells[1].Value = "0.015";
                CadRuleMod plaster = CadRuleBroker.Rules.Values.Single(r => r.RuleKind == ArCalcCadConst.Rule.Kind.PlasterThickness);
                // The thickness is the rule's second parameter, stored as the text 0.015.
                Assert.Equal("0.015", CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(plaster.Id, 2, "plaster_thickness").ParamValue);
                tabs.SelectedTab = Field<TabPage>(dlg, "tpRules");
                // Both rules are listed. Removing the partition rule afterwards also takes it out
                // of the broker.
                Assert.Equal(2, Field<ListBox>(dlg, "lbxRules").Items.Count);
                tabs.SelectedTab = Field<TabPage>(dlg, "tabPagePartition");
                // The removal works on the current cell's row, so the current cell is set first.
                rules.CurrentCell = rules.Rows[0].Cells[0];
                Call(dlg, "buttonPartitionRemove_Click", null, EventArgs.Empty);
                Assert.False(CadRuleBroker.HasRule(rule.Id));

                // a craft renamed on the texts page, an INI value changed
                DataGridView crafts = Field<DataGridView>(dlg, "dvCraft");
                DataGridViewRow masonry = crafts.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells[0].Value == ArCalcCadFixture.Masonry);
                masonry.Cells[1].Value = "Maurerarbeiten";
                // The handler is called by hand, because setting a cell's Value raises no
                // validation event.
                Call(dlg, "dvCraft_CellValidated", crafts, new DataGridViewCellEventArgs(1, masonry.Index));
                Assert.Equal("Maurerarbeiten", CadCraftBroker.GetCraftById(ArCalcCadFixture.Masonry).Name);
                // The craft's name is set back, since every test of the collection uses the same
                // database.
                masonry.Cells[1].Value = "Mauerwerk";
                Call(dlg, "dvCraft_CellValidated", crafts, new DataGridViewCellEventArgs(1, masonry.Index));
                DataGridView ini = Field<DataGridView>(dlg, "dvIni");
                DataGridViewRow precision = ini.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == "precision");
                precision.Cells[3].Value = "4";
                Call(dlg, "dvIni_CellValidated", ini, new DataGridViewCellEventArgs(3, precision.Index));
                Assert.Equal(4, CadIniBroker.GetIniInt("general", "precision", 0));
                // The precision goes back to 5 through the broker directly.
                CadIniBroker.SetIniString("general", "precision", "5");
            }
        }

        [Fact]
        public void OptionPresetsAreSavedLoadedAndAppliedToTheProject()
        {
            using (var dlg = new ConfigDlg())
            {
                dlg.Show();
                DataGridView options = Field<DataGridView>(dlg, "dvOption");
                // value is the index of the optValue column. Row 0 holds option 1, whose master
                // value is 0.5; the project value written next is 0.75.
                int value = Field<DataGridViewColumn>(dlg, "optValue").Index;
                // the project's own value
                options.Rows[0].Cells[value].Value = "0.75";
                Call(dlg, "dvOption_CellEndEdit", options, new DataGridViewCellEventArgs(value, 0));
                Assert.Equal(0.75, ArCalcCadFixture.Scalar("SELECT VALUE FROM CALROREX_CAD_OPTION_PROJECT WHERE OPTION_ID = 1 AND PROJECT_ID = 1"));

                // saved as a new preset
                Call(dlg, "btnOptionPresetAdministration_Click", null, EventArgs.Empty);
                var presets = Field<ComboBox>(dlg, "cbxOptionPreset");
                // SelectedIndex -1 clears the choice, so the typed name saves a new preset rather
                // than overwriting one.
                presets.SelectedIndex = -1;
                presets.Text = "Vorgabe A";
                Call(dlg, "btnSaveOptionPreset_Click", null, EventArgs.Empty);
                CadOptionPresetMod preset = CadOptionPresetBroker.Presets.Values.Single(p => p.Name == "Vorgabe A");
                Assert.Equal(0.75, preset.OptionValues[1].Value);
                Call(dlg, "btnFinishOptionPreset_Click", null, EventArgs.Empty);

                // Delete gives the master value back
                options.CurrentCell = options.Rows[0].Cells[value];
                // Delete in the value cell removes the project's value, which brings back the
                // master value 0.5.
                Call(dlg, "dvOption_KeyDown", options, new KeyEventArgs(Keys.Delete));
                Assert.Equal(0.5, CadOptionBroker.Options[1].Value);

                // the preset is loaded and applied: the value again, and the project knows its preset
                presets.SelectedItem = presets.Items.Cast<CadOptionPresetMod>().Single(p => p.Id == preset.Id);
                // Whatever type the cell holds, it is compared as invariant-culture text, so a
                // decimal comma cannot break the check.
                Assert.Equal("0.75", Convert.ToString(options.Rows[0].Cells[value].Value, System.Globalization.CultureInfo.InvariantCulture));
                Call(dlg, "btnApplyOptionPreset_Click", null, EventArgs.Empty);
                Assert.Equal(0.75, CadOptionBroker.Options[1].Value);
                Assert.Equal(preset.Id, CadOptionPresetBroker.GetProjectPreset(1).PresetId);
                // reset: the master values and no preset
                Call(dlg, "btnResetOptionPreset_Click", null, EventArgs.Empty);
                Assert.Equal(0.5, CadOptionBroker.Options[1].Value);
                Assert.Null(CadOptionPresetBroker.GetProjectPreset(1));
            }
        }

        /// <summary>
        /// Ticks the one list item of that name; Single fails the test when the preset is missing
        /// or listed twice.
        /// </summary>
        static void CheckPreset(OptionImportExportDlg dlg, string name) =>
            Field<ListView>(dlg, "lbPreset").Items.Cast<ListViewItem>().Single(i => i.Text == name).Checked = true;

        [Fact]
        public void OptionPresetsAndMappingsTravelThroughTheImportExportDialogs()
        {
            string options = TempFile(".xml"), mappings = TempFile(".xml");
            try
            {
                // A preset of the current options is written and the broker read again, so the
                // dialog lists it.
                new CadOptionPresetMod(0, "Vorgabe B", CadOptionBroker.Options).WriteToDB(true);
                CadOptionPresetBroker.ReadPresets();
                using (var dlg = new ConfigDlg())
                {
                    // Export asks for the presets first and then for the file; import asks the
                    // other way round, so the answers are ordered to match.
                    dlg.Show();
                    // export: the preset with the project's options
                    Answering(() => Call(dlg, "btnExportOptions_Click", null, EventArgs.Empty),
                              form => { if (!(form is OptionImportExportDlg export)) return false; CheckPreset(export, "Vorgabe B"); Field<Button>(export, "buttonOk").PerformClick(); return true; },
                              FileName(options));
                    // import: the preset comes again, named after the day of the export
                    Answering(() => Call(dlg, "btnImportOptions_Click", null, EventArgs.Empty),
                              FileName(options),
                              form => { if (!(form is OptionImportExportDlg import)) return false; CheckPreset(import, "Vorgabe B"); Field<Button>(import, "buttonOk").PerformClick(); return true; });
                    // The existing preset and its imported copy make two.
                    Assert.Equal(2, CadOptionPresetBroker.Presets.Values.Count(p => p.Name.StartsWith("Vorgabe B")));

                    // a mapping of the project is exported and imported again after it was removed
                    var mapping = new CadMatProdMappingMod { ProjectId = 1, Source = CadMatProdMappingSourceBroker.Get(1), Type = CadMatProdMappingTypeBroker.Types[0] };
                    mapping.Material.Name = "Beton";
                    mapping.Context.Name = "*";
                    mapping.Value.Guid = "epd-1";
                    mapping.Save();
                    // The brokers are read again so the export dialog sees the saved mapping.
                    ArCalcCadConfig.ReadCadMatProdMappingBrokers();
                    Answering(() => Call(dlg, "btnExportMappings_Click", null, EventArgs.Empty),
                              form => { if (!(form is MappingImportExportDlg export)) return false; export.ProjectChecked = true; Field<Button>(export, "buttonOk").PerformClick(); return true; },
                              FileName(mappings));
                    // The table is emptied, so a value found after the import can only come from
                    // the file.
                    ArCalcCadFixture.Sql("DELETE FROM ECAD_MAT_PROD_MAPPING");
                    Answering(() => Call(dlg, "btnImportMappings_Click", null, EventArgs.Empty),
                              FileName(mappings),
                              form => { if (!(form is MappingImportExportDlg import)) return false; import.AllChecked = true; Field<Button>(import, "buttonOk").PerformClick(); return true; });
                    Assert.Equal("epd-1", ArCalcCadFixture.Scalar("SELECT VALUE FROM ECAD_MAT_PROD_MAPPING WHERE PROJECT_ID = 1"));
                }
            }
            finally
            {
                File.Delete(options);
                File.Delete(mappings);
            }
        }

        [Fact]
        public void MappingsAreAddedChangedFilteredAndRemovedOnTheirPage()
        {
            using (var dlg = new ConfigDlg())
            {
                dlg.Show();
                Field<TabControl>(dlg, "tabConfig").SelectedTab = Field<TabPage>(dlg, "tabPageMapping");
                DataGridView grid = Grid(Field<TabPage>(dlg, "tabPageMapping"));
                Call(dlg, "btnAddMapping_Click", null, EventArgs.Empty);
                // the new row's material is typed in its editor: here the values are set directly
                grid.EndEdit();
                DataGridViewRow row = grid.Rows[grid.RowCount - 1];
                row.Cells[0].Value = "Beton";
                // The first item of column 3's combo box is used as the mapping type.
                row.Cells[3].Value = ((DataGridViewComboBoxColumn)grid.Columns[3]).Items[0];
                row.Cells[4].Value = "epd-1";
                // valid now: stored for the project, with the material's guid from the drawing
                Assert.Equal("epd-1", ArCalcCadFixture.Scalar("SELECT VALUE FROM ECAD_MAT_PROD_MAPPING WHERE PROJECT_ID = 1 AND GUID = '6f1c2a10-0000-4000-8000-000000000002'"));
                row.Cells[4].Value = "epd-2";
                // Changing the value cell again updates the same stored row.
                Assert.Equal("epd-2", ArCalcCadFixture.Scalar("SELECT VALUE FROM ECAD_MAT_PROD_MAPPING WHERE PROJECT_ID = 1"));

                var filter = Field<utilUIDotNet.UserControls.UserControlDataFilter>(dlg, "dataFilter");
                // Ziegel does not match the row's Beton, so the row is hidden; Beton shows it
                // again.
                Field<TextBox>(filter, "textBox").Text = "Ziegel";
                Call(filter, "Commit");
                Assert.False(row.Visible);
                Field<TextBox>(filter, "textBox").Text = "Beton";
                Call(filter, "Commit");
                Assert.True(row.Visible);

                // The removal acts on the current row.
                grid.CurrentCell = row.Cells[0];
                Call(dlg, "btnRemoveMapping_Click", null, EventArgs.Empty);
                Assert.Equal(0L, ArCalcCadFixture.Scalar("SELECT COUNT(*) FROM ECAD_MAT_PROD_MAPPING"));
            }
        }

        [Fact]
        public void ProjectDialogDeletesProjectsAndVariantsAndResetsPreviews()
        {
            // Project 7 with two variants and one preview picture.
            ArCalcCadFixture.Rows("CALROREX_CAD_PROJECT", new object[] { 7, ArCalcCadFixture.Norm, "P-007", "Altbau", "", null, null });
            ArCalcCadFixture.Rows("CALROREX_CAD_VARIANT", new object[] { 70, 7, "alt.ndw", null, null, null }, new object[] { 71, 7, "alt-b.ndw", null, null, null });
            ArCalcCadFixture.Rows("CALROREX_CAD_PICTURE", new object[] { 1, new byte[] { 1 }, 1 });
            using (var dlg = new ProjectDlg())
            {
                dlg.Show();
                var tree = Field<ArCalcTreeView>(dlg, "tvProject");
                TreeNode project = tree.Nodes.Find("P-007", false).Single();
                tree.FirstSelectedNode = project.Nodes.Cast<TreeNode>().Single(n => n.Text == "alt-b.ndw");
                // With a variant node picked, only that variant is deleted.
                Call(dlg, "btnDelElem_Click", null, EventArgs.Empty);
                Assert.Equal(1L, ArCalcCadFixture.Scalar("SELECT COUNT(*) FROM CALROREX_CAD_VARIANT WHERE PROJECT_ID = 7"));
                // The project node is looked up again, because the tree is loaded anew after a
                // delete.
                tree.FirstSelectedNode = tree.Nodes.Find("P-007", false).Single();
                Call(dlg, "btnDelElem_Click", null, EventArgs.Empty);
                Assert.Equal(0L, ArCalcCadFixture.Scalar("SELECT COUNT(*) FROM CALROREX_CAD_PROJECT WHERE PROJECT_ID = 7"));
                Assert.Empty(tree.Nodes.Find("P-007", false));
                Assert.True(dlg.DeletedSomething);

                // Deleting the previews asks for confirmation, answered with Yes or Ja.
                Answering(() => Call(dlg, "btnDelPrevs_Click", null, EventArgs.Empty), Press("Yes", "Ja"));
                Assert.Equal(0L, ArCalcCadFixture.Scalar("SELECT COUNT(*) FROM CALROREX_CAD_PICTURE"));
            }
        }

        [Fact]
        public void ProjectDialogDeletesOnlyWhatIsPicked()
        {
            ArCalcCadFixture.Rows("CALROREX_CAD_PROJECT", new object[] { 8, ArCalcCadFixture.Norm, "P-008", "Anbau", "", null, null },
                new object[] { 9, ArCalcCadFixture.Norm, "P-009", "Garage", "", null, null });
            using (var dlg = new ProjectDlg())
            {
                dlg.Show();
                var tree = Field<ArCalcTreeView>(dlg, "tvProject");
                tree.FirstSelectedNode = tree.Nodes.Find("P-008", false).Single();
                Call(dlg, "btnDelElem_Click", null, EventArgs.Empty);
                // the tree is loaded again with nothing picked: the next Delete asks for a pick
                Answering(() => Call(dlg, "btnDelElem_Click", null, EventArgs.Empty), Press("OK"));
            }
            // GROUP_CONCAT over both ids returns only P-009: P-008 is gone, and nothing else was
            // deleted.
            Assert.Equal("P-009", ArCalcCadFixture.Scalar("SELECT GROUP_CONCAT(NUMBER) FROM CALROREX_CAD_PROJECT WHERE PROJECT_ID IN (8, 9)"));
            // P-009 is removed by hand, since Load clears no project rows.
            ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_PROJECT WHERE PROJECT_ID = 9");
        }

        [Theory]
        [InlineData(true)]
        // the edition the host ships loads no catalogue: the assignments are copied all the same
        [InlineData(false)]
        public void VariantDialogCopiesTheAssignmentsOfAnotherVariant(bool catalogue)
        {
            // Clearing the cost elements reproduces the edition without a catalogue.
            if (!catalogue)
                CostElementBroker.CostElements.Clear();
            // A building, a storey and a wall W1 carrying a C 2 cost are added, so the dialog has
            // assignments to copy from.
            ArCalcCadFixture.Rows("CALROREX_CAD_BUILDING", new object[] { 1, 2, 2, "Haus", "", 0.0 });
            ArCalcCadFixture.Rows("CALROREX_CAD_STOREY", new object[] { 2, 2, 0, "EG", 2.8, 0.0, 3.0, 0.2, 0.0 });
            ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT", new object[] { 4, 2, "W1", ArCalcCadFixture.Wall, "", 4L, 0 });
            ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT_COST", new object[] { 4, 0, 9000, "C 2", 0, "&111", true, 0.0 });
            try
            {
                // copy: the variant's assignments are replaced by those of house-b.ndw
                Answering(() => main.ManageVariants(), Press("OK"), Press("Yes", "Ja"));
                Assert.Equal(new[] { "C 2" }, CadObject("W1").Costs.Keys);
                Assert.Empty(CadObject("R1").Costs);
                // Only with a catalogue is C 2 in the broker to take up W1's 3.5.
                if (catalogue)
                    Assert.Equal(3.5, Element("C 2").Value);
            }
            finally
            {
                // Object 4's cost row is not deleted here, because Load in the next test's Start
                // empties that table.
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_OBJECT WHERE OBJECT_ID = 4");
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_STOREY WHERE STOREY_ID = 2");
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_BUILDING WHERE BUILDING_ID = 2");
            }
        }

        [Fact]
        public void ProjectOptionsAndOverridesAreStoredAndOverridesTravelAsXml()
        {
            using (var dlg = new ProjectOptionDlg())
            {
                dlg.Show();
                Field<TextBox>(dlg, "textBoxCadastralCommunity").Text = "Musterdorf";
                Field<TextBox>(dlg, "textBoxPropertySize").Text = "812";
                // Calling the OK handler stores the texts as the project's attribute and value.
                Call(dlg, "buttonOk_Click", null, EventArgs.Empty);
            }
            Assert.Equal("Musterdorf", ArCalcCadFixture.Scalar("SELECT VALUE FROM CALROREX_CAD_PROJECT_ATTRIBUTE WHERE PROJECT_ID = 1 AND VALUE = 'Musterdorf'"));
            Assert.Contains(CadProjectValueBroker.Values, v => v.Value == 812);

            Func<string, string> setting = Cutil2dll.NativeHost.Setting;
            // Buildings is answered as building:storeys pairs separated by semicolons: Haus with
            // EG and OG, and Garage with EG.
            Cutil2dll.NativeHost.Setting = key => key == "Buildings" ? "Haus:EG,OG;Garage:EG" : setting(key);
            string file = TempFile(".xml");
            try
            {
                using (var dlg = new ProjectOverrideDlg())
                {
                    dlg.Show();
                    // the garage does not count for the coverage ratio, the upper storey is a full storey
                    Field<ListView>(dlg, "lbAreaCoverageRatio").Items[1].Checked = false;
                    DataGridView storeys = Field<DataGridView>(dlg, "gridFullStorey");
                    // Row 1 of the storey grid is taken to be Haus OG, and 1 in column 1 marks it
                    // as a full storey, as the checks after storing expect.
                    storeys.Rows[1].Cells[1].Value = 1;
                    Call(dlg, "gridFullStorey_CellEndEdit", storeys, new DataGridViewCellEventArgs(1, 1));
                    // The state is saved to the file and then changed again, so the stored result
                    // shows that the import took the file's state.
                    Answering(() => Call(dlg, "buttonExport_Click", null, EventArgs.Empty), FileName(file));
                    // changed again, then the file's state is imported and stored
                    Field<ListView>(dlg, "lbAreaCoverageRatio").Items[1].Checked = true;
                    Answering(() => Call(dlg, "buttonImport_Click", null, EventArgs.Empty), FileName(file));
                    Call(dlg, "buttonOk_Click", null, EventArgs.Empty);
                }
                // The broker is read again from the database, so the checks see what OK stored.
                CadProjectOverrideBroker.ReadOverrides();
                CadProjectOverride stored = CadProjectOverrideBroker.ProjectOverride;
                Assert.True(stored.IgnoreAreaCoverageRatio("Garage"));
                Assert.False(stored.IgnoreAreaCoverageRatio("Haus"));
                Assert.True(stored.GetFullStoreyOverride("Haus", "OG", out bool full) && full);
            }
            finally
            {
                Cutil2dll.NativeHost.Setting = setting;
                File.Delete(file);
            }
        }

        [Fact]
        public void AllBoxOfTheCoverageRatioIsStoredForEveryBuilding()
        {
            Func<string, string> setting = Cutil2dll.NativeHost.Setting;
            Cutil2dll.NativeHost.Setting = key => key == "Buildings" ? "Haus:EG;Garage:EG" : setting(key);
            try
            {
                // unchecked: no building counts for the coverage ratio; checked again: all count
                foreach (bool all in new[] { false, true })
                {
                    using (var dlg = new ProjectOverrideDlg())
                    {
                        dlg.Show();
                        CheckBox box = Field<CheckBox>(dlg, "cbxAreaCoverageRatioAll");
                        // as a click sets it (under Mono, setting Checked raises no CheckStateChanged)
                        box.CheckState = all ? CheckState.Unchecked : CheckState.Checked;
                        box.CheckState = all ? CheckState.Checked : CheckState.Unchecked;
                        Call(dlg, "buttonOk_Click", null, EventArgs.Empty);
                    }
                    CadProjectOverrideBroker.ReadOverrides();
                    // Unchecked, both buildings are ignored for the coverage ratio; checked,
                    // neither is.
                    Assert.Equal(!all, CadProjectOverrideBroker.ProjectOverride.IgnoreAreaCoverageRatio("Haus"));
                    Assert.Equal(!all, CadProjectOverrideBroker.ProjectOverride.IgnoreAreaCoverageRatio("Garage"));
                }
            }
            finally
            {
                Cutil2dll.NativeHost.Setting = setting;
            }
        }

        [Fact]
        public void SynonymReportAsksWhereToGoAndIsWritten()
        {
            CadSubstValueBroker.CreateSynonym(CadSubstValueBroker.CreateGroup("Holz", ArCalcCadFixture.Material), "Fichte", ArCalcCadFixture.Material);
            string synonyms = TempFile(".xlsx");
            try
            {
                // The file dialog comes first, then a message box answered with OK.
                Answering(() => ArCalcMain.GenerateSynonymReport(), FileName(synonyms), Press("OK"));
                Assert.True(File.Exists(synonyms));
            }
            finally
            {
                File.Delete(synonyms);
            }
        }

        [Fact]
        public void ReportEntryListsTheShippedReportsAndWritesTheWallsOfTheState()
        {
            string output = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "arcalc_out_" + Guid.NewGuid().ToString("N"))).FullName;
            // the wall is of the state the dialog offers first (Bestand)
            ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT_ATTRIBUTE", new object[] { 2, 52, 48, 0, "existence" });
            // The variant is read again so that the new attribute belongs to its objects.
            CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
            ExcelReportStatus status = null;
            try
            {
                Answering(() => Program.Open("ArCalcReports", null), form =>
                {
                    if (!(form is ReportDlg dlg))
                        return false;
                    var list = Field<ListBox>(dlg, "lbxReports");
                    // Exactly these reports are expected, in this order; index 1 is 1.2Wände.
                    Assert.Equal(new[] { "1.1Räume", "1.2Wände", "9.1Synonyme" }, list.Items.Cast<object>().Select(r => r.ToString()));
                    list.ClearSelected();
                    list.SelectedIndex = 1;
                    dlg.DestinationPath = output;
                    dlg.OpenReports = false;
                    // The report runs silently into the temp folder and is not opened afterwards.
                    dlg.Silent = ReportDlg.eSilent.Yes;
                    // The output lines are cleared, so the later check sees only this run's
                    // summary.
                    ArCalc2Dll.CallArCalc2Dll.Output.Clear();
                    Call(dlg, "buttonCreate_Click", null, EventArgs.Empty);
                    // One report was chosen, so exactly one status is expected.
                    status = dlg.ReportStatusList.Single();
                    dlg.Close();
                    return true;
                });
                Assert.True(status.Success == ExcelReportStatus.eSuccess.Yes, status.ToString());
                // the silent run tells its summary on the CAD program's output line
                Assert.Contains(ArCalc2Dll.CallArCalc2Dll.Output, m => m.Contains("1") && m.Contains("0"));
                // The single xlsx in the folder is opened read-only, and its shared strings are
                // searched for the title, the wall and Kalksandstein.
                using (var doc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(Directory.GetFiles(output, "*.xlsx").Single(), false))
                {
                    string text = doc.WorkbookPart.SharedStringTablePart.SharedStringTable.InnerText;
                    Assert.Contains("Wände", text);
                    Assert.Contains("W1", text);
                    Assert.Contains("Kalksandstein", text);
                }
            }
            finally
            {
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_OBJECT_ATTRIBUTE WHERE OBJECT_ATTRIBUTE_ID = 52");
                Directory.Delete(output, true);
            }
        }

        [Fact]
        public void UnknownMaterialsOfTheDrawingJoinAGroup()
        {
            ArCalcCadFixture.Rows("CALROREX_CAD_SUBST_UNKNOWN", new object[] { 1, 1, ArCalcCadFixture.Material, "Porenbeton" });
            CadSubstValueMod group = CadSubstValueBroker.CreateGroup("Beton", ArCalcCadFixture.Material);
            CadVariantBroker.CadVariant.ResetUnknownValues();
            // ShowUnknownMaterialDlg runs inside show, so its assertion is checked after the
            // dialog closes.
            Answering(() => Assert.True(main.ShowUnknownMaterialDlg()), form =>
            {
                if (!(form is UnknownMatDlg dlg))
                    return false;
                var list = Field<ListBox>(dlg, "lbxMat");
                Assert.Equal(new[] { "Porenbeton" }, list.Items.Cast<string>());
                // The group node is looked up by its id as key and, when that finds nothing, by
                // its text.
                Field<ArCalcTreeView>(dlg, "tvMat").FirstSelectedNode = Field<ArCalcTreeView>(dlg, "tvMat").Nodes.Find(group.Id.ToString(), false).FirstOrDefault()
                    ?? Field<ArCalcTreeView>(dlg, "tvMat").Nodes.Cast<TreeNode>().Single(n => n.Text == "Beton");
                list.SelectedIndex = 0;
                // A nested Answering answers the confirmation; meanwhile the outer one has no
                // answers left and only counts ticks.
                Answering(() => Call(dlg, "btnAssign_Click", null, EventArgs.Empty), Press("Yes", "Ja"));
                Assert.Empty(list.Items);
                Assert.NotNull(group.GetSynonym("Porenbeton"));
                // the new synonym dragged from the tree onto the list is given back
                var tree = Field<ArCalcTreeView>(dlg, "tvMat");
                tree.FirstSelectedNode = tree.FirstSelectedNode.Nodes[0];
                // The drop handler is called with the synonym node as its data, the way a drag
                // from the tree delivers it.
                Call(dlg, "lbxMat_DragDrop", list, new DragEventArgs(new DataObject(tree.FirstSelectedNode), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(new[] { "Porenbeton" }, list.Items.Cast<string>());
                dlg.Close();
                return true;
            });
            // The dropped synonym stays removed from the group after the dialog closes.
            Assert.Null(group.GetSynonym("Porenbeton"));
        }

        [Fact]
        public void AutomaticAssignmentShowsItsProgressAsksForOneOfSeveralRulesAndCanBeCancelled()
        {
            // Two wall rules of C 2, the volume and twice the volume, plus a room rule of C that
            // needs an area over 100.
            Element("C 2").InsertCostAssign(new CostAssignMod(0) { CostName = "C 2", ObjectKindId = ArCalcCadFixture.Wall, ValueKindId = ArCalcCadFixture.Volume, Formula = "&111", Conditions = "" });
            Element("C 2").InsertCostAssign(new CostAssignMod(0) { CostName = "C 2", ObjectKindId = ArCalcCadFixture.Wall, ValueKindId = ArCalcCadFixture.Volume, Formula = "&111*2", Conditions = "" });
            Element("C").InsertCostAssign(new CostAssignMod(0) { CostName = "C", ObjectKindId = ArCalcCadFixture.Room, ValueKindId = ArCalcCadFixture.Area, Formula = "&24", Conditions = "&24 > 100" });
            ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT", new object[] { 3, 1, "W2", ArCalcCadFixture.Wall, "", 9L, 0 });
            ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT_VALUE", new object[] { 3, 3, ArCalcCadFixture.Volume, 0, 2.0 });
            try
            {
                // The project is selected again so that the new wall W2 and its volume are read.
                main.SelectProject("P-001", "house.ndw", true, false);
                // two rules of C 2 apply to wall W1: the second is chosen while the progress shows W1;
                // the room's rule of C does not meet its condition; cancelled, W2 is left
                Answering(() => main.AssignCadObjects(), form =>
                {
                    if (!(form is CostSelectDlg select))
                        return false;
                    AssignerDlg progress = Application.OpenForms.OfType<AssignerDlg>().Single();
                    Assert.Equal(CadObject("W1").DisplayText, Field<TextBox>(progress, "tbCadObj").Text);
                    // While the rule choice is open, the cancel button is disabled. Its handler is
                    // called anyway, and the run is expected to stop after W1.
                    Assert.False(Field<Button>(progress, "btnCancel").Enabled);
                    Call(progress, "btnCancel_Click", null, EventArgs.Empty);
                    // Index 1 is the second rule, &111*2, so W1's volume of 3.5 gives 7.0.
                    Field<ListBox>(select, "lbxAssigns").SelectedIndex = 1;
                    Field<Button>(select, "btnOk").PerformClick();
                    return true;
                });
                Assert.Equal(7.0, CadObject("W1").GetCadObjectCostByName("C 2").Value);
                // R1's area of 20.5 fails the condition &24 > 100, so C gets no cost.
                Assert.Null(CadObject("R1").GetCadObjectCostByName("C"));
                Assert.Null(CadObject("W2").GetCadObjectCostByName("C 2"));
            }
            finally
            {
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_OBJECT_VALUE WHERE OBJECT_ID = 3");
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_OBJECT WHERE OBJECT_ID = 3");
            }
        }

        [Fact]
        public void CatalogueNodesInsertEditAndDeleteTheirRules()
        {
            // Rules are made on the node selected in the list panel's catalogue tree.
            var tree = Field<ArCalcTreeView>(fixture.List, "tvCatalogue");
            tree.FirstSelectedNode = tree.FindNode("C 2.1");
            Answering(() => main.NewCostAssign(), form =>
            {
                if (!(form is CostAssignDlg dlg))
                    return false;
                var kinds = Controls(dlg).OfType<ComboBox>().ToList();
                // By their order in the control tree, the first combo box is the object kind and
                // the second the value kind.
                kinds[0].SelectedItem = CadObjectKindBroker.GetObjectKindById(ArCalcCadFixture.Room);
                kinds[1].SelectedItem = CadValueKindBroker.GetValueKindById(ArCalcCadFixture.Area);
                // The formula is typed with the value kind's name and stored with its code, so
                // Fläche becomes &24.
                Controls(dlg).OfType<TextBox>().First().Text = "Fläche * 1.1";
                ((Button)dlg.AcceptButton).PerformClick();
                return true;
            });
            CostAssignMod rule = Element("C 2.1").CostAssigns.Values.Single();
            Assert.Equal(ArCalcCadFixture.Room, rule.ObjectKindId);
            Assert.Equal("&24*1.1", rule.Formula.Replace(" ", ""));
            var ruleNode = (CatalogueTreeNode)tree.FindNode("C 2.1").Nodes[0];
            // The new rule appears as the first child of C 2.1, and that node carries the rule's
            // id.
            Assert.Equal(rule.Id, ruleNode.AssignId);

            tree.FirstSelectedNode = ruleNode;
            Answering(() => main.ModCostAssign(), form =>
            {
                if (!(form is CostAssignDlg dlg))
                    return false;
                // The last text box holds the condition, which is stored as &24>10.
                Controls(dlg).OfType<TextBox>().Last().Text = "Fläche > 10";
                ((Button)dlg.AcceptButton).PerformClick();
                return true;
            });
            Assert.Equal("&24>10", CostAssignBroker.GetCostAssign(rule.Id).Conditions.Replace(" ", ""));

            tree.FirstSelectedNode = tree.FindNode("C 2.1").Nodes[0];
            Answering(() => main.DelCostAssign(), Press("Yes", "Ja"));
            Assert.Empty(Element("C 2.1").CostAssigns);
            Assert.Null(CostAssignBroker.GetCostAssign(rule.Id));
        }

        [Fact]
        public void BentleyProjectIsCreatedOrUpdatedByNumber()
        {
            // A second call with the same number returns the same id and overwrites the
            // description.
            int id = main.UpdateProject("B-100", "Bentley", "erste Fassung");
            Assert.Equal(id, main.UpdateProject("B-100", "Bentley", "zweite Fassung"));
            Assert.Equal("zweite Fassung", ArCalcCadFixture.Scalar("SELECT DESCRIPTION FROM CALROREX_CAD_PROJECT WHERE PROJECT_ID = @p0", id));
            ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_PROJECT WHERE PROJECT_ID = @p0", id);
            // the panels are docked by their window handles
            Assert.IsType<DetailContainer>(Control.FromHandle(main.GetDetailContainerHandle()));
        }
    }
}
