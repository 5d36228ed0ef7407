/*
 * Tests the cost side of the add-in against two MySQL databases: the CAD database of the base
 * fixture, and the catalogue database reached through the EkgDb setting. ArCalcCostFixture
 * switches the host into the Bim2Cost edition for the life of the collection. Through Load, which
 * every test's constructor calls, it empties the cost tables, refills catalogue, rules and object
 * costs, and has the brokers read them again in a fixed order. The tests then drive the brokers,
 * the export and import of rules, the report data set and the link to the cost program. That
 * program is set up as a registry entry pointing at a temporary folder, plus windows that record
 * the messages they receive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArCalcCad;
using ArCalcCad.ExportData;
using ArCalcCost;
using ArCalcDotNetDll;
using arDotNet.Provider.Cad;
using CadHost;
using CALROREX.Database.MySQL;
using Cutil2dll;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// The CAD database of ArCalcCadFixture in the Bim2Cost edition, with the catalogue database
    /// ekg00001 (setting EkgDb): owner 7 with catalogue versions 19 and 20, owner 8 of another
    /// catalogue group. Room R1 goes with its area into "C 2.1", wall W1 with its volume into the
    /// element type "C 2.1.0.0.3". Load() sets catalogue, rules and prices anew for each test.
    /// </summary>
    public class ArCalcCostFixture : ArCalcCadFixture
    {
        /// <summary>
        /// Owner and version pick the catalogue that Load makes current. The brokers key catalogues
        /// as Owner * 100 + Version, so 7 and 19 give 719.
        /// </summary>
        public const int Owner = 7, Version = 19;
        /// <summary>
        /// The Guid that GetCostElementByGUID is expected to map to the element type C 2.1.0.0.3.
        /// </summary>
        public static readonly Guid TypeGuid = new Guid("3c0e8d2a-5a41-4f0e-9d0b-2f6a00000003");
        /// <summary>
        /// The Setting function in place before the fixture was built. The wrapper delegates to it,
        /// and Dispose puts it back.
        /// </summary>
        readonly Func<string, string> hostSetting;

        public ArCalcCostFixture()
        {
            hostSetting = NativeHost.Setting;
            // Only the key IsBim2Cost is answered here; every other key goes to the previous
            // function, so the host's other settings stay as they were.
            NativeHost.Setting = key => key == "IsBim2Cost" ? "true" : hostSetting(key);
        }

        public void Load()
        {
            // Cost prices, object costs and both rule tables are emptied first, so each test
            // starts from the same rows whatever the previous test stored.
            foreach (string table in new[] { "CALROREX_COST", "CALROREX_CAD_OBJECT_COST", "CALROREX_COST_ASSIGN", "CALROREX_EBKP_NORM_COST_ASSIGN" })
                Sql("DELETE FROM " + table);
            // Two object costs: the first ties C 2.1 to formula &24, the second ties the type C
            // 2.1.0.0.3 to &111. They give the values 20.5 and 3.5 that the tests expect.
            Rows("CALROREX_CAD_OBJECT_COST", new object[] { 1, 0, 1, "C 2.1", 0, "&24", false, 0.0 },
                 new object[] { 2, 0, 2, "C 2.1.0.0.3", 0, "&111", false, 0.0 });
            // The catalogue tables are cleared in one multi-statement command before the shipped
            // script runs, so repeated Load calls do not pile up rows.
            Ekg("DELETE FROM d11; DELETE FROM d30; DELETE FROM dini");
            // the shipped catalogue is owner 7 version 19 in German
            Ekg(File.ReadAllText(Shipped("021_ArCalcCost/db/plain_catalogue.sql")));
            // Three more d11 rows. The first is owner 7 version 19 in language 2, whose element
            // the tests expect not to see among the cost elements. The second makes version 20 of
            // owner 7, key 720, exist. The third is owner 8 with version 1, whose group entry is
            // written just below.
            foreach (object[] row in new[]
            {
                new object[] { Owner, 2, Version, "C.002.009", "m2", "Murs" }, new object[] { Owner, 1, 20, "C", "", "Rohbau" }, new object[] { 8, 1, 1, "C", "", "Rohbau" },
            })
                Ekg("INSERT INTO d11 (EIGNER, SPRACHE, VERSION, ELEMENT, TEILELEMENT, EINHEIT, BEZEICHNUNG, FLAGS) VALUES (@p0, @p1, @p2, @p3, 0, @p4, @p5, 0)", row);
            // The entry for owner 8 is written through the catalogue database's ini table, with a
            // new Guid on every call.
            CMyINITable ini = ((CMySQLDatabase)EKG.DESC).GetIniTable();
            ini.WriteString(EkpCatalogueBroker.C_GROUP_OWNER, "8", "1;Andere AG;BKP;Baukostenplan;" + Guid.NewGuid());

            // The brokers are read in the order the later calls need. The variant must exist
            // before prices are read for it, and the current catalogue must be set before cost
            // elements are read, since with no catalogue the element list comes out empty.
            CostAssignBroker.ReadCostAssigns();
            CadVariantBroker.InitCadVariant("P-001", "house.ndw", true, false);
            EkpCatalogueBroker.ReadCatalogues();
            // 7 * 100 + 19 = 719 selects version 19 of owner 7 as the current catalogue.
            EkpCatalogueBroker.Catalogue = EkpCatalogueBroker.Catalogues[Owner * 100 + Version];
            CostElementBroker.ReadCostElements();
            PriceElementBroker.ReadPriceElements(CadVariantBroker.CadVariant);
        }

        public static object Ekg(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(HostSettings.Get("EkgDb")))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>Closes both databases as the end of the CAD session does, so that the next test class opens them as the host does.</summary>
        public override void Dispose()
        {
            base.Dispose();
            // The base cleanup runs first; then the catalogue is unloaded and the host's Setting
            // function is restored, so later collections see the normal edition.
            ArCalcWin32.UnloadEKP();
            NativeHost.Setting = hostSetting;
        }
    }

    /// <summary>
    /// Tests of this collection share one ArCalcCostFixture and do not run in parallel, which the
    /// shared databases and static brokers need.
    /// </summary>
    [CollectionDefinition("ArCalcCost")]
    public class ArCalcCostCollection : ICollectionFixture<ArCalcCostFixture> { }

    /// <summary>004 ArCalcCost: cost catalogue, prices, rules, cost reports and the cost program link.</summary>
    [Collection("ArCalcCost")]
    public class ArCalcCostTests
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so Load runs before every
        /// test.
        /// </summary>
        public ArCalcCostTests(ArCalcCostFixture fixture) => fixture.Load();

        static CostElementMod Element(string name) => CostElementBroker.GetCostElementByName(name);

        [Fact]
        public void CataloguesOfTheElementGroupAreListedAndOneIsSelected()
        {
            // Only owner 7's keys are listed: 7 * 100 + 19 = 719 and 7 * 100 + 20 = 720. The row
            // of owner 8, from another group, gives no 801.
            Assert.Equal(new[] { 719, 720 }, EkpCatalogueBroker.Catalogues.Keys.OrderBy(k => k));
            Assert.Equal("Elementkatalog (Version 19)", EkpCatalogueBroker.Catalogues[719].ToString());
            Assert.True(DB.Get().EkpCatalogueInformation.Is(ArCalcCostFixture.Owner, ArCalcCostFixture.Version));
            // With no current catalogue, reading the cost elements again leaves the list empty.
            EkpCatalogueBroker.Catalogue = null;
            Assert.False(DB.Get().EkpCatalogueInformation.IsValid);
            CostElementBroker.ReadCostElements();
            Assert.Empty(CostElementBroker.CostElements);
        }

        [Fact]
        public void CostElementsOfTheLanguageTotalTheCadQuantities()
        {
            Assert.Equal(new[] { "C", "C 2", "C 2.1", "C 2.1.0.0.3" }, CostElementBroker.CostElements.Keys);
            // 20.5 is the room's area and 3.5 the wall's volume, reached through the two
            // object-cost rows written by Load.
            Assert.Equal((20.5, 3.5), (Element("C 2.1").Value, Element("C 2.1.0.0.3").Value));
            // GetValueRek adds the element's own value to those below it: 20.5 of C 2.1 plus 3.5
            // of its type gives 24.0.
            Assert.Equal(24.0, CostElementBroker.GetValueRek(Element("C 2.1")));
            Assert.True(Element("C").HasCadObj && Element("C 2").HasChildren);
            // The parts C, 2, 1, 0, 0 and 3 give level 6; the parent is C 2.1, the name without
            // its trailing type parts.
            Assert.Equal((6, "C 2.1"), (Element("C 2.1.0.0.3").Level, Element("C 2.1.0.0.3").ParentName));
            // an element of the fifth level names its type group in its last part
            Assert.Equal(4, new CostElementMod { Element = "C 2.1.0.4" }.ElementTypeGroupNo);
            Assert.Same(Element("C 2.1.0.0.3"), CostElementBroker.GetCostElementByGUID(ArCalcCostFixture.TypeGuid));
        }

        [Fact]
        public void CatalogueElementsAndTypesAreInsertedChangedAndDeleted()
        {
            // GetNextFreeMainId gives the id for the new type under C 2.1. With type 3 already
            // stored, the new type is expected to be named C 2.1.0.0.4.
            CostElementMod walls = Element("C 2.1");
            short id = walls.GetNextFreeMainId();
            CostElementMod type = walls.InsertElementType(id, 0, "Kalksandstein", "m2", Guid.Empty);
            Assert.Equal("C 2.1.0.0.4", type.Name);
            Assert.Equal("Kalksandstein", ArCalcCostFixture.Ekg("SELECT BEZEICHNUNG FROM d30 WHERE RECID = @p0", type.Recid));
            // the same text and unit again give the stored type
            Assert.Equal(type.Recid, walls.InsertElementType(id, 0, "Kalksandstein", "m2", Guid.Empty).Recid);
            // The type is added to the broker's dictionary by hand, so the check after
            // DeleteElementType can show it taken out again.
            CostElementBroker.CostElements.Add(type.Name, type);
            type.UpdateElementType("Kalksandstein 17.5", "m2");
            Assert.Equal("Kalksandstein 17.5", ArCalcCostFixture.Ekg("SELECT BEZEICHNUNG FROM d30 WHERE RECID = @p0", type.Recid));
            type.DeleteElementType();
            Assert.Null(Element("C 2.1.0.0.4"));
            Assert.Equal(0L, ArCalcCostFixture.Ekg("SELECT COUNT(*) FROM d30 WHERE RECID = @p0", type.Recid));

            // Number 2 under C 2 names the new element C 2.2. It is stored in d11 as C.002.002
            // under owner 7, version 19.
            CostElementMod element = Element("C 2").InsertElement(2, "Innenwände", "m2");
            Assert.Equal("C 2.2", element.Name);
            Assert.Equal(element.Recid, ArCalcCostFixture.Ekg("SELECT RECID FROM d11 WHERE ELEMENT = 'C.002.002' AND EIGNER = 7 AND VERSION = 19"));
            element.UpdateElement("Zwischenwände", "m2");
            Assert.Equal("Zwischenwände", ArCalcCostFixture.Ekg("SELECT BEZEICHNUNG FROM d11 WHERE RECID = @p0", element.Recid));
            // An empty list is passed, and the element's own d11 row is still removed.
            element.DeleteElementTypeGroup(new List<string>());
            Assert.Equal(0L, ArCalcCostFixture.Ekg("SELECT COUNT(*) FROM d11 WHERE RECID = @p0", element.Recid));
        }

        [Fact]
        public void PricesAreKeptPerVariantAndCadQuantitiesFollowTheDrawing()
        {
            CostElementMod walls = Element("C 2.1"), brick = Element("C 2.1.0.0.3");
            // A price of 120 and a quantity of 30 on C 2.1 give its total: 120 * 30 = 3600. The
            // type gets a price of 10.
            PriceElementBroker.UpdatePrice(walls, 120);
            PriceElementBroker.UpdatePrice(brick, 10);
            PriceElementBroker.UpdatePriceQuantity(walls, 30, true);
            Assert.Equal((312, 3600.0), (walls.Price.Flags, walls.Price.Total));

            // the stored CAD quantity of the type is out of date: reading follows the drawing
            ArCalcCadFixture.Sql("UPDATE CALROREX_COST SET QUANTITY = 1 WHERE COST_NAME = 'C 2.1.0.0.3'");
            // Reading again takes the type's quantity 3.5 from the drawing and writes it back over
            // the stored 1.
            PriceElementBroker.ReadPriceElements(CadVariantBroker.CadVariant);
            Assert.Equal((30.0, 3.5), (Element("C 2.1").Price.Quantity, Element("C 2.1.0.0.3").Price.Quantity));
            Assert.Equal(3.5, ArCalcCadFixture.Scalar("SELECT QUANTITY FROM CALROREX_COST WHERE COST_NAME = 'C 2.1.0.0.3' AND VARIANT_ID = 1"));
            // C 2 totals what lies below it: 3600 for C 2.1 plus 10 * 3.5 = 35 for the type gives
            // 3635.
            Assert.Equal(3635.0, PriceElementBroker.GetTotal("C 2"));
            // With C 2.1.0 as the third argument, the type's 35 is not part of the sum, which
            // stays at 3600.
            Assert.Equal(3600.0, PriceElementBroker.GetSum("B", "D", "C 2.1.0"));
        }

        [Fact]
        public void CostRulesAndOwnElementTypesAreExportedAndImported()
        {
            // Two rules, the room's area into C 2.1 and the wall's volume into C 2, plus an
            // element type of its own, Beton, with main id 5 under C 2.1.
            Element("C 2.1").InsertCostAssign(new CostAssignMod(0) { CostName = "C 2.1", ObjectKindId = ArCalcCadFixture.Room, ValueKindId = ArCalcCadFixture.Area, Formula = "&24", Conditions = "" });
            Element("C 2").InsertCostAssign(new CostAssignMod(0) { CostName = "C 2", ObjectKindId = ArCalcCadFixture.Wall, ValueKindId = ArCalcCadFixture.Volume, Formula = "&111", Conditions = "" });
            CostElementMod own = Element("C 2.1").InsertElementType(5, 0, "Beton", "m3", Guid.Empty);
            CostElementBroker.CostElements.Add(own.Name, own);
            string file = Path.GetTempFileName();
            try
            {
                var export = new DataExport(file);
                export.AddDataExport(new DataExportCostAssigns());
                export.AddDataExport(new DataExportCostElements());
                // The second line of the file is expected to hold C 2.1's rule, and the last line
                // the type's EA line with its Guid.
                export.Export();
                string[] lines = File.ReadAllLines(file);
                Assert.Equal($"EA:C 2.1;5;Beton;m3;{own.Detelguid}", lines.Last());
                Assert.StartsWith("RULE:C 2.1;25;Raum;24;Fläche;&24;", lines[1]);

                // the file changes the formula of C 2.1's rule, drops C 2's and adds one for the type
                File.WriteAllLines(file, new[] { lines[1].Replace(";&24;", ";&24*2;"), "RULE:C 2.1.0.0.3;32;Wall;111;Volume;&111;;;;0;0;0" });
                var import = new DataImport(file, 27.079);
                var rules = new DataImportCostAssigns();
                import.AddDataImport(rules);
                import.Import();
                // Two lines are read. C 2.1's rule is changed, the type's rule is new, and C 2's
                // rule is deleted because the file no longer holds it.
                Assert.Equal((2, 1, 1, 1), (rules.CountRead, rules.CountChg, rules.CountNew, rules.CountDel));
                Assert.Equal("&24*2", Element("C 2.1").CostAssigns.Values.Single().Formula);
                Assert.Empty(CostAssignBroker.GetCostAssigns(new List<string> { "C 2" }));
                Assert.Equal(ArCalcCadFixture.Wall, Element("C 2.1.0.0.3").CostAssigns.Values.Single().ObjectKindId);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportedRulesThatMatchOneRuleAreAllKept()
        {
            Element("C 2.1").InsertCostAssign(new CostAssignMod(0) { CostName = "C 2.1", ObjectKindId = ArCalcCadFixture.Room, ValueKindId = ArCalcCadFixture.Area, Formula = "&24", Conditions = "" });
            string file = Path.GetTempFileName();
            try
            {
                // both rules differ from the existing one in the formula only
                File.WriteAllLines(file, new[] { "RULE:C 2.1;25;Raum;24;Fläche;&24*2;;;;0;0;0", "RULE:C 2.1;25;Raum;24;Fläche;&24*3;;;;0;0;0" });
                var import = new DataImport(file, 27.079);
                var rules = new DataImportCostAssigns();
                import.AddDataImport(rules);
                import.Import();
                // One existing rule and two matching lines give one change and one new rule, so
                // neither imported formula is dropped.
                Assert.Equal((1, 1), (rules.CountChg, rules.CountNew));
                Assert.Equal(new[] { "&24*2", "&24*3" }, Element("C 2.1").CostAssigns.Values.Select(a => a.Formula).OrderBy(f => f));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CostReportsComeFromTheReportListsDataSet()
        {
            PriceElementBroker.UpdatePrice(Element("C 2.1"), 100);
            // The private static exportData of ArCalcCadReports is set to null before and after,
            // so this test neither takes a value from another test nor leaves one behind.
            FieldInfo exportData = typeof(ArCalcCadReports).GetField("exportData", BindingFlags.Static | BindingFlags.NonPublic);
            exportData.SetValue(null, null);
            try
            {
                new ArCalcCostReports().Initialize();
                // ExcelReport's private static m_dataSet is read after Initialize. Calling it asks
                // for the data set of a report list by name.
                var dataSet = (DataSetFunc)typeof(ExcelReport).GetField("m_dataSet", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                Assert.True(dataSet("Preise", "", "none", new List<string>(), "", new ExcelReportDataLevel(), out DataSet prices));
                // the elements with a quantity, price or total: C 2.1 priced, its type with a quantity
                DataRow[] rows = prices.Tables["cost"].Rows.Cast<DataRow>().ToArray();
                Assert.Equal(new[] { "C 2.1", "C 2.1.0.0.3" }, rows.Select(r => (string)r["elem.Name"]));
                // The total is 100 * 20.5 = 2050, and the main group and element group are the
                // ancestors C and C 2.
                Assert.Equal(("C", "C 2", 2050.0, 1.0), ((string)rows[0]["maingroup.Name"], (string)rows[0]["elemgroup.Name"],
                    (double)rows[0]["price.Total"], (double)rows[0]["price.RatioPercent"]));
                // A list name the reports do not know returns false.
                Assert.False(dataSet("Unbekannt", "", "none", new List<string>(), "", new ExcelReportDataLevel(), out _));
            }
            finally
            {
                exportData.SetValue(null, null);
            }
        }

        /// <summary>A window of the cost program: records the texts sent to it and WM_CLOSE.</summary>
        class CostProgramWindow : Panel
        {
            public readonly List<string> Received = new List<string>();

            protected override void WndProc(ref Message m)
            {
                // A message numbered 74 is recorded as its number and text, and 16 as "close".
                // base.WndProc still runs afterwards, so the panel handles the message as usual.
                if (m.Msg == 74)
                    Received.Add(m.GetMsgNummer() + ":" + m.GetText());
                else if (m.Msg == 16)
                    Received.Add("close");
                base.WndProc(ref m);
            }
        }

        /// <summary>A folder of the cost program as its setup leaves it: its Server.ini and its message program.</summary>
        internal static string CostProgramFolder()
        {
            // Each call gets a folder of its own, so the two tests that use it share no files.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bauad_" + Guid.NewGuid().ToString("N"))).FullName;
            string winmess = Path.Combine(dir, Bauad.C_WINMESS_EXE_FILE);
            File.WriteAllText(Path.Combine(dir, Bauad.C_SERVER_INI_FILE), "");
            // The message program is a shell script made executable with chmod, so starting it
            // works on a Unix-like system; the script does nothing.
            File.WriteAllText(winmess, "#!/bin/sh\n");
            Process.Start("chmod", $"+x \"{winmess}\"").WaitForExit();
            return dir;
        }

        [Fact]
        public void CostProgramIsFoundInTheRegistryStartedAndEmbedded()
        {
            string dir = CostProgramFolder();
            // The trailing backslash is trimmed from the key for CreateSubKey and
            // DeleteSubKeyTree.
            string regKey = Bauad.C_RegKeyBauad.TrimEnd('\\');
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(regKey))
            {
                // 2022 and 2023 point at the prepared folder, 2024 at the bare temp path. The test
                // expects 2023 in use, 2022 listed as deprecated, and 2024 in neither list.
                key.CreateSubKey("2022").SetValue(Bauad.C_SubRegKeyIni, dir);
                key.CreateSubKey("2023").SetValue(Bauad.C_SubRegKeyIni, dir);
                key.CreateSubKey("2024").SetValue(Bauad.C_SubRegKeyIni, Path.GetTempPath());
            }
            // With bauad_ekp at 1, InitDB looks for the cost program; the finally block sets it
            // back to 0.
            CadIniBroker.SetIniInt("general", "bauad_ekp", 1);
            // the list panel of the add-in, which embeds the cost program and hands it its messages
            var host = new Form();
            var list = new ListContainer { Parent = host, Visible = true, Dock = DockStyle.Fill };
            list.ResumeLayout();
            // main holds costWindow, which holds page. Show moves costWindow into the panel, and
            // CloseBauad gives it back to main.
            var main = new CostProgramWindow();
            var costWindow = new Panel { Parent = main };
            var page = new CostProgramWindow { Parent = costWindow };
            try
            {
                host.Show();
                list.InitDB(null);
                Assert.True(Bauad.IsRunning);
                Assert.Equal(new[] { 2023 }, Bauad.Versions.Keys);
                Assert.Equal(new[] { 2022 }, Bauad.DeprecatedVersions.Keys);
                Assert.Equal(Path.Combine(dir, Bauad.C_SERVER_INI_FILE), EkpCatalogueBroker.GetServerIniPath());
                TestUtil.Field<TabControl>(list, "tabListContainer").SelectedIndex = 2;

                // the cost program hands over its windows: the page gets variant and position
                // number, the main window is hidden and asked for the variant's project
                ArCalcWin32.SendMessage(list.Handle, Bauad.WM_BAUAD_WND_HANDLE, Bauad.WM_BAUAD_COSTPAGE, page.Handle);
                ArCalcWin32.SendMessage(list.Handle, Bauad.WM_BAUAD_WND_HANDLE, Bauad.WM_BAUAD_MAINWND, main.Handle);
                ArCalcWin32.SendMessage(list.Handle, Bauad.WM_BAUAD_WND_HANDLE, Bauad.WM_BAUAD_COSTWND, costWindow.Handle);
                Assert.Equal(new[] { "4:1", "9:1" }, page.Received);
                Assert.Equal(new[] { "3:" }, main.Received);
                Assert.False(main.Visible);

                // it opens project BP-9: the variant keeps it, and the cost window joins the panel
                ArCalcWin32.SendMessageWithData(list.Handle, Bauad.WM_BAUAD_PROJECT, "BP-9");
                Assert.Equal("BP-9", ArCalcCadFixture.Scalar("SELECT BAUD_PROJECT FROM CALROREX_CAD_VARIANT WHERE VARIANT_ID = 1"));
                Bauad.Show();
                Assert.Same(TestUtil.Field<Panel>(list, "panelCostChild"), costWindow.Parent);
                Assert.Equal(TestUtil.Field<Panel>(list, "panelCost").ClientSize, costWindow.Size);

                page.Received.Clear();
                // All quantities go out as one text: message 7, then name:value pairs, here C 2.1
                // at 20.5 and the type at 3.5.
                Bauad.SendAllQuantities();
                Assert.Equal("7:C 2.1:20.5:C 2.1.0.0.3:3.5:", page.Received[0]);

                Bauad.CloseBauad();
                Assert.Same(main, costWindow.Parent);
                Assert.Equal("close", page.Received.Last());
                Assert.Equal("close", main.Received.Last());
                Assert.False(Bauad.IsRunning);
            }
            finally
            {
                // The static link is reset and the report hook removed before the registry key,
                // folder and windows go, so later tests find no running cost program.
                Bauad.SetBauad(-1);
                Reports.Install(null);
                CadIniBroker.SetIniInt("general", "bauad_ekp", 0);
                Registry.CurrentUser.DeleteSubKeyTree(regKey);
                host.Dispose();
                // main is not in host's control tree, so it is disposed on its own, which also
                // disposes costWindow and page.
                main.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
