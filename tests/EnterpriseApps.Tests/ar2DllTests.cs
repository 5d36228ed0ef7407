/*
 * Exercises ar2Dll windows opened through Program.Open or Ar2DllEntries over the shared CAD and
 * calculation database set up by ArCalcCadFixture. It covers the AR property page and its Add
 * commands, the ply view, the calculation database's initialisation, and the structure and
 * modification analyses. Tests that add database rows remove them in a finally block, so the
 * shared data stays as the other tests expect. Each window gets a shown owner form that a using
 * block disposes. Modal dialogs are answered from an Application.Idle handler.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using ar2Dll;
using ArCalcCad;
using arDotNet.Manager;
using arDotNet.Provider.Cad;
using CadHost;
using cadUIDotNet.Manager;
using cadUIDotNet.Property;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;
using Xunit;
using Cmd = ar2Dll.PropertyArDataBase.CommandType;
using Grp = ar2Dll.PropertyArDataBase.CommandGroup;

namespace EnterpriseApps.Tests
{
    /// <summary>001 ar2Dll: the AR property page, the ply view and the calculation analyses on the CAD database of ArCalcCadFixture.</summary>
    [Collection("ArCalcCad")]
    public unsafe class ar2DllTests
    {
        /// <summary>
        /// Returns the owner already shown, and each test disposes it through a using block.
        /// </summary>
        static Form Owner()
        {
            var owner = new Form();
            owner.Show();
            return owner;
        }

        /// <summary>
        /// Text of the first column of every row, the hidden root included.
        /// </summary>
        static string[] Rows(UserControlElementTree tree) => tree.AllItemList.Select(i => i.GetTextItem(0).Text).ToArray();

        /// <summary>Clicks an item of the Add drop-down and, once the data-set dialog is up, picks all its data sets.</summary>
        static void AddDataSets(FormMgrProperty form, int command)
        {
            // The Add commands sit under the single drop-down button of the first tool strip.
            var dropDown = form.Controls.OfType<ControlToolStrip>().First().Items.OfType<ToolStripDropDownButton>().Single();
            dropDown.ShowDropDown();
            // Clicking the item opens a modal dialog and does not return until the dialog closes,
            // so the dialog is answered from the Idle events of its modal loop.
            void Pick(object s, System.EventArgs e)
            {
                var dialog = Application.OpenForms.OfType<FormSelectDataSet>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // Unsubscribes before clicking OK, so this handler runs only once.
                Application.Idle -= Pick;
                var tree = TestUtil.Field<ControlTreeView>(dialog, "controlTreeViewDataSet");
                // All top-level nodes of the dialog's tree become selected.
                tree.SelectedNodes = new ArrayList(tree.Nodes);
                TestUtil.Field<Button>(dialog, "controlButtonOk").PerformClick();
            }
            Application.Idle += Pick;
            // The item is picked by its text: Attribut for the attribute command, Datensatz
            // otherwise.
            dropDown.DropDownItems.Cast<ToolStripItem>().Single(i => (string)i.Text == (command == Cmd.CommandAddNewAttr ? "Attribut" : "Datensatz")).PerformClick();
            dropDown.HideDropDown();
        }

        [Fact]
        public void PropertyPageOffersWhatTheSelectionAllowsAndAddsPickedDataSetsToItsValidObjects()
        {
            // the shipped data set free::Remark and a free attribute of an IFC import
            ArCalcCadFixture.Rows("CALROREX_CAD_ATTRIBUTE_ID", new object[] { 902, "ifc::Hersteller", "", ArCalcCadFixture.Norm, 0 });
            // a new CAD session: the catalogues are read when the program opens the calculation database
            ArCalcCadConfig.IsInitialized = false;
            try
            {
                using (var owner = Owner())
                {
                    Program.Open("ArProperty", owner);
                    // The manager registered under ArProperty owns the form whose tool strip is
                    // checked.
                    var form = ((MgrPropertyAr)CadUIDllEntries.Managers["ArProperty"]).GetFormMgrProperty();
                    // an AR wall is selected: no calculation, but attributes and records
                    Assert.False(form.GetToolStripItemEnabled(Grp.CommandGroupAdd, Cmd.CommandAddNewCalc));
                    Assert.True(form.GetToolStripItemEnabled(Grp.CommandGroupAdd, Cmd.CommandAddNewAttr));
                    Assert.True(form.GetToolStripItemEnabled(Grp.CommandGroupAdd, Cmd.CommandAddNewRecord));

                    // Adds every offered attribute data set, then every record data set, to the
                    // selected objects.
                    AddDataSets(form, Cmd.CommandAddNewAttr);
                    AddDataSets(form, Cmd.CommandAddNewRecord);
                    MgrPropertySelectionIter* selection = Ar2DllEntries.Selection;
                    // Entries 0 and 1 of the selection's pats both got the same data sets,
                    // compared in sorted order.
                    foreach (int pat in new[] { 0, 1 })
                        Assert.Equal(new[] { "2:free::Remark", "2:ifc::Hersteller", "4:free::Remark" }, Wrapper.ObObject_getDataSets_ptr(selection->pats[pat]).OrderBy(s => s));
                    Assert.Empty(Wrapper.ObObject_getDataSets_ptr(selection->pats[2]));   // a dimension has no properties

                    // the filter command shows the filter field; a filter keeps the matching rows and their group
                    form.Controls.OfType<ControlToolStrip>().First().Items[1].PerformClick();
                    Assert.True(form.FilterVisible);
                    // The filter text is fed straight to the callback; the lowercase text still
                    // matches Höhe, and that row's group Allgemein stays visible.
                    form.UserControlDataFilter.Callback(new UserControlDataFilter.DataFilterEventArgs("höh"));
                    Assert.Equal(new[] { "Allgemein", "Höhe" }, form.Tree.AllItemList.Where(i => i.Visible).Select(i => i.GetTextItem(0).Text));
                }
            }
            finally
            {
                // Removes the attribute row inserted above and re-reads the ids, so later tests
                // see the catalogue as it was before.
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_ATTRIBUTE_ID WHERE ATTRIBUTE_ID = 902");
                CadAttributeIdBroker.ReadAttributeIds();
            }
        }

        [Theory]
        [InlineData(true, 10u, 12u, true, true)]      // modelling objects of two kinds: all
        [InlineData(true, 51u, 51u, false, false)]    // entity 51 takes no data sets
        public void AddCommandsFollowTheSelection(bool raw, uint first, uint second, bool calc, bool attr)
        {
            using (var owner = Owner())
            {
                // Builds a selection of two entities from the given type ids, with raw passed
                // along with each.
                var form = Ar2DllEntries.OpenPropertyAr("ArSelection", Ar2DllEntries.NewSelection((first, raw), (second, raw)), owner);
                // The general Add command is enabled in both cases, and only the kinds of addition
                // depend on the selection.
                Assert.True(form.GetToolStripItemEnabled(Grp.CommandGroupStandard, Cmd.CommandAddNew));
                Assert.Equal(calc, form.GetToolStripItemEnabled(Grp.CommandGroupAdd, Cmd.CommandAddNewCalc));
                Assert.Equal(attr, form.GetToolStripItemEnabled(Grp.CommandGroupAdd, Cmd.CommandAddNewAttr));
                Assert.Equal(attr, form.GetToolStripItemEnabled(Grp.CommandGroupAdd, Cmd.CommandAddNewRecord));
            }
        }

        [Fact]
        public void PlyViewSortsThePliesIntoTheirPartitions()
        {
            using (var owner = Owner())
            {
                Program.Open("PlyParams", owner);
                var partitions = Ar2DllEntries.PlyTree.partitionList();
                // Partitions come in the order layer, then column.
                Assert.Equal(new[] { "eLayer", "eColumn" }, partitions.Select(p => p.partition().ToString()));
                // The first partition's plies are numbered 1 and 2, and the second of them has the
                // material Putz.
                Assert.Equal(new[] { 1, 2 }, partitions[0].plyList().Select(p => p.number()));
                Assert.Equal("Putz", partitions[0].plyList()[1].plyPar()->material.ToString());
                // Every ply of every partition belongs to the fixture's wall object kind.
                Assert.All(partitions.SelectMany(p => p.plyList()), p => Assert.Equal(ArCalcCadFixture.Wall, p.objectKind().Id));
            }
        }

        [Fact]
        public void CalcDatabaseInitReadsTheLanguageAndFindsTheDrawingsProjectVariant()
        {
            // the fixture gave the database its version after the first status check
            DB.Get().DatabaseStatus.Reset();
            // After the reset status, opening runs the initialisation again, which reads the
            // language and the drawing's project.
            var database = Ar2DllEntries.OpenCalcDatabase("ArCalcDb", new AcDatabaseCalcMgrModification());
            Assert.Equal(DB.Get().LanguageInfo.Id, database.languageId());
            // The fixture's drawing resolves to project 1, variant 1, named House.
            Assert.Equal((1, 1, "House"), (database.projectId(), database.variantId(), database.project()));
            // A drawing file name that matches no variant keeps the project but gives variant 0.
            database.SetNumberAndVariant("P-001", "none.ndw");
            Assert.Equal((1, 0), (database.projectId(), database.variantId()));
        }

        [Fact]
        public void StructureAnalysisShowsTheVariantFromTheDatabaseInTheViewChosen()
        {
            using (var owner = Owner())
            {
                Program.Open("CalcStructureAnalysis", owner);
                // The form comes from the manager that the program registered under the same name.
                var form = (FormMgrAnalysisAcCalcStructure)CadUIDllEntries.Managers["CalcStructureAnalysis"].GetFormMgrBase();
                string room = CadVariantBroker.GetObjectByCADId("R1").DisplayText, wall = CadVariantBroker.GetObjectByCADId("W1").DisplayText;
                // the first row is the display tree's root, which the window hides; each level below is indented
                Assert.Equal(new[] { "Haus", "EG", room, wall }.OrderBy(s => s), Rows(form.Tree).Skip(1).OrderBy(s => s));
                // The root's text may be null, so it is read as empty.
                Assert.Equal(new[] { "", "Haus" }, Rows(form.Tree).Take(2).Select(s => s ?? ""));
                // The first four rows sit at 0, 0, 8 and 16: the root and Haus share the left
                // edge, and each level below Haus moves in by 8.
                Assert.Equal(new[] { 0, 0, 8, 16 }, form.Tree.AllItemList.Take(4).Select(i => i.Location.X));

                // the object kind view, through the window's tool strip and the program: kinds open, every row
                // but the hidden root shown
                form.Controls.OfType<ControlToolStrip>().First().Items[2].PerformClick();
                Assert.Equal(new[] { "Raum", room, "Wall", wall }, Rows(form.Tree).Skip(1));
                // Every row but the first has a visible control; the first row is the hidden root.
                Assert.Equal(new[] { false, true, true, true, true }, form.Tree.AllItemList.Select(i => i.Control?.Visible == true));
            }
        }

        [Fact]
        public void StructureAnalysisListsValuesAttributesAndFormulasOfTheChosenRow()
        {
            // Adds a formula row for the wall with the text Wand W1, the expression 0.175*4*5 and
            // the value 3.5, removed again in the finally block.
            ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT_FORMULA", new object[] { 2, 2, ArCalcCadFixture.Masonry, 1, 0, "Wand W1", "0.175*4*5", 3.5, null, 0 });
            try
            {
                using (var owner = Owner())
                {
                    Program.Open("CalcStructureAnalysis", owner);
                    var form = (FormMgrAnalysisAcCalcStructure)CadUIDllEntries.Managers["CalcStructureAnalysis"].GetFormMgrBase();
                    // Each list row becomes an array of its sub-item texts.
                    string[][] Lines(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
                    // A row is found by the display text that its CAD id resolves to.
                    UserControlElementItemData Row(string cadId) => form.Tree.AllItemList.Single(i => i.GetTextItem(0).Text == CadVariantBroker.GetObjectByCADId(cadId).DisplayText);

                    Row("W1").SelectItemNow();
                    // Values are shown with three decimals, so 3.5, which is 0.175*4*5, appears as
                    // 3.500.
                    Assert.Equal(new[] { new[] { "Material", "", "Kalksandstein" }, new[] { "Volume", "", "3.500" } }, Lines(form.ListViewValAttr));
                    Assert.Equal(new[] { new[] { "Wand W1", "Mauerwerk", "0.175*4*5", "3.500" } }, Lines(form.ListViewFormulas));
                    // The formula row's Name is the key of the wall's single formula.
                    Assert.Equal(CadVariantBroker.GetObjectByCADId("W1").Formulas.Keys.Single(), form.ListViewFormulas.Items[0].Name);

                    // another row: its values, and a room has no formulas
                    Row("R1").SelectItemNow();
                    Assert.Equal(new[] { new[] { "Fläche", "", "20.500" } }, Lines(form.ListViewValAttr));
                    // The room has values but no formulas.
                    Assert.Empty(form.ListViewFormulas.Items);
                }
            }
            finally
            {
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_OBJECT_FORMULA WHERE OBJECT_ID = 2 AND DOCU_TEXT = 'Wand W1'");
            }
        }

        [Fact]
        public void ModificationAnalysisShowsModificationsByStoreyAndObjectColouredByStatus()
        {
            AcDatabaseCalc calc = ArDotNetEntries.OpenCadDatabase();
            int assigned = 0, protocol = 0;
            // SaveModification writes back through the ref argument the id the modification
            // received, and that id is later used for the row texts and the deletion.
            calc.SaveModification(1, 1, ref assigned, "R1", 1, new byte[] { (byte)AcModData.eAcModStatus.eModAlreadyAssigned });
            calc.SaveModification(1, 1, ref protocol, "X9", 3, new byte[] { (byte)AcModData.eAcModStatus.eModWithStatusFromProtocol });
            try
            {
                using (var owner = Owner())
                {
                    Program.Open("CalcModificationAnalysis", owner);
                    var form = (FormMgrAnalysisAcCalcModification)CadUIDllEntries.Managers["CalcModificationAnalysis"].GetFormMgrBase();
                    var rows = form.Tree.AllItemList.Cast<UserControlElementTreeMgrAnalysisItemDataBase>().ToList();
                    // Below the storey and room rows, each modification shows its id with the
                    // number passed at saving in brackets, and the row before the second one reads
                    // frei.
                    Assert.Equal(new[] { "Haus / EG", "Raum 1.01", assigned + " (1)", "frei", protocol + " (3)" }, rows.Skip(1).Select(r => r.Text));
                    // rows[3], the already-assigned modification, is red, and rows[5], the one
                    // whose status comes from the protocol, is green, counting the root at index
                    // 0.
                    Assert.Equal(System.Drawing.Color.Red.ToArgb(), rows[3].TextColor.ToArgb());
                    Assert.Equal(System.Drawing.Color.Green.ToArgb(), rows[5].TextColor.ToArgb());
                }
            }
            finally
            {
                string key = null;
                // Both modifications are deleted by the ids returned at saving; key is passed by
                // ref and its value is not checked.
                calc.DeleteModification(1, 1, assigned, ref key);
                calc.DeleteModification(1, 1, protocol, ref key);
            }
        }
    }
}
