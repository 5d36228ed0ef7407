// Stand-in of the native CAD program: how it opens the IFC settings dialogs of 007_arDotNet and
// how it opens the CAD database (setting CadDb). The calculation structure window of 007 opens
// through its manager (001 entry CalcStructureAnalysis).
using System.Windows.Forms;
using arDotNet.Ifc;
using arDotNet.Ifc4;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Layer;

namespace CadHost
{
    public static class ArDotNetEntries
    {
        /// <summary>Schema name and version the host asks for when it opens the CAD database.</summary>
        public const string Schema = "ea_cad";
        public const int MajorVersion = 1;

        /// <summary>Opens the CAD database as the host does at start: init, then the status check.</summary>
        public static AcDatabaseCalc OpenCadDatabase(string languageName = "DE-CH")
        {
            string connectionString = HostSettings.Get("CadDb");
            var database = new AcDatabaseCalc();
            database.Init(Schema, MajorVersion, 0, DatabaseConnection.DatabaseType.MySql,
                          connectionString, connectionString, languageName, false);
            return database;
        }

        [Entry("007 arDotNet", "Ifc2x3Import")]
        static void Ifc2x3Import(Form owner)
        {
            using (var dlg = new FormIfcImportSetting { LoadType = 1, CodingLevel = 1, WallConnectType = 1, WindowCreateType = 1, DoorCreateType = 1 })
                dlg.ShowDialog(owner);
        }

        [Entry("007 arDotNet", "Ifc2x3Export")]
        static void Ifc2x3Export(Form owner)
        {
            using (var dlg = new FormIfcExportSetting { CodingLevel = 1, SpaceRep = 1, DoorRep = 1, WindowRep = 1 })
                dlg.ShowDialog(owner);
        }

        [Entry("007 arDotNet", "Ifc4Import")]
        static void Ifc4Import(Form owner)
        {
            using (var dlg = new FormIfc4ImportSetting { LoadType = 1, CodingLevel = 1, IfcPosition = 3, WallConnectType = 1, WindowCreateType = 1, DoorCreateType = 1 })
                dlg.ShowDialog(owner);
        }

        [Entry("007 arDotNet", "Ifc4Export")]
        static void Ifc4Export(Form owner)
        {
            using (var dlg = new FormIfc4ExportSetting { CodingLevel = 1, SpaceRep = 1, DoorRep = 1, WindowRep = 1 })
                dlg.ShowDialog(owner);
        }

        [Entry("007 arDotNet", "CadDatabaseStatus")]
        static void CadDatabaseStatus(Form owner)
        {
            OpenCadDatabase();
            MessageBox.Show(owner, DB.Get().DatabaseStatus.ToString(), "CAD database");
        }
    }
}
