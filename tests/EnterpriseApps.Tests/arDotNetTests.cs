/*
 * Tests the IFC import and export settings dialogs and the CAD database layer through one shared
 * fixture, which starts the host program and opens the database once for the whole class. Each
 * database test creates its own project through NewProject, so its rows stay apart from those of
 * other tests and earlier runs in the same database. The tests then call the calculation object in
 * the order a calculation run uses: identify existing report data, add objects, values and
 * attributes, commit, drop obsolete data, and read the results back. Dialog tests show a form, set
 * its properties or click its controls, and check what it hands back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using arDotNet.Ifc;
using arDotNet.Ifc4;
using arDotNet.Manager;
using arDotNet.Provider.Cad;
using CadHost;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// 007 arDotNet: the IFC settings dialogs as the host fills and reads them, and the CAD database
    /// layer against the CAD database of db/setup.sh (setting CadDb).
    /// </summary>
    public class arDotNetTests : IClassFixture<arDotNetTests.CadDatabase>
    {
        /// <summary>The CAD database as the host opens it at start, in DE-CH, at its shipped version.</summary>
        public class CadDatabase
        {
            public readonly AcDatabaseCalc Calc;

            /// <summary>
            /// xUnit builds one fixture instance per test class and passes it to each test's
            /// constructor, so the host starts and the database opens only once for all tests here.
            /// </summary>
            public CadDatabase()
            {
                Program.Start();
                Calc = ArDotNetEntries.OpenCadDatabase("de_CH");
            }
        }

        /// <summary>
        /// All tests in this class share one open database and see each other's committed rows,
        /// which is why every database test works inside a project of its own.
        /// </summary>
        readonly AcDatabaseCalc calc;

        public arDotNetTests(CadDatabase database)
        {
            calc = database.Calc;
        }

        /// <summary>A project of its own with one variant, building and storey, as a calculation run makes them.</summary>
        (int Project, int Variant, int Building, int Storey) NewProject()
        {
            // Format "N" gives 32 hex digits without dashes. The first 12 form a project number
            // that is unlikely to repeat across runs, so a test never finds an earlier project
            // under the same number.
            string number = Guid.NewGuid().ToString("N").Substring(0, 12);
            int project = calc.CheckProject(number, "Project " + number, "test project");
            int variant = calc.GetVariantOfProject(project, "V1", 3);
            int building = calc.CheckBuilding(project, variant, "House", "main building", 0.0);
            int storey = calc.CheckStorey(building, "EG");
            return (project, variant, building, storey);
        }
        /// <summary>Shows the dialog modal as the host does and clicks the given button once it is up.</summary>
        static void Confirm(Form form, string button)
        {
            // The handler is attached before ShowDialog because ShowDialog blocks until the form
            // closes. Clicking the button once the form is shown lets the button's own handling
            // close the dialog and return control to the test. The button is looked up by the name
            // of its field on the form.
            form.Shown += (s, e) => TestUtil.Field<Button>(form, button).PerformClick();
            form.ShowDialog();
        }

        /// <summary>
        /// Each dialog gets its options written into its properties of the same name and is
        /// confirmed with its OK button. Afterwards it must report a true Result and hand back
        /// every value unchanged.
        /// </summary>
        [Fact]
        public void IfcSettingsDialogsHandBackEachOption()
        {
            // Per dialog the options the host sets and the OK button; the types kept in the form's
            // own fields come last: a page change before Load derives them from the pages.
            var dialogs = new (Form Dialog, object Options, string Ok)[]
            {
                (new FormIfcImportSetting(), new { LoadType = 2, CodingLevel = 1, CalcGenerate = true, ObstatAutoFillOpen = true, WallConnectType = 3,
                    WallConnectTolerance = 0.1, DoorCreateType = 2, WindowCreateType = 1, ColumnCreateType = 2, BeamCreateType = 1, WallLimitPlaneType = 2 }, "controlButtonOk"),
                (new FormIfcExportSetting(), new { CodingLevel = 3, ExportCalcData = true, CalcDataBeforeExport = true, SpaceRep = 2, DoorRep = 1,
                    RoofPatRep = 2, WindowRep = 1, MappingLevel = 3, WallMaxClipping = 7 }, "controlButtonOK"),
                (new FormIfc4ImportSetting(), new { LoadType = 2, CodingLevel = 1, CalcGenerate = true, ObstatEnabled = true, ObstatAutoFillOpen = true,
                    UseLoadBearing = true, IfcPosition = 4, ElitePosition = 2, WallConnectType = 1, ConnectWallsOfVaryingHeights = true, ConnectRoundWalls = true,
                    DoorCreateType = 2, WindowCreateType = 2, SpaceCreateType = 3, ColumnCreateType = 2, BeamCreateType = 1, WallClippingPlaneType = 1 }, "controlButtonOk"),
                (new FormIfc4ExportSetting(), new { CodingLevel = 1, ExportAllStoreys = true, GeoRefSite = true, ExportCalcData = true, CalcDataBeforeExport = true,
                    SpaceRep = 2, DoorRep = 1, RoofPatRep = 2, WindowRep = 1, MappingLevel = 2, WallMaxClipping = 9, WallRep = 2 }, "controlButtonOK"),
            };
            // The using block disposes each form after its check, also when an assertion inside it
            // fails.
            foreach ((Form dialog, object options, string ok) in dialogs)
                using (dialog)
                {
                    // Pairs each property of the anonymous options object with the dialog's
                    // property of the same name. GetProperty gives null for a name the dialog
                    // lacks, so every option name must exist on its dialog.
                    var set = options.GetType().GetProperties().Select(o => (Option: o, Property: dialog.GetType().GetProperty(o.Name))).ToList();
                    // Convert.ChangeType turns the option's value into the type the dialog
                    // property declares, so an int or double literal fits a property of another
                    // numeric type. The same converted value is used both for setting and for the
                    // later comparison.
                    object Value((PropertyInfo Option, PropertyInfo Property) p) => Convert.ChangeType(p.Option.GetValue(options), p.Property.PropertyType);
                    // Every value is set before the dialog is shown and confirmed.
                    set.ForEach(p => p.Property.SetValue(dialog, Value(p)));
                    Confirm(dialog, ok);
                    // Result is read by reflection, the same way for all four dialog types; it has
                    // to be true after the OK click.
                    Assert.True((bool)dialog.GetType().GetProperty("Result").GetValue(dialog));
                    // Compares the converted input values with what the dialog's properties return
                    // after OK, in the same option order. A value that the dialog's load or OK
                    // handling lost or changed makes the sequences differ.
                    Assert.Equal(set.Select(Value), set.Select(p => p.Property.GetValue(dialog)));
                }
        }

        /// <summary>
        /// A click on the geometric spaces radio button must set SpaceCreateType to 3, replacing
        /// the choice that was in place before.
        /// </summary>
        [Fact]
        public void AClickedSpaceChoiceOfTheIfc4ImportSettingsReplacesTheEarlierOne()
        {
            using (var dialog = new FormIfc4ImportSetting())
            {
                // Show is not modal: it creates the controls and returns at once, so the test can
                // click while the form is open.
                dialog.Show();
                ((RadioButton)dialog.Controls.Find("userControlRadioButtonGeometricSpaces", true).Single().Controls[0]).PerformClick();
                Assert.Equal(3, dialog.SpaceCreateType);
            }
        }

        /// <summary>
        /// Checks what opening the database set up: the language list, the norm, the EBKP norm
        /// versions and the id counters. It then drives the schema status check with a matching
        /// version, an older version and an unknown schema.
        /// </summary>
        [Fact]
        public void OpeningTheCadDatabaseResolvesTheLanguageAndChecksSchemaVersionAndFunctions()
        {
            // The ids are compared element by element, so the order of the language list matters,
            // not only its content.
            Assert.Equal(new[] { 100, 10, 1, 0 }, DB.Get().LanguageInfoList.ConvertAll(l => l.Id));
            Assert.Equal(Norm.eNorm.SIAD, (Norm.eNorm)DB.Get().Norm.Id);
            // An EBKP norm holds from its minimum catalogue version on (norm 1 from version 10).
            DataCollectionEbkpNormVersion normVersions = DB.Get().NewDataCollectionEbkpNormVersion();
            normVersions.SelectAll();
            // FindNormId maps a catalogue version to a norm id. Version 5 lies below norm 1's
            // minimum of 10 and gives 0; version 19 gives 1.
            Assert.Equal(new[] { 0, 1 }, new[] { 5, 19 }.Select(normVersions.FindNormId));
            // Every table but the counter table itself has its id counter in each of the four ranges.
            DataCollectionCadLastId lastIds = DB.Get().NewDataCollectionCadLastId();
            lastIds.SelectAll();
            // For example, with 30 distinct table names, 29 tables need counters, and 4 × 29 = 116
            // counter rows are expected. Distinct keeps a table name listed twice from being
            // counted twice.
            Assert.Equal(4 * (DB.Get().Tables.Select(t => t.TableName).Distinct().Count() - 1), lastIds.Count);

            DatabaseStatus status = DB.Get().DatabaseStatus;
            // Reset comes before each Update, so each status reading reflects only the one Update
            // that follows it.
            status.Reset();
            status.Update(ArDotNetEntries.Schema, ArDotNetEntries.MajorVersion, 0);
            // The status text is the assertion message, so a failure shows why the database was
            // not available.
            Assert.True(status.Available, status.ToString());
            // A host older than the database refuses it; a missing schema is told apart.
            status.Reset();
            status.Update(ArDotNetEntries.Schema, ArDotNetEntries.MajorVersion - 1, 0);
            Assert.True(status.Is(DatabaseStatus.eStatus.IncompatibleDbVersion), status.ToString());
            status.Reset();
            status.Update("no_such_schema", ArDotNetEntries.MajorVersion, 0);
            Assert.True(status.Is(DatabaseStatus.eStatus.SchemaNotFound), status.ToString());
            status.Reset();
            // Ends with a matching Update, so the shared status is left available for the other
            // tests that use the same database.
            status.Update(ArDotNetEntries.Schema, ArDotNetEntries.MajorVersion, 0);
        }

        /// <summary>
        /// Follows one calculation run on a fresh storey and then a second run that reports only
        /// the wall. Obsolete rows must be removed, and reported rows must keep their ids.
        /// </summary>
        [Fact]
        public void CalculationRunWritesResultsAndDropsWhatIsNoLongerReported()
        {
            var p = NewProject();
            // Marks the storey's existing report data before the run. Whatever the run does not
            // add again is what DeleteObsoleteReportData removes afterwards, as the second run
            // below shows with the door.
            calc.IdentifyExistingReportData(p.Storey);
            int wall = calc.AddObject("WALL-1", 11, 0, 20, null, "W1", p.Storey, 0);
            int door = calc.AddObject("DOOR-1", 12, 0, 21, null, "D1", p.Storey, 0);
            // The value id returned here must come back from GetObjectValue below, called with the
            // same wall and the same two numbers.
            int value = calc.AddObjectValue(wall, 24, 1, 12.5);
            calc.AddObjectValueFormula(wall, value, 1, 1, 0, "W1", "2.5*5", 12.5, new byte[] { 1, 2, 3 });
            calc.AddObjectAttribute(wall, 11, "Beton", 0);
            calc.CommitObjectData();
            calc.DeleteObsoleteReportData();

            double area = 0;
            int valueId = 0;
            // Both outputs are ref parameters, so they must be definitely assigned before the
            // call; the zeros are overwritten on success.
            Assert.True(calc.GetObjectValue(wall, 24, 1, ref area, ref valueId));
            Assert.Equal((12.5, value), (area, valueId));
            string material = null;
            // The attribute is looked up by project, variant and the CAD name "WALL-1", not by
            // object id.
            Assert.True(calc.GetObjectAttribute(p.Project, p.Variant, "WALL-1", 11, false, ref material));
            Assert.Equal("Beton", material);
            Assert.True(calc.GetObjectsOfStorey(p.Storey, out List<int> objects));
            // Object ids are expected in the order the objects were added: wall first, then door.
            Assert.Equal(new[] { wall, door }, objects.ToArray());

            // The next run reports the wall only: the door goes, the wall keeps its id.
            calc.ResetExistingReportData();
            calc.IdentifyExistingReportData(p.Storey);
            // Adding "WALL-1" again on the same storey returns the existing id. The second
            // argument changes from 11 to 13, and GetCadTime reads 13 afterwards, so that value is
            // stored anew on the kept object.
            Assert.Equal(wall, calc.AddObject("WALL-1", 13, 0, 20, null, "W1", p.Storey, 0));
            calc.CommitObjectData();
            // The door was not added in this run, so it is the row that is removed.
            calc.DeleteObsoleteReportData();
            Assert.True(calc.GetObjectsOfStorey(p.Storey, out objects));
            Assert.Equal(new[] { wall }, objects.ToArray());
            Assert.Equal(13, calc.GetCadTime(p.Project, p.Variant, "WALL-1"));
        }

        /// <summary>
        /// Adds an upper storey holding a roof and one child object, then reads names, storeys,
        /// buildings and children back through the host's lookup calls.
        /// </summary>
        [Fact]
        public void HostReadsNamesBuildingsStoreysAndObjects()
        {
            var p = NewProject();
            int og = calc.CheckStorey(p.Building, "OG");
            int roof = calc.AddObject("ROOF-1", 1, 0, 30, null, "R1", og, 0);
            // The last argument is the parent object id. Top-level objects pass 0, while the
            // rafter passes the roof, and GetChildrenOfObject finds it under the roof below.
            int rafter = calc.AddObject("ROOF-1/1", 1, 0, 31, null, "R1.1", og, roof);
            calc.CommitObjectData();
            calc.AddAttributeKind(9001, "Dachform", "Form des Dachs", (int)Norm.eNorm.SIAD, 100);

            Assert.Equal("Dachform", calc.GetAttributeName(9001));
            List<int> buildingIds = new List<int>(), storeyIds = new List<int>();
            List<string> buildingNames = new List<string>(), storeyNames = new List<string>();
            // The four lists are parallel: index i of each belongs to the same storey, which is
            // why they are zipped by index below.
            calc.GetStoreyList(p.Project, p.Variant, ref buildingIds, ref buildingNames, ref storeyIds, ref storeyNames);
            Assert.Equal(new[] { (p.Storey, "EG", "House"), (og, "OG", "House") },
                         storeyIds.Select((id, i) => (id, storeyNames[i], buildingNames[i])).OrderBy(s => s.id));
            Assert.Equal("House", calc.GetBuildingOfStorey(og));
            calc.GetObjectId(p.Project, p.Variant, "ROOF-1", out int found);
            Assert.Equal(roof, found);
            var children = new List<int>();
            calc.GetChildrenOfObject(roof, ref children);
            Assert.Equal(new[] { rafter }, children);
        }

        [Fact]
        public void MaintenanceAddsRelationsReportsDuplicatesAndMovesUserValuesIntoTheirRange()
        {
            var p = NewProject();
            // Next(900) gives 0 to 899, so the object kind falls between 9000 and 9899. This keeps
            // the relation row apart from those of earlier runs that remain in the shared
            // database.
            int kind = 9000 + new Random().Next(900);
            int wall = calc.AddObject("WALL-R", 1, 0, kind, null, "W", p.Storey, 0);
            calc.AddObjectAttribute(wall, 11, "Holz", 0);
            calc.CommitObjectData();
            // The new kind has no relation until this call derives one from the committed
            // attribute 11. Exactly one row is expected for that kind and attribute.
            calc.HandleMissingObjectRelations();
            DataCollectionObjectAttrSel relations = DB.Get().NewDataCollectionObjectAttrSel();
            relations.SelectByObjAttrId(kind, 11);
            Assert.Equal(1, relations.Count);

            // The user added a value twice, and one the main language (DE) also has.
            string text = "Holz " + Guid.NewGuid().ToString("N"), twice = "Eiche " + Guid.NewGuid().ToString("N");
            DataCollectionCadSubstValue values = DB.Get().NewDataCollectionCadSubstValue();
            DataObjectCadSubstValue SubstValue(string value, int languageId)
            {
                // Every row shares attribute 11 and language state 0; only the text, the language
                // and the id vary.
                var row = new DataObjectCadSubstValue(values) { AttributeId = { Value = 11 }, Value = { Value = value }, LanguageId = { Value = languageId }, LanguageState = { Value = 0 } };
                row.ValueId.NewId();
                return row;
            }
            DataObjectCadSubstValue user = SubstValue(text, 100), main = SubstValue(text, 1);
            // The main row takes over the user row's id, so one value id carries the text in
            // language 100 and in language 1.
            main.ValueId.Value = user.ValueId.Value;
            user.Description.Value = "Nadelholz";
            DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
            transaction.Start();
            // All four rows are saved in one transaction. The text pair comes first, then the
            // "twice" text saved twice under language 100, which is the duplicate the consistency
            // check must log.
            foreach (DataObjectCadSubstValue row in new[] { user, main, SubstValue(twice, 100), SubstValue(twice, 100) })
                row.Save(transaction);
            transaction.Commit();

            calc.CheckConsistency();
            // The check reports through the log file, so the test reads the whole file and looks
            // for the exact message with the quoted value.
            Assert.Contains("duplicate substitution value \"" + twice + "\"", File.ReadAllText(CutilDotNet.Cutil.EliteLogFileName));

            // A row already holds the id the move draws next, so the user's row cannot follow the
            // main one: the value stays whole under its id until that row is gone.
            DB.Get().DataProviderCadSubstValue.ResetIdCache();
            DataCollectionCadLastId lastIds = DB.Get().NewDataCollectionCadLastId();
            lastIds.SelectByName(DB.Get().DataProviderCadSubstValue.TableName);
            DataObjectCadSubstValue taken = SubstValue("Belegt " + text, 100);
            // The counter row of the substitution table for the main range holds the last id
            // drawn. The blocking row takes that id plus one, the next id the move would need.
            taken.ValueId.Value = lastIds.Cast<DataObjectCadLastId>().Single(l => l.RangeId.Value == LanguageModes.Main.RangeId).LastId.Value + 1;
            transaction.Start();
            taken.Save(transaction);
            transaction.Commit();
            // PrepareDatabase is expected to throw while that id is taken. Afterwards both rows
            // are still found under the user's id, so nothing was half moved.
            Assert.ThrowsAny<Exception>(() => calc.PrepareDatabase());
            values.SelectByValueId(user.ValueId.Value);
            Assert.Equal(2, values.Count);
            transaction.Start();
            // Deleting the blocking row frees the id, so the second PrepareDatabase run can
            // complete the move.
            taken.Delete(transaction);
            transaction.Commit();

            calc.PrepareDatabase();
            values = DB.Get().NewDataCollectionCadSubstValue();
            values.SelectByValue(text, 100);
            // After the move, one row for the text in language 100 remains. Its id is in the main
            // range, it keeps the description "Nadelholz", and no row is left under the old user
            // id.
            Assert.Equal(1, values.Count);
            Assert.True(LanguageModes.Main.IsInRange(values[0].ValueId.Value), values[0].ValueId.Value.ToString());
            Assert.Equal("Nadelholz", values[0].Description.Value);
            values.SelectByValueId(user.ValueId.Value);
            Assert.Equal(0, values.Count);
        }

        /// <summary>
        /// Checks the id mappings and counters that a calculation keeps per project and variant.
        /// </summary>
        [Fact]
        public void CalculationKeepsIfcGuidsModificationsDocuNumbersAndSurrogates()
        {
            var p = NewProject();
            string guid = Guid.NewGuid().ToString("N"), cadId = null;
            calc.SetOrGetCadIfcMapping(p.Project, p.Variant, "CAD-1", guid, ref cadId);
            // A second CAD id for the same GUID does not replace the first one: cadId comes back
            // as "CAD-1".
            calc.SetOrGetCadIfcMapping(p.Project, p.Variant, "CAD-2", guid, ref cadId);
            Assert.Equal("CAD-1", cadId);
            // The same key 4 is used for both the set and the get, and the GUID must come back
            // unchanged.
            calc.SetGuidMapping(p.Project, p.Variant, 4, guid);
            string mapped = null;
            Assert.True(calc.GetGuidMapping(p.Project, p.Variant, 4, ref mapped));
            Assert.Equal(guid, mapped);

            int id = 0;
            string key = null;
            // id is passed by ref and later given to DeleteModification, so the save is expected
            // to fill in the new modification's id.
            calc.SaveModification(p.Project, p.Variant, ref id, "WALL-1", 2, new byte[] { 7, 8, 9 });
            Assert.Equal(1, calc.CountModifications(p.Project, p.Variant));
            calc.DeleteModification(p.Project, p.Variant, id, ref key);
            Assert.Equal(0, calc.CountModifications(p.Project, p.Variant));

            // Documentation numbers count per storey and object kind; surrogates per object name.
            Assert.Equal(1, calc.GetDocuNumber(p.Project, p.Variant, p.Storey, 20, null, true, 0));
            // A second call for the same storey and kind 20 gives 2, while kind 21 starts over at
            // 1.
            Assert.Equal(2, calc.GetDocuNumber(p.Project, p.Variant, p.Storey, 20, null, true, 0));
            Assert.Equal(1, calc.GetDocuNumber(p.Project, p.Variant, p.Storey, 21, null, true, 0));
            Assert.Equal(1, calc.GetSurrogateId(p.Project, p.Variant, "Wand", false));
            // Two calls for "Wand" give 1 and then 2; the false argument stays the same for both.
            Assert.Equal(2, calc.GetSurrogateId(p.Project, p.Variant, "Wand", false));
        }

        /// <summary>
        /// Sixteen random bytes from a GUID are written to a temp file and saved as the door's
        /// picture, then loaded into a second temp file. The byte count and the content must match.
        /// </summary>
        [Fact]
        public void PreviewPicturesGoFromFileIntoTheDatabaseAndBack()
        {
            var p = NewProject();
            int door = calc.AddObject("DOOR-P", 1, 0, 21, "Drehtuer", "D", p.Storey, 0);
            calc.CommitObjectData();
            byte[] picture = Guid.NewGuid().ToByteArray();
            // GetTempFileName creates both files empty; LoadPicture writes into back, and its
            // return value is compared with the picture's length.
            string file = Path.GetTempFileName(), back = Path.GetTempFileName();
            File.WriteAllBytes(file, picture);

            var preview = new AcDatabasePreview();
            // The picture is stored under the door's id and the same kind 21 it was added with,
            // and all reads use the same pair.
            preview.SavePicture(door, 21, file);
            Assert.True(preview.ObjectHasPicture(door, 21));
            Assert.Equal(picture.Length, preview.LoadPicture(door, 21, back));
            Assert.Equal(picture, File.ReadAllBytes(back));
        }

        /// <summary>
        /// Deleting the variant must remove its objects and buildings while the project stays.
        /// Deleting the project then removes the project itself.
        /// </summary>
        [Fact]
        public void DeletingVariantAndProjectRemovesTheirData()
        {
            var p = NewProject();
            int wall = calc.AddObject("WALL-X", 1, 0, 20, null, "W", p.Storey, 0);
            calc.AddObjectValue(wall, 24, 1, 3.0);
            calc.CommitObjectData();

            calc.DatabaseReset.DeleteVariant(p.Project, "V1");
            // GetObjectsOfStorey returns false once the storey's data is gone; the discard drops
            // the list.
            Assert.False(calc.GetObjectsOfStorey(p.Storey, out _));
            var buildings = new List<int>();
            calc.GetBuildingList(p.Project, p.Variant, ref buildings);
            Assert.Empty(buildings);
            string number = null, name = null;
            // The project must still exist after the variant is gone, so the later false result is
            // due to DeleteProject alone.
            Assert.True(calc.GetProject(p.Project, ref number, ref name));
            calc.DatabaseReset.DeleteProject(p.Project);
            Assert.False(calc.GetProject(p.Project, ref number, ref name));
        }

        [Fact]
        public void CalculationStructureWindowHandsBackTheKeysOfTheSelectedFormulas()
        {
            using (var form = new FormMgrAnalysisAcCalcStructure())
            {
                form.Show();
                // the user opens the formulas page and picks two of them
                TestUtil.Field<TabControl>(form, "tabCad").SelectedIndex = 1;
                foreach (string key in new[] { "F1", "F2", "F3" })
                    form.ListViewFormulas.Items.Add(key, "Formel " + key, 0);
                form.ListViewFormulas.Items["F1"].Selected = true;
                form.ListViewFormulas.Items["F3"].Selected = true;
                // The call returns 0 and gives the selected keys in list order, F1 then F3; F2
                // stays unselected.
                Assert.Equal(0, form.GetKeysOfSelectedFormulas(out List<string> keys));
                Assert.Equal(new[] { "F1", "F3" }, keys);
            }
        }
    }
}
