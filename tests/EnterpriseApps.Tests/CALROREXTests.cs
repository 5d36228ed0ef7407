using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using CALROREX.Database.MySQL;
using CALROREX.Standard.DES;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// The cost catalogue library on MariaDB: a catalogue database made from 021_ArCalcCost/db/ekg.sql
    /// and a Server.ini for this machine, as the host gives it (password DES-encoded).
    /// </summary>
    public class CALROREXTests : IClassFixture<CALROREXTests.Catalogue>
    {
        /// <summary>The catalogue database of these tests and the folder of its Server.ini.</summary>
        public class Catalogue
        {
            public const string Name = "calrorex_test", User = "calrorex_test", Password = "Kat-2016";
            public readonly string IniDir = Path.Combine(Path.GetTempPath(), "calrorex_" + Guid.NewGuid().ToString("N"));

            public Catalogue()
            {
                if (Run("mysqladmin", "ping", null) != 0)
                    Run("service", "mariadb start", null);
                Run("mysql", "", $"DROP DATABASE IF EXISTS {Name}; CREATE DATABASE {Name} CHARACTER SET utf8mb4;" +
                    $"CREATE USER IF NOT EXISTS '{User}'@'127.0.0.1' IDENTIFIED BY '{Password}';" +
                    $"GRANT ALL ON {Name}.* TO '{User}'@'127.0.0.1';");
                Run("mysql", Name, File.ReadAllText(Path.Combine(Root(), "021_ArCalcCost", "db", "ekg.sql")));
                WriteServerIni(Password);
            }

            public void WriteServerIni(string password)
            {
                Directory.CreateDirectory(IniDir);
                File.WriteAllText(Path.Combine(IniDir, "Server.ini"), "[SQL-Server]\r\nServer=127.0.0.1\r\nPort=3306\r\n" +
                    $"User={User}\r\nPassword={new CDES().EncodeFromString(password)}\r\n");
            }

            public static int Run(string exe, string args, string input)
            {
                var info = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardInput = true };
                using (var p = Process.Start(info))
                {
                    p.StandardInput.Write(input ?? "");
                    p.StandardInput.Close();
                    p.WaitForExit();
                    return p.ExitCode;
                }
            }

            static string Root([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));
        }

        /// <summary>A catalogue database as the record classes describe it (EKG, version 2016002).</summary>
        class EkgDatabase : CMySQLDatabase
        {
            public EkgDatabase(CMyServer server) : base(server, Catalogue.Name, eDatabaseTypes.EKG_DATABASE, 2016002, "dini", "dinf", "ekg") { }
        }

        readonly Catalogue _catalogue;

        public CALROREXTests(Catalogue catalogue) => _catalogue = catalogue;

        EkgDatabase OpenCatalogue()
        {
            var db = new EkgDatabase(new CMyServer(_catalogue.IniDir));
            Assert.True(db.Open(), db.ErrorMessage);
            return db;
        }

        [Fact]
        public void OpensCatalogueFromServerIniAndChecksItsVersion()
        {
            var server = new CMyServer(_catalogue.IniDir);
            Assert.Equal(("127.0.0.1", 3306, Catalogue.User, Catalogue.Password), (server.Host, server.Port, server.User, server.Password));
            using (var db = OpenCatalogue())
            {
                Assert.Equal(2016002, db.GetCurrentVersion());
                Assert.True(server.ExistDatabase(Catalogue.Name));

                // An older structure version is refused.
                db.ExecuteQuery("UPDATE dinf SET VERSION_STRUCT = 2015001");
                using (var old = new EkgDatabase(new CMyServer(_catalogue.IniDir)))
                    Assert.False(old.Open());
                db.ExecuteQuery("UPDATE dinf SET VERSION_STRUCT = 2016002");
            }

            // A wrong password does not connect.
            try
            {
                _catalogue.WriteServerIni("wrong");
                using (var db = new EkgDatabase(new CMyServer(_catalogue.IniDir)))
                {
                    Assert.False(db.Open());
                    Assert.Equal(1045, db.ErrorCode);
                }
            }
            finally
            {
                _catalogue.WriteServerIni(Catalogue.Password);
            }
        }

        [Fact]
        public void RecordsAreAppendedReadModifiedAndDeleted()
        {
            using (var db = OpenCatalogue())
            using (var rec = new CMyRec(db, "d11"))
            {
                rec.AppendStart();
                rec.SetFieldInt16("EIGNER", 7);
                rec.SetFieldInt16("VERSION", 19);
                rec.SetFieldText("ELEMENT", "C.123");
                rec.SetFieldText("BEZEICHNUNG", "Türen 'innen' \\ Zarge");
                rec.SetFieldInt32("FLAGS", 3);
                rec.AppendEnd();
                long recid = rec.GetLastInsertedID64();

                var key = CMyKey.MakeKey("RECID", (int)recid);
                Assert.Equal(1, rec.Select(key));
                Assert.Equal("Türen 'innen' \\ Zarge", rec.GetFieldText("BEZEICHNUNG"));
                Assert.Equal((short)7, rec.GetFieldInt16("EIGNER"));
                Assert.Equal(3, rec.GetFieldInt32("FLAGS"));
                Assert.True(rec.IsFieldNull("HINWEISTEXT"));
                // Fields the record keeps itself: creator (the user name before its last '_'),
                // creation time, revision.
                Assert.Equal("calrorex", rec.GetFieldText("ERFASST"));
                Assert.Equal(DateTime.Now.Year, rec.GetFieldDate("ERF_TIME").Year);
                Assert.False(rec.GetFieldDate("MUT_TIME").Valid);
                Assert.Equal(1, rec.GetFieldInt32("REV_COUNT"));

                rec.ModifyStart();
                rec.SetFieldText("BEZEICHNUNG", "Fenster");
                rec.ModifyEnd();
                Assert.Equal(1, rec.Select(key));
                Assert.Equal("Fenster", rec.GetFieldText("BEZEICHNUNG"));
                Assert.Equal(2, rec.GetFieldInt32("REV_COUNT"));
                Assert.True(rec.GetFieldDate("MUT_TIME").Valid);

                rec.ModifyStart();
                rec.DeleteRec();
                rec.ModifyEnd();
                Assert.Equal(0, rec.Select(key));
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
                    ini.WriteString("Eigner", "8", "2;neu");
                    ini.WriteInt32("Andere", "9", 42);
                    Assert.Equal(new[] { "7", "8" }, ini.ReadAllKeys("Eigner"));
                    Assert.Equal("2;neu", ini.ReadString("Eigner", "8"));
                    Assert.Equal(42, ini.ReadInt32("Andere", "9"));
                    Assert.Equal("leer", ini.ReadString("Eigner", "99", "leer"));

                    Assert.True(ini.DeleteKey("Eigner", "8"));
                    Assert.Equal(new[] { "7" }, ini.ReadAllKeys("Eigner"));
                }
                // A user's table does not see the global entries.
                using (var user = new CMyINITable(db, "dini", "hans"))
                {
                    Assert.Empty(user.ReadAllKeys("Eigner"));
                    user.WriteString("Eigner", "7", "privat");
                }
                Assert.StartsWith("2;Besitzer", db.GetIniTable().ReadString("Eigner", "7"));
            }
        }

        [Fact]
        public void DesEncodesAndDecodesTextAndNumbers()
        {
            var des = new CDES();
            string text = "Kat-2016 Passwort", code = des.EncodeFromString(text);
            Assert.Equal(48, code.Length);
            Assert.DoesNotContain("Kat", code);
            Assert.Equal(text, des.DecodeToString(code));
            // Blocks are chained: equal blocks of text give different code.
            string same = des.EncodeFromString("AAAAAAAAAAAAAAAA");
            Assert.NotEqual(same.Substring(0, 16), same.Substring(16));
            // Code whose length is not whole blocks decodes to nothing.
            Assert.Equal("", des.DecodeToString(code.Substring(1)));

            Assert.Equal(1234.5678, des.DecodeToDouble(des.EncodeFromDouble(1234.5678)));
        }
    }
}
