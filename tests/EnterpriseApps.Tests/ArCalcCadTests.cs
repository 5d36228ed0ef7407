/*
 * Sets up a small CAD database once for every test in the ArCalcCad collection and checks the
 * calculation model's brokers against it. The fixture empties the tables it seeds, runs the
 * shipped master script, and inserts one project with a room and a wall, plus INI rows. It then
 * opens the database and loads the configuration. Its static Sql, Scalar and Rows helpers let
 * tests add rows of their own, and most such tests delete them again in a finally block so the
 * shared data stays as the other tests expect. After writing through a broker, tests call
 * ArCalcCadConfig.InitConfig(true) before asserting, so their assertions read the stored state.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ArCalcCad;
using arDotNet.Provider.Cad;
using CadHost;
using MySql.Data.MySqlClient;
using Xunit;
using S = DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// The CAD database (setting CadDb) with the language tree, norms and master data of its schema,
    /// opened as the host opens it for a Swiss-German user (DE-CH, norm SIA D), and the catalogues the
    /// tests use.
    /// </summary>
    public class ArCalcCadFixture : IDisposable
    {
        /// <summary>
        /// Shared ids for the rows seeded here and the catalogue entries the tests look up; Norm is
        /// the SIA D member of the norm enum as an int and fills the norm column of the seeded
        /// object kind, value kind, option and project rows.
        /// </summary>
        public const int Norm = (int)arDotNet.Provider.Cad.Norm.eNorm.SIAD, Room = 25, Wall = 32, Area = 24, Volume = 111, Material = 11, Masonry = 5, Concrete = 6, Epd = 70, EpdSource = 102;

        public ArCalcCadFixture()
        {
            Program.Start();
            // Every listed table is emptied before seeding, so each run starts from master.sql
            // plus the rows below, whatever an earlier run left behind, including rows a failed
            // test never deleted.
            foreach (string table in new[] { "CALROREX_CAD_OBJECT_KIND", "CALROREX_CAD_VALUE_KIND",
                "CALROREX_CAD_VALUE_KIND_TYPE", "CALROREX_CAD_ATTRIBUTE_ID", "CALROREX_CAD_CRAFT", "CALROREX_CAD_DB_PROPERTY",
                "CALROREX_CAD_PROJECT", "CALROREX_CAD_VARIANT", "CALROREX_CAD_BUILDING", "CALROREX_CAD_STOREY", "CALROREX_CAD_OBJECT",
                "CALROREX_CAD_OBJECT_VALUE", "CALROREX_CAD_OBJECT_ATTRIBUTE", "CALROREX_CAD_INI", "CALROREX_CAD_RULE",
                "CALROREX_CAD_RULE_PARAMETER", "CALROREX_CAD_SUBST_VALUE", "CALROREX_CAD_SUBST_RULE", "CALROREX_COST_ASSIGN",
                "CALROREX_EBKP_NORM_COST_ASSIGN", "CALROREX_CAD_PROJECT_OVERRIDE", "CALROREX_CAD_ATTRIBUTE_VALUE", "CALROREX_OBJECT_ATTR_SEL", "CALROREX_OBJECT_VALUE_SEL",
                "ECAD_MAT_PROD_MAPPING", "ECAD_MAT_PROD_MAPPING_RANK", "ECAD_MAT_PROD_MAPPING_SOURCE", "ECAD_MAT_PROD_MAPPING_TYPE",
                "CALROREX_CAD_OPTION", "CALROREX_CAD_OPTION_PROJECT", "CALROREX_CAD_PROJECT_VALUE", "CALROREX_CAD_PROJECT_ATTRIBUTE" })
                Sql("DELETE FROM " + table);
            // Shipped takes this source file's compile-time path from CallerFilePath and goes two
            // folders up from its folder, so the script is found whatever the working directory;
            // the whole script then goes through one MySqlCommand as a single command text without
            // parameters.
            Sql(File.ReadAllText(Shipped("007_arDotNet/db/master.sql")));
            // Only the room kind gets the name "Raum" here; since no row in this fixture says
            // "Room", the NeutralName the first test expects must come from the master script's
            // rows.
            Rows("CALROREX_CAD_OBJECT_KIND", new object[] { Room, "Raum", "", Norm, 100 });
            Rows("CALROREX_CAD_VALUE_KIND", new object[] { Area, "Fläche", "", Norm, 1 });
            // EPDs come from one source
            Rows("CALROREX_CAD_ATTRIBUTE_VALUE", new object[] { 500, EpdSource, 0, "Oekobaudat", "", 0 });
            // Mapping source 1 links the EPD source attribute to its value 500, and mapping type 1
            // of that source targets the EPD attribute; NewMapping uses source and type 1, and the
            // mapping test expects 500 on the wall's source attribute.
            Rows("ECAD_MAT_PROD_MAPPING_SOURCE", new object[] { 1, EpdSource, 500, 1 });
            Rows("ECAD_MAT_PROD_MAPPING_TYPE", new object[] { 1, 1, Epd });
            // Option 1 ties the room kind to the area value kind with the value 0.5, which the XML
            // round trip reads back.
            Rows("CALROREX_CAD_OPTION", new object[] { 1, Norm, 0, Room, Area, 0.5, true });
            // Masonry has two rows: the one with 0 gives the neutral name "Masonry" and the one
            // with 10 the shown name "Mauerwerk", as the first test asserts; Concrete has only its
            // neutral row, and the text import later sets its description.
            Rows("CALROREX_CAD_CRAFT", new object[] { Masonry, "Masonry", "", 0, 0 }, new object[] { Masonry, "Mauerwerk", "", 10, 0 },
                 new object[] { Concrete, "Concrete", "", 0, 0 });
            // Project 1 "P-001" with the variant files house.ndw and house-b.ndw; GetProjects is
            // expected to list both in this order, and most tests load house.ndw.
            Rows("CALROREX_CAD_PROJECT", new object[] { 1, Norm, "P-001", "House", "", null, null });
            Rows("CALROREX_CAD_VARIANT", new object[] { 1, 1, "house.ndw", null, null, null }, new object[] { 2, 1, "house-b.ndw", null, null, null });
            Rows("CALROREX_CAD_BUILDING", new object[] { 1, 1, 1, "Haus", "", 0.0 });
            // Building "Haus" holds storey "EG" with id 1; the override test addresses the storey
            // by these two names.
            Rows("CALROREX_CAD_STOREY", new object[] { 1, 1, 0, "EG", 2.8, 0.0, 3.0, 0.2, 0.0 });
            // R1 is a room and W1 a wall, both on storey 1; MaxCadTime is expected to give 5, the
            // larger of the long values 5 and 4 in these rows.
            Rows("CALROREX_CAD_OBJECT", new object[] { 1, 1, "R1", Room, "1.01", 5L, 0 }, new object[] { 2, 1, "W1", Wall, "", 4L, 0 });
            // R1 gets an area of 20.5 and W1 a volume of 3.5, both with craft 0; the craft test
            // later adds a second area for R1 under Masonry.
            Rows("CALROREX_CAD_OBJECT_VALUE", new object[] { 1, 1, Area, 0, 20.5 }, new object[] { 2, 2, Volume, 0, 3.5 });
            // W1's material Kalksandstein is what NewMapping's material name matches, together
            // with the context "Wall".
            Rows("CALROREX_CAD_OBJECT_ATTRIBUTE", new object[] { 2, 1, Material, 0, "Kalksandstein" });
            // INI: a master value overridden for the user, and a master value the user deleted
            Rows("CALROREX_CAD_INI", new object[] { 1, "general", "precision", "general", "precision", "3", 0, 0 },
                 new object[] { 1, "general", "precision", "general", "precision", "5", 100, 0 },
                 new object[] { 2, "general", "legacy", "general", "legacy", "1", 0, 0 },
                 new object[] { 2, "general", "legacy", "general", "legacy", "1", 100, 1 });
            ArDotNetEntries.OpenCadDatabase();
            // Minor version 5 is what the first test reads back: ArCalcCadConfig.DBVersion equals
            // MajorVersion + 0.005.
            DB.Get().SetDbVersion(false, ArDotNetEntries.MajorVersion, 5);
            // Configuration loads last, after the rows and the version are in place; tests call it
            // again after their own writes so the brokers pick those writes up.
            ArCalcCadConfig.InitConfig(true);
        }

        /// <summary>A file the tree ships, by its path from the tree's root.</summary>
        public static string Shipped(string path, [CallerFilePath] string source = "") =>
            Path.Combine(Path.GetDirectoryName(source), "..", "..", path);

        /// <summary>Closes the CAD database, so that the next test class opens it as the host does.</summary>
        public virtual void Dispose()
        {
            // The non-public static field dbManager_ is set to null by reflection; if the field is
            // renamed, GetField returns null and this line throws a NullReferenceException.
            typeof(DB).GetField("dbManager_", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
        }

        static object Run(string sql, object[] values, Func<MySqlCommand, object> run)
        {
            using (var connection = new MySqlConnection(HostSettings.Get("CadDb")))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return run(command);
            }
        }

        public static void Sql(string sql, params object[] values) => Run(sql, values, c => c.ExecuteNonQuery());

        /// <summary>
        /// Returns the first column of the first row as a boxed object; MySQL's COUNT(*) arrives as
        /// a long, so the tests compare counts with 1L or 0L.
        /// </summary>
        public static object Scalar(string sql, params object[] values) => Run(sql, values, c => c.ExecuteScalar());

        public static void Rows(string table, params object[][] rows)
        {
            foreach (object[] row in rows)
                Sql($"INSERT INTO {table} VALUES ({string.Join(", ", row.Select((v, i) => "@p" + i))})", row);
        }
    }

    /// <summary>
    /// xUnit builds the fixture once for the whole collection and runs its tests one after another,
    /// so a test sees what earlier tests wrote unless they clean up.
    /// </summary>
    [CollectionDefinition("ArCalcCad")]
    public class ArCalcCadCollection : ICollectionFixture<ArCalcCadFixture> { }

    /// <summary>003 ArCalcCad: the calculation model on the CAD database.</summary>
    [Collection("ArCalcCad")]
    public class ArCalcCadTests
    {
        [Fact]
        public void CataloguesComeInTheUsersLanguageWithMasterNamesAsNeutralNames()
        {
            // Name comes from the row the fixture added and NeutralName from the master data; the
            // wall kind got no row here, so its Name is expected to be "Wall".
            Assert.Equal("Raum", CadObjectKindBroker.GetObjectKindById(ArCalcCadFixture.Room).Name);
            Assert.Equal("Room", CadObjectKindBroker.GetObjectKindById(ArCalcCadFixture.Room).NeutralName);
            Assert.Equal("Wall", CadObjectKindBroker.GetObjectKindById(ArCalcCadFixture.Wall).Name);
            Assert.Equal("Fläche", CadValueKindBroker.GetValueKindById(ArCalcCadFixture.Area).Name);
            Assert.Equal(ArCalcCadFixture.Masonry, CadCraftBroker.GetCraftByNeutralName("Masonry").Id);
            Assert.Equal("Mauerwerk", CadCraftBroker.GetCraftById(ArCalcCadFixture.Masonry).Name);
            // The fixture stored minor version 5, which shows up as 0.005 added to the major
            // version; 6 is the number of decimals compared.
            Assert.Equal(ArDotNetEntries.MajorVersion + 0.005, ArCalcCadConfig.DBVersion, 6);
            // Only projects of the open database's norm are listed, keyed by project number, with
            // the variant files as values.
            var projects = ArCalcCadConfig.GetProjects(DB.Get().Norm);
            Assert.Equal(new[] { "P-001" }, projects.Keys);
            Assert.Equal(new[] { "house.ndw", "house-b.ndw" }, projects["P-001"].Variants.Values);
        }

        [Fact]
        public void VariantLoadsBuildingsStoreysAndObjectsAndKeepsTheCostProgramsVariant()
        {
            // An unknown project number yields null instead of a variant.
            Assert.Null(CadVariantBroker.InitCadVariant("P-999", "house.ndw", true, false));
            CadVariantMod variant = CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
            // Buildings and storeys are indexed by their ids, both 1 in the fixture.
            Assert.Equal("EG", variant.Buildings[1].Storeys[1].Name);
            CadObjectMod room = CadVariantBroker.GetObjectByCADId("R1");
            Assert.Equal(20.5, room.GetValue(ArCalcCadFixture.Area, 0d));
            Assert.Equal("Kalksandstein", CadVariantBroker.GetObjectByCADId("W1").GetAttributeValue(ArCalcCadFixture.Material, ""));
            Assert.Equal(5, CadVariantBroker.MaxCadTime());
            Assert.Equal(1, CadVariantBroker.GetStoreyOfObjectInDb("W1"));
            Assert.True(CadVariantBroker.GetObjectListByObjectKindId(ArCalcCadFixture.Wall, out var walls));
            Assert.Equal("W1", walls.Single().CadId);

            // Worked case: 3 and 7 are stored on variant 1 as 3007, and reloading the variant
            // gives 3 back as BauadVariant.
            CadVariantBroker.SetBauadData("BP-7", 3, 7);
            Assert.Equal(3007, ArCalcCadFixture.Scalar("SELECT BAUD_VARIANT FROM CALROREX_CAD_VARIANT WHERE VARIANT_ID = 1"));
            Assert.Equal(3, CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false).BauadVariant);
        }

        [Fact]
        public void BasicQuantitiesTotalTheObjectsOfTheVariant()
        {
            // Kind 21 is a value kind only this test adds; the finally block removes it using the
            // same id written as a literal.
            const int netFloorArea = 21;
            ArCalcCadFixture.Rows("CALROREX_CAD_VALUE_KIND", new object[] { netFloorArea, "NGF", "", ArCalcCadFixture.Norm, 1 });
            // Worked case: R1 gets 18.0 and W1 gets 2.0 of kind 21, so the variant's total is
            // 20.0; ids 4 and 5 are the rows deleted in the finally block.
            ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT_VALUE", new object[] { 1, 4, netFloorArea, 0, 18.0 }, new object[] { 2, 5, netFloorArea, 0, 2.0 });
            try
            {
                // The new kind is read into the broker before the variant loads, so its values are
                // counted.
                CadValueKindBroker.ReadValueKinds(netFloorArea);
                CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
                Dictionary<string, double> quantities = CadVariantBroker.BasicQuantities;
                // The quantities are keyed by translated label text, so each key is looked up
                // through TrtMsg rather than written out.
                Assert.Equal(20.0, quantities[CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.DATAMOD, 4512, "NGF##Nettogeschossflaeche")]);
                // the exterior wall area, here without facades
                Assert.Equal(0.0, quantities[CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.DATAMOD, 4516, "AWF##Außenwandfläche")]);
            }
            finally
            {
                // Deleting in finally keeps the base data intact for later tests, even when an
                // assertion fails.
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_OBJECT_VALUE WHERE OBJECT_VALUE_ID IN (4, 5)");
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_VALUE_KIND WHERE VALUE_KIND_ID = 21");
            }
        }

        [Fact]
        public void IniSettingsComeFromTheNearestLanguageAndAreStoredForTheUser()
        {
            // The user row "5" wins over the master row "3".
            Assert.Equal(5, CadIniBroker.GetIniInt("general", "precision", 0));
            // The user's deleted row hides the master value, so the caller's default comes back.
            Assert.Equal(-1, CadIniBroker.GetIniInt("general", "legacy", -1));
            // defaults written at the first read
            Assert.Equal("Beispiel Software AG", CadIniBroker.GetIniString("text", "company", null));
            // The float and the changed string must survive InitConfig(true), which shows they
            // were written to the database; the string lands in a row with LANGUAGE_ID 100.
            CadIniBroker.SetIniFloat("general", "scale", 1.5f);
            CadIniBroker.SetIniString("text", "company", "Muster AG");
            ArCalcCadConfig.InitConfig(true);
            Assert.Equal(1.5f, CadIniBroker.GetIniFloat("general", "scale", 0));
            Assert.Equal("Muster AG", ArCalcCadFixture.Scalar("SELECT VALUE FROM CALROREX_CAD_INI WHERE SECTION = 'text' AND NAME = 'company' AND LANGUAGE_ID = 100"));
        }

        [Fact]
        public void CataloguesAreMaintainedInTheUsersLanguage()
        {
            // a new value kind gets an id of the user's range
            Assert.True(new CadValueKindMod(0) { Name = "Putzfläche" }.WriteToDB(false, out int valueKindId));
            Assert.True(valueKindId >= LanguageModes.UserRegion.StartId);
            // The new kind is read into the broker before it can be looked up by id.
            CadValueKindBroker.ReadValueKinds(valueKindId);
            Assert.Equal("Putzfläche", CadValueKindBroker.GetValueKindById(valueKindId).Name);

            // renaming a craft stores a user row; naming it like the parent language drops the row again
            CadCraftMod craft = CadCraftBroker.GetCraftById(ArCalcCadFixture.Masonry);
            craft.Name = "Maurerarbeiten";
            craft.WriteToDB();
            ArCalcCadConfig.InitConfig(true);
            craft = CadCraftBroker.GetCraftById(ArCalcCadFixture.Masonry);
            Assert.Equal(new[] { "Maurerarbeiten", "Masonry" }, new[] { craft.Name, craft.NeutralName });
            craft.Name = "Mauerwerk";
            craft.WriteToDB();
            // Language 100 is where the rename was stored, so no such row may remain once the name
            // matches the parent again.
            Assert.Equal(0L, ArCalcCadFixture.Scalar("SELECT COUNT(*) FROM CALROREX_CAD_CRAFT WHERE CRAFT_ID = 5 AND LANGUAGE_ID = 100"));
        }

        [Fact]
        public void MaterialsAreSubstitutedThroughGroupsAndSynonyms()
        {
            // Groups and synonyms are written first, then the configuration is reloaded so the
            // lookups below read stored rows.
            CadSubstValueMod group = CadSubstValueBroker.CreateGroup("Beton", ArCalcCadFixture.Material);
            CadSubstValueBroker.CreateSynonym(group, "Stahlbeton", ArCalcCadFixture.Material);
            CadSubstValueBroker.CreateSynonym(group, "C25/30", ArCalcCadFixture.Material);
            ArCalcCadConfig.InitConfig(true);
            group = CadSubstValueBroker.GetGroup(group.Id);
            // Looking up a synonym returns the same object its group holds, not an equal copy.
            Assert.Same(group.GetSynonym("Stahlbeton"), CadSubstValueBroker.GetSubstValue("Stahlbeton", ArCalcCadFixture.Material));
            // Only a group name counts as a material substitution rule; a synonym's name does not.
            Assert.True(CadSubstValueBroker.GetMaterialSubstRuleId("Beton", out int id) && id == group.Id);
            Assert.False(CadSubstValueBroker.GetMaterialSubstRuleId("Stahlbeton", out _));

            // Deleting one synonym leaves the other; deleting the group then also removes its
            // remaining synonym.
            CadSubstValueBroker.DeleteSynonym(group, group.GetSynonym("C25/30"));
            ArCalcCadConfig.InitConfig(true);
            Assert.Null(CadSubstValueBroker.GetSubstValue("C25/30", ArCalcCadFixture.Material));
            Assert.NotNull(CadSubstValueBroker.GetSubstValue("Stahlbeton", ArCalcCadFixture.Material));
            CadSubstValueBroker.DeleteGroup(CadSubstValueBroker.GetGroup(group.Id));
            ArCalcCadConfig.InitConfig(true);
            Assert.Null(CadSubstValueBroker.GetSubstValue("Stahlbeton", ArCalcCadFixture.Material));
        }

        [Fact]
        public void RulesAndTheirParametersAreOverriddenAndDeletedForTheUser()
        {
            // a master rule with its parameter, then a rule of the user
            ArCalcCadFixture.Rows("CALROREX_CAD_RULE", new object[] { 7, 34, 0, 0 });
            // Rule 7 of kind 34 and its parameter 2 are master rows with language 0.
            ArCalcCadFixture.Rows("CALROREX_CAD_RULE_PARAMETER", new object[] { 7, 2, "plaster_thickness", "0.01", 0, 0 });
            ArCalcCadConfig.InitConfig(true);
            CadRuleMod rule = CadRuleBroker.CreateRule(34);
            CadRuleParameterBroker.CreateOrReplaceParam(rule.Id, 2, "plaster_thickness", "0.02");
            // Worked case: the user's own rule gets 0.02 and master rule 7 gets 0.03 for the user,
            // while the master parameter row keeps 0.01, so the override is stored as a separate
            // row.
            CadRuleParameterBroker.CreateOrReplaceParam(7, 2, "plaster_thickness", "0.03");
            ArCalcCadConfig.InitConfig(true);
            Assert.Equal("0.02", CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(rule.Id, 2, "plaster_thickness").ParamValue);
            Assert.Equal("0.03", CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(7, 2, "plaster_thickness").ParamValue);
            Assert.Equal("0.01", ArCalcCadFixture.Scalar("SELECT PARAM_VALUE FROM CALROREX_CAD_RULE_PARAMETER WHERE RULE_ID = 7 AND LANGUAGE_ID = 0"));

            // deleting hides the master rule for the user only, with its parameters
            CadRuleBroker.DeleteRule(CadRuleBroker.GetRuleById(7));
            CadRuleBroker.DeleteRule(CadRuleBroker.GetRuleById(rule.Id));
            ArCalcCadConfig.InitConfig(true);
            Assert.False(CadRuleBroker.HasRule(7) || CadRuleBroker.HasRule(rule.Id));
            Assert.Null(CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(7, 2, "plaster_thickness"));
            Assert.Equal(1L, ArCalcCadFixture.Scalar("SELECT COUNT(*) FROM CALROREX_CAD_RULE WHERE RULE_ID = 7 AND LANGUAGE_ID = 0"));
        }

        [Fact]
        public void ADeletedRuleParameterIsSetAgain()
        {
            // Parameter 3 of rule 8 exists only as a master row, with no rule row for 8.
            ArCalcCadFixture.Rows("CALROREX_CAD_RULE_PARAMETER", new object[] { 8, 3, "plaster_thickness", "0.01", 0, 0 });
            try
            {
                ArCalcCadConfig.InitConfig(true);
                // Delete hides the parameter for the user, and CreateOrReplaceParam must then
                // bring it back with 0.02; the ?. makes a still-hidden parameter fail the
                // assertion instead of throwing.
                CadRuleParameterBroker.DeleteRuleParameter(CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(8, 3, "plaster_thickness"));
                ArCalcCadConfig.InitConfig(true);
                CadRuleParameterBroker.CreateOrReplaceParam(8, 3, "plaster_thickness", "0.02");
                ArCalcCadConfig.InitConfig(true);
                Assert.Equal("0.02", CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(8, 3, "plaster_thickness")?.ParamValue);
            }
            finally
            {
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_RULE_PARAMETER WHERE RULE_ID = 8");
            }
        }

        [Fact]
        public void TextExchangeFilesAreImportedAndRulesExportedForTheNextImport()
        {
            // GetTempFileName creates both empty files, and the finally block deletes them.
            string file = Path.GetTempFileName(), exported = Path.GetTempFileName();
            try
            {
                // Each line starts with a tag that selects one of the importers added below; the
                // last PLASTER line has too few fields.
                File.WriteAllLines(file, new[]
                {
                    "TEXT:valuekind;111;Rauminhalt;",
                    "TEXT:craft;6;Beton;Betonarbeiten",
                    "INI:text;city;;;Bern",
                    "MAT:11;Ziegel;Backstein;Tonziegel",
                    "COLOR:32;7",
                    "PLASTER:Kalkputz;34;PlasterThickness;0.015",
                    "PLASTER:Gipsputz;x",
                });
                var import = new DataImport(file, 27.079);
                // All importers are added before Import runs, one for each tag used in the file.
                foreach (DataImportBase item in new DataImportBase[] { new DataImportText(), new DataImportINI(), new DataImportMaterial(false),
                                                                       new DataImportColor(), new DataImportRulePlasterThickness(false) })
                    import.AddDataImport(item);
                import.Import();
                // A bad line sets HasError and puts [1001] into Info, yet the other lines are
                // still applied, as the following asserts show.
                Assert.True(import.HasError);
                Assert.Contains("[1001]", import.Info);
                Assert.Equal("Rauminhalt", CadValueKindBroker.GetValueKindById(ArCalcCadFixture.Volume).Name);
                Assert.Equal("Betonarbeiten", CadCraftBroker.GetCraftById(ArCalcCadFixture.Concrete).Description);
                Assert.Equal("Bern", CadIniBroker.GetIniString("text", "city", null));
                // The MAT line makes Ziegel a group with the synonyms Backstein and Tonziegel;
                // they are sorted so the comparison does not depend on dictionary order.
                Assert.Equal(new[] { "Backstein", "Tonziegel" },
                             CadSubstValueBroker.GetSubstValue("Ziegel", ArCalcCadFixture.Material).Synonyms.Values.Select(v => v.Value).OrderBy(v => v));
                // The COLOR line sets pen 7 on object kind 32, the wall.
                Assert.Equal(7, CadObjectKindBroker.GetObjectKindById(ArCalcCadFixture.Wall).Pen);

                var export = new DataExport(exported);
                export.AddDataExport(new DataExportRulePlasterThickness());
                export.Export();
                // The export writes the rule in the same line format the import read.
                Assert.Contains("PLASTER:Kalkputz;34;PlasterThickness;0.015", File.ReadAllLines(exported));

                // the exported rule is kept by the next import
                var again = new DataImport(exported, 27.079);
                var plaster = new DataImportRulePlasterThickness(false);
                again.AddDataImport(plaster);
                again.Import();
                // Worked case: the rule is already stored with the same values, so it counts as
                // kept, giving 0 new and 1 kept.
                Assert.Equal((0, 1), (plaster.CountNew, plaster.CountKeep));

                // an import that replaces the rules of the kind removes the rule it does not list
                File.WriteAllText(file, "PLASTER:Gipsputz;34;PlasterThickness;0.01");
                var replacing = new DataImport(file, 27.079);
                plaster = new DataImportRulePlasterThickness(true);
                replacing.AddDataImport(plaster);
                replacing.Import();
                // Worked case: Gipsputz is counted as new and Kalkputz as deleted, giving (1, 1).
                Assert.Equal((1, 1), (plaster.CountNew, plaster.CountDel));
            }
            finally
            {
                File.Delete(file);
                File.Delete(exported);
            }
        }

        [Fact]
        public void ImportedAttributeTextIsStoredAndKeptByTheNextImport()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "TEXT:attribute;70;EPD;Umweltproduktdeklaration");
            try
            {
                // The same import runs twice: first the text changes the stored attribute (1
                // changed, 0 kept), then it matches and counts as kept (0, 1).
                foreach (int changed in new[] { 1, 0 })
                {
                    var text = new DataImportText();
                    var import = new DataImport(file, 27.079);
                    import.AddDataImport(text);
                    import.Import();
                    Assert.Equal((changed, 1 - changed), (text.CountChg, text.CountKeep));
                    // the next import finds what the database holds
                    CadAttributeIdBroker.ReadAttributeIds();
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The nested initializers set properties on the Material, Context and Value objects the
        /// new mapping already holds, rather than assigning new ones; Kalksandstein in context Wall
        /// matches W1, and source and type 1 are the fixture's.
        /// </summary>
        static CadMatProdMappingMod NewMapping(string epd) => new CadMatProdMappingMod
        {
            Material = { Name = "Kalksandstein" }, Context = { Name = "Wall" }, SourceId = 1, TypeId = 1, Value = { Guid = epd },
        };

        [Fact]
        public void ProductMappingsOverrideGlobalRulesPerProjectAndGiveObjectsTheirEpd()
        {
            // The variant is loaded first; its CadVariant and ProjectId are used further down.
            CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
            // Save writes into the scope read last, as the asserts show: the first mapping is
            // stored globally, the second, with rank 2, for the project.
            CadMatProdMappingBroker.ReadMappings(new Scope(Scope.eScope.Global));
            NewMapping("epd-global").Save();
            CadMatProdMappingBroker.ReadMappings(new Scope(Scope.eScope.Project));
            CadMatProdMappingMod project = NewMapping("epd-project");
            project.Rank = 2;
            project.Save();
            try
            {
                CadMatProdMappingRankBroker.ReadRanks(new Scope(Scope.eScope.Project));
                CadMatProdMappingBroker.ReadMappings(new Scope(Scope.eScope.Project));
                // Reading the project scope yields one mapping: the project's EPD, with the global
                // one as its GlobalMapping.
                CadMatProdMappingMod mapping = Assert.Single(CadMatProdMappingBroker.Mappings);
                Assert.Equal(("epd-project", "epd-global", 2d), (mapping.Value.Guid, mapping.GlobalMapping.Value.Guid, mapping.Rank));
                CadMatProdMappingBroker.ReadMappings(new Scope(Scope.eScope.Global));
                Assert.Equal("epd-global", Assert.Single(CadMatProdMappingBroker.Mappings).Value.Guid);

                // the wall of Kalksandstein gets the project's EPD and its source
                CadMatProdMappingBroker.ReadMappings(new Scope(Scope.eScope.Project));
                // Only W1 matches material and context, so it gets the EPD and the source value
                // 500 from mapping source 1, while R1 gets no EPD attribute.
                CadVariantBroker.CadVariant.ApplyProdMappings();
                CadObjectMod wall = CadVariantBroker.GetObjectByCADId("W1");
                Assert.Equal("epd-project", wall.GetAttributeValue(ArCalcCadFixture.Epd, null));
                Assert.Equal(500, wall.GetAttribute(ArCalcCadFixture.EpdSource).AttributeValId);
                Assert.Null(CadVariantBroker.GetObjectByCADId("R1").GetAttribute(ArCalcCadFixture.Epd));

                // without the project's rules the global one is left
                CadMatProdMappingBroker.RemoveMappingsFromDb(CadVariantBroker.ProjectId);
                CadMatProdMappingBroker.ReadMappings(new Scope(Scope.eScope.Project));
                Assert.Equal("epd-global", Assert.Single(CadMatProdMappingBroker.Mappings).Value.Guid);
            }
            finally
            {
                // Applied attributes are removed from the loaded objects and the mapping rows
                // deleted, so later tests start without mappings.
                CadVariantBroker.RemoveProdMappings(CadVariantBroker.CadVariant.CadObjects.Values);
                ArCalcCadFixture.Sql("DELETE FROM ECAD_MAT_PROD_MAPPING");
            }
        }

        [Fact]
        public void ProjectOverridesAreKeptCompressedPerProject()
        {
            CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
            CadProjectOverrideBroker.ProjectOverride.SetFullStoreyOverride("Haus", "EG", true);
            CadProjectOverrideBroker.ProjectOverride.WriteToDB();
            // The stored DATA does not start with '<', the first byte of XML text, which the test
            // takes as a sign it is stored compressed.
            Assert.NotEqual((byte)'<', ((byte[])ArCalcCadFixture.Scalar("SELECT DATA FROM CALROREX_CAD_PROJECT_OVERRIDE WHERE PROJECT_ID = 1"))[0]);
            Assert.False(CadProjectOverrideBroker.ProjectOverride.GetFullStoreyOverride("Haus", "OG", out _));

            // a save that fails keeps the stored overrides
            ArCalcCadFixture.Sql("CREATE TRIGGER override_insert_fails BEFORE INSERT ON CALROREX_CAD_PROJECT_OVERRIDE FOR EACH ROW SIGNAL SQLSTATE '45000'");
            try
            {
                // SIGNAL SQLSTATE '45000' makes every insert into the table fail, so WriteToDB
                // must throw.
                Assert.ThrowsAny<Exception>(() => CadProjectOverrideBroker.ProjectOverride.WriteToDB());
            }
            finally
            {
                // The trigger is dropped even if the assertion fails; otherwise later saves to the
                // table would fail too.
                ArCalcCadFixture.Sql("DROP TRIGGER override_insert_fails");
            }
            Assert.Equal(1L, ArCalcCadFixture.Scalar("SELECT COUNT(*) FROM CALROREX_CAD_PROJECT_OVERRIDE WHERE PROJECT_ID = 1"));
        }

        [Fact]
        public void OptionsWithProjectDataAndMappingsTravelAsXml()
        {
            string options = Path.GetTempFileName(), mappings = Path.GetTempFileName();
            try
            {
                CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
                // A project value of 250 and a project attribute "Holz" for project 1 are stored
                // and read back before the export.
                CadProjectValueBroker.WriteToDB(new List<CadProjectValueMod> { new CadProjectValueMod(1, ArCalcCadFixture.Area, 250) });
                CadProjectAttributeBroker.WriteToDB(new List<CadProjectAttributeMod> { new CadProjectAttributeMod(1, ArCalcCadFixture.Material, "Holz") });
                CadProjectValueBroker.ReadValues();
                CadProjectAttributeBroker.ReadAttributes();
                // One export file carries options, project values and project attributes; the
                // import returns them as one list of objects, told apart by type.
                var export = new XmlExportNorm();
                CadOptionBroker.Options.ExportToXml(export);
                CadProjectValueBroker.Export(export);
                CadProjectAttributeBroker.Export(export);
                export.SaveToFile(options);

                var import = new XmlImportNorm();
                Assert.True(import.LoadFromFile(options));
                Assert.True(import.Get(out List<object> objects));
                Assert.Equal(0.5, objects.OfType<CadOptionMod>().Single().Value);
                Assert.Equal(250, objects.OfType<CadProjectValueMod>().Single().Value);
                Assert.Equal("Holz", objects.OfType<CadProjectAttributeMod>().Single().Value);
                var optionDictionary = new OptionDictionary();
                // The option dictionary picks its options out of the mixed list.
                Assert.True(optionDictionary.ImportFromXml(objects));
                Assert.Equal(ArCalcCadFixture.Area, optionDictionary[1].ValueKindId);

                var mappingExport = new XmlExportMapping();
                mappingExport.Add(NewMapping("epd-xml"));
                mappingExport.SaveToFile(mappings);
                var mappingImport = new XmlImportMapping();
                Assert.True(mappingImport.LoadFromFile(mappings));
                Assert.True(mappingImport.Get(out List<object> list));
                CadMatProdMappingMod mapping = Assert.IsType<CadMatProdMappingMod>(Assert.Single(list));
                Assert.Equal(("Kalksandstein", "6f1c2a10-0000-4000-8000-000000000001", "Wall", "epd-xml", 1),
                             (mapping.Material.Name, mapping.Material.Guid, mapping.Context.Name, mapping.Value.Guid, mapping.TypeId));
            }
            finally
            {
                File.Delete(options);
                File.Delete(mappings);
            }
        }

        [Fact]
        public void ReportsListedInReportsXmlAreFilledFromTheirTemplates()
        {
            // A fresh folder per run keeps out report files from other runs; it is deleted with
            // its contents in finally.
            string reports = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "arcalc_reports_" + Guid.NewGuid().ToString("N"))).FullName;
            Func<string, string> setting = Cutil2dll.NativeHost.Setting;
            // The setting delegate is swapped so ReportPaths points at the temp folder while every
            // other key falls through to the previous delegate; finally restores it.
            Cutil2dll.NativeHost.Setting = key => key == "ReportPaths" ? reports : setting(key);
            try
            {
                // The three reports are listed out of number order, and CadObjekte gets no
                // template file.
                File.WriteAllText(Path.Combine(reports, "reports.xml"),
                    "<reports><report id=\"Synonyme\" bez=\"9.1\" text=\"Synonyme\"/><report id=\"CadObjekte\" bez=\"9.2\" text=\"Objekte\"/>" +
                    "<report id=\"Treppen\" bez=\"3.1\" text=\"Treppen\" typ=\"1\"/></reports>");
                // txt_var.xml supplies the text for the [VAR_NORM] placeholder.
                File.WriteAllText(Path.Combine(reports, "txt_var.xml"), "<texte><VAR_NORM>SIA 416</VAR_NORM></texte>");
                // The Synonyme template holds placeholders for title, norm, project and value, and
                // its settings name the synonym data table; the Treppen template below has empty
                // settings.
                ExcelDotNetTests.MakeWorkbook(Path.Combine(reports, "Synonyme.xlsx"), new Dictionary<string, Dictionary<string, string>>
                {
                    ["Report"] = new Dictionary<string, string> { ["A1"] = "[REPORT_TITLE]", ["A2"] = "[VAR_NORM]", ["A3"] = "[VAR_PROJEKT]", ["A4"] = "[Value]" },
                    ["Settings"] = new Dictionary<string, string> { ["A1"] = "report:datatable=synonym" },
                }, new Dictionary<string, string> { ["report"] = "Report!$A$1:$A$4", ["settings"] = "Settings!$A$1:$A$1" });
                ExcelDotNetTests.MakeWorkbook(Path.Combine(reports, "Treppen.xlsx"), new Dictionary<string, Dictionary<string, string>>
                {
                    ["Report"] = new Dictionary<string, string> { ["A1"] = "[REPORT_TITLE]" }, ["Settings"] = new Dictionary<string, string> { ["A1"] = "" },
                }, new Dictionary<string, string> { ["report"] = "Report!$A$1:$A$1", ["settings"] = "Settings!$A$1:$A$1" });
                CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
                CadSubstValueMod group = CadSubstValueBroker.CreateGroup("Holz", ArCalcCadFixture.Material);
                CadSubstValueBroker.CreateSynonym(group, "Fichte", ArCalcCadFixture.Material);

                // a report without template is not valid, one of type 1 is listed hidden unless all reports are wanted
                List<ExcelReport> list = Reports.GetList(false);
                // Worked case: the list comes sorted by number, 3.1 before 9.1 and 9.2; Treppen is
                // hidden because its typ is 1, and CadObjekte is not valid because it has no
                // template.
                Assert.Equal(new[] { "3.1", "9.1", "9.2" }, list.Select(r => r.ReportNumber));
                Assert.Equal(new[] { (true, true), (false, true), (false, false) }, list.Select(r => (r.Hidden, r.Valid)));
                // After sorting, list[1] is Synonyme.
                ExcelReport report = list[1];
                report.DestinationPath = reports;
                report.Silent = true;
                report.CreateExcel(false, string.Empty, null, null, true, false);
                Assert.True(report.Status.Success == ExcelReportStatus.eSuccess.Yes, report.Status.ToString());
                using (var doc = SpreadsheetDocument.Open(report.Status.ExcelFile, false))
                {
                    var shared = doc.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<S.SharedStringItem>().Select(i => i.InnerText).ToList();
                    // Shared-string cells hold an index into the shared string table, which is
                    // resolved here; other cells give their inner text.
                    var texts = doc.WorkbookPart.WorksheetParts.SelectMany(w => w.Worksheet.Descendants<S.Cell>())
                        .Select(c => c.DataType?.Value == S.CellValues.SharedString ? shared[int.Parse(c.CellValue.Text)] : c.InnerText).ToList();
                    // one block per substitution group
                    Assert.Equal(new[] { "Synonyme", "SIA 416", "P-001" }, texts.Take(3));
                    Assert.Contains("Holz", texts);
                }
                // the report's data set is written beside it
                Assert.True(File.Exists(Path.Combine(reports, Path.GetFileNameWithoutExtension(report.Status.ExcelFile) + "_Data.xlsx")));

                // the stair report has no data table here: it fails without output
                list[0].DestinationPath = reports;
                list[0].Silent = true;
                list[0].CreateExcel(false, string.Empty, null, null, false, false);
                // Treppen's settings name no data table, so its status is No.
                Assert.Equal(ExcelReportStatus.eSuccess.No, list[0].Status.Success);
            }
            finally
            {
                Cutil2dll.NativeHost.Setting = setting;
                Directory.Delete(reports, true);
            }
        }

        [Fact]
        public void CostAssignmentsBelongToTheNormAndAreKeptPerLanguage()
        {
            // a master assignment of the norm, and one of another norm that is not read
            ArCalcCadFixture.Rows("CALROREX_COST_ASSIGN", new object[] { 9, "C2.1", ArCalcCadFixture.Wall, 0, ArCalcCadFixture.Area, 0, " &24", "", 0, 0 },
                                  new object[] { 10, "C2.1", ArCalcCadFixture.Room, 0, ArCalcCadFixture.Area, 0, " &24", "", 0, 0 });
            // Assignment 9 belongs to the fixture's norm and 10 to norm 1, so only 9 is read.
            ArCalcCadFixture.Rows("CALROREX_EBKP_NORM_COST_ASSIGN", new object[] { ArCalcCadFixture.Norm, 9 }, new object[] { 1, 10 });
            CostAssignBroker.ReadCostAssigns();
            // Id 0 marks a new assignment; CreateCostAssign sets created.Id, which is used as a
            // key below.
            var created = new CostAssignMod(0) { CostName = "C2.1", ObjectKindId = ArCalcCadFixture.Room, ValueKindId = ArCalcCadFixture.Area, Formula = " &24 * 2" };
            CostAssignBroker.CreateCostAssign(created);
            CostAssignMod master = CostAssignBroker.GetCostAssign(9);
            // Changing a master assignment's conditions stores the change for the user; the master
            // row keeps its empty conditions, as the final count checks.
            master.Conditions = " $11 = \"Beton\"";
            CostAssignBroker.WriteToDB(master);
            CostAssignBroker.ReadCostAssigns();
            Dictionary<int, CostAssignMod> assigns = CostAssignBroker.GetCostAssigns(new List<string> { "C2.1" });
            Assert.Equal(new[] { 9, created.Id }, assigns.Keys.OrderBy(k => k));
            Assert.Equal(("Wall", " $11 = \"Beton\""), (assigns[9].ObjectKind, assigns[9].Conditions));
            // Worked case: the export line lists the cost name, object kind 25 with its name,
            // value kind 24 with its name, and the formula, then the formula again with &24
            // replaced by the value kind's name, "Fläche * 2".
            Assert.Equal("C2.1;25;Raum;24;Fläche; &24 * 2;Fläche * 2;;;0;0;0", assigns[created.Id].ExportString());

            // deleting hides the master assignment for the user only
            CostAssignBroker.DeleteCostAssign(assigns[9]);
            CostAssignBroker.ReadCostAssigns();
            Assert.Null(CostAssignBroker.GetCostAssign(9));
            Assert.Equal(1L, ArCalcCadFixture.Scalar("SELECT COUNT(*) FROM CALROREX_COST_ASSIGN WHERE ASSIGN_ID = 9 AND LANGUAGE_ID = 0 AND CONDITIONS = ''"));
        }

        [Fact]
        public void SustainabilityReadsTheEpdIndicatorsOfAnObjectFromItsSource()
        {
            const string concrete = "0a1b2c3d-1111-4222-8333-944455566677";
            // Attributes 50 and 51 give W1 (object 2) an EPD id and the source value 500, and the
            // finally block deletes them.
            ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT_ATTRIBUTE", new object[] { 2, 50, ArCalcCadFixture.Epd, 0, concrete },
                                  new object[] { 2, 51, ArCalcCadFixture.EpdSource, 500, "" });
            try
            {
                CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
                CadObjectMod wall = CadVariantBroker.GetObjectByCADId("W1");
                // A local server answers the EPD calls and is stopped when the using block ends.
                using (OekobaudatServer.Program.Start(OekobaudatServer.Program.DefaultRoot))
                {
                    // the EPD catalogue holds the concrete's EPD
                    var api = CutilDotNet.Sustainability.EPDDataProvider.GetDataProvider();
                    api.ApiGetDataStocks();
                    api.ApiGetFullEPD(concrete, CutilDotNet.Sustainability.OekobaudatWebAPI.LatestDataStock.Uuid);
                    // "gwpTotal" selects the indicator; 230.0 is the A1to3 value expected from the
                    // local data, and the link contains the EPD id.
                    Assert.True(new ArCalcCad.ExportData.Sustainability("gwpTotal").GetValues(wall.EPD, wall.EPDSource, out var values));
                    Assert.Equal(230.0, values.Single(v => v.LifeCycle == "A1to3").Value);
                    Assert.Contains(concrete, values.Link);
                    // Without an indicator name, GetValues returns false.
                    Assert.False(new ArCalcCad.ExportData.Sustainability(null).GetValues(wall.EPD, wall.EPDSource, out _));
                }
            }
            finally
            {
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_OBJECT_ATTRIBUTE WHERE OBJECT_ATTRIBUTE_ID IN (50, 51)");
            }
        }

        [Fact]
        public void ExpressionsEvaluateFormulasAndConditions()
        {
            var calc = new ArCalcExpression();
            var values = new Dictionary<string, double> { ["24"] = 12.5, ["24.5"] = 2 };
            // Worked case: 12.5 * 2 + 2 ^ 3 - ROUND 2.5 = 25 + 8 - 3 = 30, so ROUND takes 2.5 up
            // to 3; 0 is the success code.
            Assert.Equal(0, calc.Eval("&24 * 2 + &24.5 ^ 3 - ROUND 2.5", values, out double res));
            Assert.Equal(30, res);
            // Worked case: (SQRT 16) / 4 + 7 % 4 = 1 + 3 = 4.
            Assert.Equal(0, calc.Eval("(SQRT 16) / 4 + 7 % 4", values, out res));
            Assert.Equal(4, res);
            var attributes = new Dictionary<int, string> { [11] = "Kalksandstein" };
            // Worked case: "Kalksandstein" contains "sand" and 12.5 > 10, so the condition is
            // true.
            Assert.Equal(0, calc.Eval("$11 ? \"sand\" AND &24 > 10", attributes, values, out bool cond));
            Assert.True(cond);
            // The right side of OR, NOT (12.5 < 1), is true on its own.
            Assert.Equal(0, calc.Eval("$11 ?* \"Ziegel\" OR NOT (&24 < 1)", attributes, values, out cond));
            Assert.True(cond);
            // "Kalksandstein" does contain "stein", and ?! gives false.
            Assert.Equal(0, calc.Eval("$11 ?! \"stein\"", attributes, values, out cond));
            Assert.False(cond);
            // errors: text compared with a number, a logical result where a number is wanted, text left open
            Assert.Equal(ArCalcExpression.C_ERR_OperandsDoNotMatch, calc.Eval("$11 = 3", attributes, values, out cond));
            Assert.Equal(ArCalcExpression.C_ERR_Exception, calc.Eval("&24 > 3", values, out res));
            Assert.Equal(ArCalcExpression.C_ERR_StringWithoutEnd, calc.Eval("$11 = \"Ziegel", attributes, values, out cond));
            Assert.Equal(ArCalcExpression.C_ERR_OperandNoNumber, calc.Eval("\"a\" + 1", values, out res));
        }

        [Fact]
        public void ExpressionsTakeXAsTimesAndRejectWhatTheyCannotRead()
        {
            var calc = new ArCalcExpression();
            var values = new Dictionary<string, double> { ["24"] = 12.5 };
            // Worked case: 12.5 x 2 = 25, with x read as multiplication.
            Assert.Equal(0, calc.Eval("&24 x 2", values, out double res));
            Assert.Equal(25, res);
            // a second operand without operator, a missing operand
            Assert.Equal(ArCalcExpression.C_ERR_IncorrectFactor, calc.Eval("&24 2", values, out res));
            Assert.Equal(ArCalcExpression.C_ERR_Incomplete, calc.Eval("&24 *", values, out res));
            // an unknown name with a craft gives no formula
            Assert.Null(ArCalcExpression.TextToDBFormula("Unbekannt." + CadCraftBroker.GetCraftById(ArCalcCadFixture.Masonry).Name));
        }

        [Fact]
        public void ValuesOfOneKindForSeveralCraftsAreCalculated()
        {
            // Adds a second area of 4.0 for R1 under Masonry, beside its 20.5 with craft 0.
            ArCalcCadFixture.Rows("CALROREX_CAD_OBJECT_VALUE", new object[] { 1, 3, ArCalcCadFixture.Area, ArCalcCadFixture.Masonry, 4.0 });
            try
            {
                CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
                CadObjectMod room = CadVariantBroker.GetObjectByCADId("R1");
                Assert.True(room.GetFormulaValue("&24 * 2", out double value));
                // The formula may take either area, 20.5 * 2 = 41 or 4 * 2 = 8; which one is used
                // is not fixed here.
                Assert.Contains(value, new[] { 41.0, 8.0 });
                // Both areas exceed 1, so the condition holds either way.
                Assert.True(ArCalcExpression.CheckCondition(room, "&24 > 1"));
            }
            finally
            {
                ArCalcCadFixture.Sql("DELETE FROM CALROREX_CAD_OBJECT_VALUE WHERE OBJECT_VALUE_ID = 3");
            }
        }

        [Fact]
        public void ProductMappingsForAllObjectKindsKeepTheirRank()
        {
            CadMatProdMappingRankBroker.ReadRanks(new Scope(Scope.eScope.Global));
            CadMatProdMappingBroker.ReadMappings(new Scope(Scope.eScope.Global));
            CadMatProdMappingMod mapping = NewMapping("epd-all");
            // "*" stands for every object kind, as the test name states.
            mapping.Context.Name = "*";
            mapping.Rank = 3;
            // The mapping is saved in global scope, then reread together with the ranks, and rank
            // 3 must survive.
            mapping.Save();
            try
            {
                CadMatProdMappingRankBroker.ReadRanks(new Scope(Scope.eScope.Global));
                CadMatProdMappingBroker.ReadMappings(new Scope(Scope.eScope.Global));
                Assert.Equal(3d, Assert.Single(CadMatProdMappingBroker.Mappings).Rank);
            }
            finally
            {
                // The rank table is cleared as well, so later rank reads start empty.
                ArCalcCadFixture.Sql("DELETE FROM ECAD_MAT_PROD_MAPPING");
                ArCalcCadFixture.Sql("DELETE FROM ECAD_MAT_PROD_MAPPING_RANK");
            }
        }

        [Fact]
        public void MappingTypeRowsSharingAnIdAreOneTypeInAHashSet()
        {
            CadMatProdMappingTypeMod type = CadMatProdMappingTypeBroker.Get(1);
            // Same id 1 but a different source object; the set keeps only one, so equality and
            // hash code do not depend on the source.
            var ofAnotherSource = new CadMatProdMappingTypeMod(1) { Source = new CadMatProdMappingSourceMod(2, ArCalcCadFixture.EpdSource, 0), Attribute = type.Attribute };
            Assert.Single(new HashSet<CadMatProdMappingTypeMod> { type, ofAnotherSource });
        }

        [Fact]
        public void APresetReplacesAProjectsChangedMappingUnlessChangesComeFirst()
        {
            var preset = new CadMatProdMappingPresetMod("preset-1", "Preset");
            var presetValues = new PresetValueList { new CadMatProdMappingPresetValueMod(preset, NewMapping("epd-preset")) };
            CadMatProdMappingMod changed = NewMapping("epd-project");
            changed.GlobalMapping = NewMapping("epd-global");
            // Worked case: with false, the preset's EPD replaces the changed project mapping; with
            // true, the project's change is kept.
            Assert.Equal("epd-preset", Assert.Single(presetValues.GetMerged(preset, new MatProdMappingList { changed }, false)).Value.Guid);
            Assert.Equal("epd-project", Assert.Single(presetValues.GetMerged(preset, new MatProdMappingList { changed }, true)).Value.Guid);
        }

        [Fact]
        public void ReportsXmlMayHoldComments()
        {
            string reports = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "arcalc_reports_" + Guid.NewGuid().ToString("N"))).FullName;
            Func<string, string> setting = Cutil2dll.NativeHost.Setting;
            Cutil2dll.NativeHost.Setting = key => key == "ReportPaths" ? reports : setting(key);
            try
            {
                // The XML comment before the report is skipped, leaving one report.
                File.WriteAllText(Path.Combine(reports, "reports.xml"), "<reports><!-- Mengen --><report id=\"Synonyme\" bez=\"9.1\" text=\"Synonyme\"/></reports>");
                Assert.Equal(new[] { "9.1" }, Reports.GetList(false).Select(r => r.ReportNumber));
            }
            finally
            {
                Cutil2dll.NativeHost.Setting = setting;
                Directory.Delete(reports, true);
            }
        }

        [Fact]
        public void NaturalOrderTellsNumbersWithLeadingZerosApart()
        {
            // "W 007" and "W 7" have the same numeric value, and the leading zeros make "W 007"
            // sort first; swapping the arguments flips the sign.
            Assert.True(new NatComparer().Compare("W 007", "W 7") < 0);
            Assert.True(new NatComparer().Compare("W 7", "W 007") > 0);
        }
    }
}
