// Stand-in of the native CAD program: the Server.ini of the cost catalogue server, which the
// program hands to the cost part (GetServerIniPath), written from the host's settings.
using System.Data.Common;
using System.IO;
using CALROREX.Standard.DES;

namespace CadHost
{
    public static class ServerIni
    {
        /// <summary>
        /// Writes Server.ini for the catalogue server of setting "EkgDb" (a connection string) into
        /// the host's data folder and returns its path; the password is DES-encoded, as CMyServer
        /// reads it.
        /// </summary>
        public static string Write()
        {
            var cs = new DbConnectionStringBuilder { ConnectionString = HostSettings.Get("EkgDb") };
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "CadHost")).FullName;
            string path = Path.Combine(dir, "Server.ini");
            File.WriteAllText(path, "[SQL-Server]\r\n" +
                $"Server={cs["Server"]}\r\nPort={cs["Port"]}\r\nUser={cs["Uid"]}\r\n" +
                $"Password={new CDES().EncodeFromString((string)cs["Pwd"])}\r\n");
            return path;
        }
    }
}
