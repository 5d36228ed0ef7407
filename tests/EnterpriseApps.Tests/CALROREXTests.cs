/*
 * Integration tests of the cost catalogue database library against a MySQL-compatible server. The
 * Catalogue fixture is built once for the class: it writes the host's Server.ini, recreates the
 * test database with the mysql client, grants the ini's user access and loads the schema script.
 * Each test opens its own connection through that Server.ini, so all tests share one database and
 * the rows earlier tests left behind. The tests cover opening and version checks, record append,
 * modify and delete, culture-independent numbers, transactions on a lost connection, ini tables
 * with caching and per-user scope, table definition files turned into DDL, and the DES text codec.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using CALROREX.Database.DBDefs;
using CALROREX.Database.MySQL;
using CALROREX.Standard.DES;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// The cost catalogue library on MariaDB: a catalogue database of its own made from
    /// 021_ArCalcCost/db/ekg.sql, reached through the Server.ini the host writes from its settings.
    /// </summary>
    public class CALROREXTests : IClassFixture<CALROREXTests.Catalogue>
    {
        /// <summary>The catalogue database of these tests on the server of the host's Server.ini.</summary>
        public class Catalogue
        {
            public const string Name = "calrorex_test";
            /// <summary>
            /// Field initializers run before the constructor, so the ini file exists when the
            /// constructor reads its user for the grant.
            /// </summary>
            public readonly string ServerIni = CadHost.ServerIni.Write();
            /// <summary>
            /// The builder parses the host's connection string so its Server, Port, Uid and Pwd
            /// values can be compared with what the ini yields.
            /// </summary>
            public readonly DbConnectionStringBuilder Setting = new DbConnectionStringBuilder { ConnectionString = CadHost.HostSettings.Get("EkgDb") };

            public Catalogue()
            {
                // Dropping and recreating the database gives every run an empty catalogue; the
                // script goes to the client on standard input.
                Run("mysql", "", $"DROP DATABASE IF EXISTS {Name}; CREATE DATABASE {Name} CHARACTER SET utf8mb4;" +
                    $"GRANT ALL ON {Name}.* TO '{new CMyServer(ServerIni).User}'@'127.0.0.1';");
                // The database name as the client's argument makes the schema script run inside
                // the new database.
                Run("mysql", Name, File.ReadAllText(Path.Combine(Root(), "021_ArCalcCost", "db", "ekg.sql")));
            }

            static void Run(string exe, string args, string input)
            {
                var info = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardInput = true };
                using (var p = Process.Start(info))
                {
                    // Closing standard input tells the client the script is complete; without that
                    // WaitForExit would not return.
                    p.StandardInput.Write(input);
                    p.StandardInput.Close();
                    p.WaitForExit();
                    // A nonzero exit code fails the fixture, and with it every test of the class.
                    Assert.Equal(0, p.ExitCode);
                }
            }

            /// <summary>
            /// CallerFilePath supplies this source file's compile-time path; two levels above its
            /// folder is the directory the schema path is built from.
            /// </summary>
            static string Root([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));
        }

        /// <summary>A catalogue database as the record classes describe it (EKG, version 2016002).</summary>
        class EkgDatabase : CMySQLDatabase
        {
            /// <summary>
            /// Open compares the structure version stored in the catalogue with 2016002 and refuses
            /// an older one, as the version test shows.
            /// </summary>
            public EkgDatabase(CMyServer server) : base(server, Catalogue.Name, eDatabaseTypes.EKG_DATABASE, 2016002, "dini", "dinf", "ekg") { }
        }

        readonly Catalogue _catalogue;

        /// <summary>
        /// xUnit passes in the one fixture instance shared by all tests of the class.
        /// </summary>
        public CALROREXTests(Catalogue catalogue) => _catalogue = catalogue;

        EkgDatabase OpenCatalogue()
        {
            var db = new EkgDatabase(new CMyServer(_catalogue.ServerIni));
            // The library's error message is shown when opening fails.
            Assert.True(db.Open(), db.ErrorMessage);
            return db;
        }

        [Fact]
        public void OpensCatalogueFromServerIniAndChecksItsVersion()
        {
            var server = new CMyServer(_catalogue.ServerIni);
            var setting = _catalogue.Setting;
            // Both sides are tuples of objects, with the port turned into a string, so each
            // element is compared by value.
            Assert.Equal((setting["Server"], setting["Port"], setting["Uid"], setting["Pwd"]),
                ((object)server.Host, (object)server.Port.ToString(), (object)server.User, (object)server.Password));
            using (var db = OpenCatalogue())
            {
                Assert.Equal(2016002, db.GetCurrentVersion());
                Assert.True(server.ExistDatabase(Catalogue.Name));

                // An older structure version is refused.
                db.ExecuteQuery("UPDATE dinf SET VERSION_STRUCT = 2015001");
                using (var old = new EkgDatabase(new CMyServer(_catalogue.ServerIni)))
                    Assert.False(old.Open());
                db.ExecuteQuery("UPDATE dinf SET VERSION_STRUCT = 2016002");
            }

            // A wrong password does not connect.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "calrorex_" + Guid.NewGuid().ToString("N"))).FullName;
            // The password is found in the ini by its encoding and replaced with the encoding of
            // another word, which requires CDES to encode the same text the same way each time.
            File.WriteAllText(Path.Combine(dir, "Server.ini"), File.ReadAllText(_catalogue.ServerIni)
                .Replace(new CDES().EncodeFromString((string)setting["Pwd"]), new CDES().EncodeFromString("wrong")));
            using (var db = new EkgDatabase(new CMyServer(dir)))
            {
                Assert.False(db.Open());
                // 1045 is the MySQL server's access-denied error.
                Assert.Equal(1045, db.ErrorCode);
            }
        }

        [Fact]
        public void RecordsAreAppendedReadModifiedAndDeleted()
        {
            using (var db = OpenCatalogue())
            using (var rec = new CMyRec(db, "d11"))
            {
                // Field values are collected between AppendStart and AppendEnd, which inserts the
                // row.
                rec.AppendStart();
                rec.SetFieldInt16("EIGNER", 7);
                rec.SetFieldInt16("VERSION", 19);
                rec.SetFieldText("ELEMENT", "C.123");
                // Quotes and a backslash in the text must come back unchanged, so the library must
                // escape them on insert.
                rec.SetFieldText("BEZEICHNUNG", "Türen 'innen' \\ Zarge");
                rec.SetFieldInt32("FLAGS", 3);
                rec.AppendEnd();
                // The new row's id is taken from the last insert and narrowed to int for the key.
                long recid = rec.GetLastInsertedID64();

                var key = CMyKey.MakeKey("RECID", (int)recid);
                // Select returns the number of rows found, here exactly one.
                Assert.Equal(1, rec.Select(key));
                Assert.Equal("Türen 'innen' \\ Zarge", rec.GetFieldText("BEZEICHNUNG"));
                Assert.Equal((short)7, rec.GetFieldInt16("EIGNER"));
                Assert.Equal(3, rec.GetFieldInt32("FLAGS"));
                Assert.True(rec.IsFieldNull("HINWEISTEXT"));
                // Fields the record keeps itself: creator, creation time, revision.
                Assert.Equal(_catalogue.Setting["Uid"], rec.GetFieldText("ERFASST"));
                Assert.Equal(DateTime.Now.Year, rec.GetFieldDate("ERF_TIME").Year);
                // No modification time exists before the first change.
                Assert.False(rec.GetFieldDate("MUT_TIME").Valid);
                Assert.Equal(1, rec.GetFieldInt32("REV_COUNT"));

                rec.ModifyStart();
                rec.SetFieldText("BEZEICHNUNG", "Fenster");
                rec.ModifyEnd();
                Assert.Equal(1, rec.Select(key));
                Assert.Equal("Fenster", rec.GetFieldText("BEZEICHNUNG"));
                // Modifying raises the revision count from 1 to 2 and sets the modification time.
                Assert.Equal(2, rec.GetFieldInt32("REV_COUNT"));
                Assert.True(rec.GetFieldDate("MUT_TIME").Valid);

                rec.ModifyStart();
                // Deletion is also bracketed by ModifyStart and ModifyEnd.
                rec.DeleteRec();
                rec.ModifyEnd();
                Assert.Equal(0, rec.Select(key));
            }
        }

        [Fact]
        public void NumbersAndEmptyBlobsComeBackAsStoredInAGermanCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // German formatting writes 2.5 as "2,5", so numbers written or read through
            // culture-dependent text would break here.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var db = OpenCatalogue())
                {
                    db.ExecuteQuery("DROP TABLE IF EXISTS preise");
                    db.ExecuteQuery("CREATE TABLE preise (RECID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, NAME VARCHAR(20), MENGE DOUBLE, PREIS DECIMAL(12,2), BILD BLOB)");
                    using (var rec = new CMyRec(db, "preise"))
                    {
                        rec.AppendStart();
                        rec.SetFieldText("NAME", "Innentüre");
                        rec.SetFieldDouble("MENGE", 2.5);
                        rec.SetFieldDecimal("PREIS", 1234.56m);
                        rec.AppendEnd();
                        rec.AppendStart();
                        rec.SetFieldText("NAME", "Fenster");
                        rec.AppendEnd();

                        Assert.Equal(2, rec.Select("ORDER BY RECID"));
                        Assert.Equal(2.5, rec.GetFieldDouble("MENGE"));
                        Assert.Equal(1234.56m, rec.GetFieldDecimal("PREIS"));
                        // Text read by field index uses the current culture, giving "2,5".
                        Assert.Equal("2,5", rec.GetFieldText(rec.GetFieldNameIndex("MENGE")));
                        // A blob that was never set comes back as null, not as an empty array.
                        Assert.Null(rec.GetFieldBlob("BILD"));
                        // The pattern with % wildcards matches "Innentüre", the first row, at
                        // index 0.
                        Assert.Equal(0, rec.FindRow("NAME", "%entür%", 0));
                        Assert.Equal(-1, rec.FindRow("NAME", "Fenster", -1));
                    }
                }
            }
            finally
            {
                // The thread's culture is restored even when an assert fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ClosingAfterTheConnectionWasLostEndsTheOpenTransaction()
        {
            using (var db = OpenCatalogue())
            {
                db.TransactionBegin();
                // Not even a dummy transaction takes the place of the open one.
                Assert.Throws<CMySQLException>(() => db.TransactionBegin(true));
                using (var other = OpenCatalogue())
                    other.ExecuteQuery("KILL " + db.ThreadID);
                // Close must still succeed after the lost connection and leave no transaction
                // marked active.
                Assert.True(db.Close());
                Assert.False(db.TransactionActive);
            }
        }

        [Fact]
        public void CachedIniTableStillReadsTheStoredKeysOfOtherGroups()
        {
            using (var db = OpenCatalogue())
            using (var ini = new CMyINITable(db, "dini"))
            {
                ini.WriteString("Farben", "rot", "1");
                ini.WriteString("Farben", "blau", "2");
                ini.WriteString("Masse", "breite", "3");
                ini.WriteString("Cache", "x", "4");
                // Caching the group "Cache" loads its one row.
                Assert.Equal(1, ini.CacheData("Cache"));

                // A key missing in a group does not hide the group's stored keys.
                Assert.Equal("leer", ini.ReadString("Farben", "gruen", "leer"));
                Assert.Equal("2", ini.ReadString("Farben", "blau"));
                // Nor does a key just written.
                ini.WriteString("Masse", "hoehe", "5");
                Assert.Equal("3", ini.ReadString("Masse", "breite"));
                // A group that has no rows does not exist.
                Assert.Equal("leer", ini.ReadString("Nichts", "x", "leer"));
                Assert.False(ini.ExistGroup("Nichts"));

                // Another user does not read the cached values of the global user.
                Assert.True(ini.CacheAllData() > 0);
                // After a full cache, switching to another user must not serve the cached values
                // of the global user.
                ini.SetUserName("hans");
                Assert.Equal("leer", ini.ReadString("Farben", "rot", "leer"));
                Assert.False(ini.ExistKey("Cache", "x"));
            }
        }

        [Fact]
        public void IniTableKeepsValuesPerGroupAndUser()
        {
            using (var db = OpenCatalogue())
            {
                using (var ini = new CMyINITable(db, "dini"))
                {
                    ini.WriteString("Eigner", "7", "2;Besitzer;EKP;Katalog;" + Guid.Empty);
                    ini.WriteString("Eigner", "8", "1;alt");
                    // Writing an existing key replaces its value, so key "8" appears once and
                    // holds the later value.
                    ini.WriteString("Eigner", "8", "2;neu");
                    ini.WriteInt32("Andere", "9", 42);
                    Assert.Equal(new[] { "7", "8" }, ini.ReadAllKeys("Eigner"));
                    Assert.Equal("2;neu", ini.ReadString("Eigner", "8"));
                    Assert.Equal(42, ini.ReadInt32("Andere", "9"));
                    Assert.Equal("leer", ini.ReadString("Eigner", "99", "leer"));

                    // DeleteKey reports true when the key existed.
                    Assert.True(ini.DeleteKey("Eigner", "8"));
                    Assert.Equal(new[] { "7" }, ini.ReadAllKeys("Eigner"));
                }
                // A user's table does not see the global entries.
                using (var user = new CMyINITable(db, "dini", "hans"))
                {
                    Assert.Empty(user.ReadAllKeys("Eigner"));
                    // The user's write goes to the user's own rows, leaving the global value of
                    // key "7" unchanged.
                    user.WriteString("Eigner", "7", "privat");
                }
                Assert.StartsWith("2;Besitzer", db.GetIniTable().ReadString("Eigner", "7"));
            }
        }

        [Fact]
        public void RddFileGivesTheDdlOfItsTables()
        {
            var rdd = new CRDDFile();
            // A definition holds revisions, each revision tables, and each table fields and
            // indexes.
            CTable table = rdd.AddRevision().AddTable();
            table.Name = "kostenart";
            table.TableType = "MyISAM";
            CField recid = table.AddField();
            recid.Name = "RECID";
            recid.SetType("AutoNum");
            CField name = table.AddField();
            name.Name = "NAME";
            name.SetType("Text");
            name.Size = 60;
            CField price = table.AddField();
            price.Name = "PREIS";
            price.SetType("Currency");
            price.Nullable = true;
            CIndex key = table.AddIndex();
            key.Primary = true;
            key.AddField().Name = "RECID";
            string file = Path.Combine(Path.GetTempPath(), "calrorex_" + Guid.NewGuid().ToString("N") + ".rdd");
            // The definition is written to a file so that loading it back can be tested.
            Assert.True(rdd.CreateFile(file));

            var loaded = new CRDDFile();
            Assert.True(loaded.LoadFile(file, false));
            // GetTables returns the table names as one string, here the only table.
            Assert.Equal("kostenart", loaded.GetTables());
            using (var db = OpenCatalogue())
            {
                // The DDL built from the loaded file is run against the catalogue, and the created
                // table is then inspected.
                db.ExecuteQuery(loaded.GetSQLCreateTableStatement("kostenart"));
                CMyTable created = db.GetTable("kostenart");
                Assert.True(created.GetField("RECID").AutoNumber);
                // The type Text with size 60 becomes a string column of length 60.
                Assert.Equal((eSQLType.String, 60), (created.GetField("NAME").Type, created.GetField("NAME").Length));
                Assert.Equal(eSQLType.Currency, created.GetFieldType("PREIS"));
            }

            // A file that is no definition file loads nothing.
            File.WriteAllText(file, "CREATE TABLE x (y INT);");
            Assert.False(loaded.LoadFile(file, false));
            // A failed load leaves no revisions, not even the one loaded before, so loading
            // discards old content first.
            Assert.Equal(0, loaded.RevisionCount);
        }

        [Fact]
        public void QuotedDefaultOfATextFieldGivesValidDdl()
        {
            var rdd = new CRDDFile();
            CTable table = rdd.AddRevision().AddTable();
            table.Name = "einheit";
            table.TableType = "MyISAM";
            CField unit = table.AddField();
            unit.Name = "NAME";
            unit.SetType("Text");
            unit.Size = 10;
            // The default already carries its own quotes; reading "Stk" back shows the DDL does
            // not quote it twice.
            unit.DefaultValue = "'Stk'";
            using (var db = OpenCatalogue())
            {
                db.ExecuteQuery("DROP TABLE IF EXISTS einheit");
                db.ExecuteQuery(rdd.GetSQLCreateTableStatement("einheit"));
                // An insert without columns fills NAME from the default.
                db.ExecuteQuery("INSERT INTO einheit () VALUES ()");
                using (var rec = new CMyRec(db, "einheit"))
                {
                    Assert.Equal(1, rec.Select());
                    Assert.Equal("Stk", rec.GetFieldText("NAME"));
                }
            }
        }

        [Fact]
        public void DesEncodesAndDecodesTextAndNumbers()
        {
            var des = new CDES();
            string text = "Kat-2016 Passwort", code = des.EncodeFromString(text);
            // The code is 48 characters, three blocks of 16 as the comparison below splits them,
            // so the 17-character text fills three blocks.
            Assert.Equal(48, code.Length);
            Assert.DoesNotContain("Kat", code);
            Assert.Equal(text, des.DecodeToString(code));
            // Blocks are chained: equal blocks of text give different code.
            string same = des.EncodeFromString("AAAAAAAAAAAAAAAA");
            Assert.NotEqual(same.Substring(0, 16), same.Substring(16));
            // Code whose length is not whole blocks decodes to nothing.
            Assert.Equal("", des.DecodeToString(code.Substring(1)));

            // A double survives encoding and decoding exactly.
            Assert.Equal(1234.5678, des.DecodeToDouble(des.EncodeFromDouble(1234.5678)));
        }
    }
}
