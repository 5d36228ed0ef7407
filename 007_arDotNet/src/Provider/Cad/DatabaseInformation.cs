/*
 * Holds the host, port and two version pairs of a database connection, and shows them to the user
 * in a translated information message box.
 */
using CutilDotNet.Translation;
using System.Text;
using utilUIDotNet.Util;


namespace arDotNet.Provider.Cad
{
    public class DatabaseInformation
    {
        public DatabaseInformation(string host, string port,
                                   int majorVersion, int minorVersion,
                                   int majorVersionExt, int minorVersionExt)
        {
            this.Host = host;
            this.Port = port;
            this.MajorVersion = majorVersion;
            this.MinorVersion = minorVersion;
            this.MajorVersionExt = majorVersionExt;
            this.MinorVersionExt = minorVersionExt;
        }

        /// <summary>
        /// True when the Ext pair is the higher version. Major numbers are compared first, and
        /// minor numbers only on a tie. So 5.7 against 8.0 gives true, while 8.0 against 8.0 or 8.1
        /// against 8.0 gives false.
        /// </summary>
        public bool IsExtended()
        {
            return this.MajorVersion < this.MajorVersionExt ||
                   (this.MajorVersion == this.MajorVersionExt && this.MinorVersion < this.MinorVersionExt);
        }

        public void ShowInfoDlg()
        {
            StringBuilder versionString = new StringBuilder();
            versionString.AppendFormat("{0} {1}\n", TrtMsg.TranslateText("CAD#9227#Host:"), this.Host);
            versionString.AppendFormat("{0} {1}\n", TrtMsg.TranslateText("CAD#9228#Port:"), this.Port);
            versionString.AppendFormat("{0} {1:d}.{2:d}", TrtMsg.TranslateText("CAD#11346#Version:"), this.MajorVersion, this.MinorVersion);

            // The Ext version is appended in parentheses only when it is higher, for example
            // Version: 5.7 (8.0).
            if (this.IsExtended())
                versionString.AppendFormat(" ({0:d}.{1:d})", this.MajorVersionExt, this.MinorVersionExt);

            MessageControl.ShowInformation(versionString.ToString(), TrtMsg.TranslateText("CAD#9226#Datenbankverbindung"));
        }

        public string Host { get; }

        public string Port { get; }

        public int MajorVersion { get; }

        public int MinorVersion { get; }

        public int MajorVersionExt { get; }

        public int MinorVersionExt { get; }
    }
}
