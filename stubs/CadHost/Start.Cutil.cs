// Stand-in of the native CAD program: its start-up of the utility library (CutilDotNet and the
// native side of Cutil2dll), from the host's settings.
using System;
using System.IO;
using System.Linq;
using CutilDotNet;
using CutilDotNet.Helper;
using CutilDotNet.Util;

namespace CadHost
{
    public static partial class Program
    {
        static bool cutilStarted;

        /// <summary>A path setting (or paths separated by ';'), relative to CadHost.exe.</summary>
        public static string HostPath(string key) => string.Join(";", (HostSettings.Get(key) ?? "").Split(';')
            .Select(path => Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), path)));

        static void StartCutil()
        {
            if (cutilStarted)
                return;
            cutilStarted = true;
            // the cost catalogue's Server.ini (ArCalc2Dll's GetServerIniPath) is written from setting EkgDb
            Cutil2dll.NativeHost.Init(key => key == "MessageFolder" || key == "ReportPaths" ? HostPath(key) : key == "ServerIni" ? ServerIni.Write() : HostSettings.Get(key));
            Cutil.Init(HostSettings.Get("CadVersion"), HostPath("HD_U"), HostPath("HD_USR"), HostSettings.Get("HD_LA"), HostPath("LogFile"));
            Cutil.InitODBC(HostSettings.Get("OdbcDsn"));
            Cutil.SetProgramVersionInfo(HostSettings.Get("ProgramVersionInfo"));
            Cutil.SetLicenseID(HostSettings.Get("LicenseId"));
            Cutil.SetLicensePolicy(HostSettings.Get("LicensePolicy"));
            DebugUtil.Init();
            DebugUtil.CalrorexLogging = ushort.TryParse(HostSettings.Get("CalrorexLogging"), out ushort logging) ? logging : (ushort)0;
            // the CAD program has no manual here: a help request is logged
            ManualHelper.ManualHelpRequested += topic => AppLogging.LogInfo("manual requested: " + topic);
            ExceptionHandler.ErrorCallback += (sender, args) => Console.Error.WriteLine("error reported, see " + Cutil.EliteLogFileName);
        }
    }
}
