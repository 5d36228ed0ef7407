/*
 * Holds process-wide settings for the host CAD integration in static properties and installs
 * domain-level hooks. Init must run first: it stores the version, the path-like strings and the
 * log file name, starts IdleHandler, passes unhandled exceptions to ExceptionHandler, limits TLS
 * versions and registers an assembly resolver that searches the Plugins folder under the
 * application base directory. Each other setter stores one value and can be called in any order
 * afterwards. Every property stays an empty string until its setter runs.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using CutilDotNet.Util;
using System.Diagnostics;

namespace CutilDotNet
{
	public abstract class Cutil
	{
        public static string CadVersion { get; private set; } = string.Empty;

        public static string HD_U { get; private set; } = string.Empty;

        public static string HD_USR { get; private set; } = string.Empty;

        public static string HD_LA { get; private set; } = string.Empty;

        public static string EliteLogFileName { get; private set; } = string.Empty;

        public static string ProgramVersionInfo { get; private set; } = string.Empty;

        public static string LicenseId { get; private set; } = string.Empty;

        public static string LicensePolicy { get; private set; } = string.Empty;

        public static string DataSourceName { get; private set; } = string.Empty;

        public static string PluginRoot { get; private set; } = string.Empty;

        /// <summary>
        /// Each call adds another subscription for both domain events, so calling Init twice makes
        /// each event run its handler twice.
        /// </summary>
        public static void Init(string inCadVersion, string inHdU, string inHdUsr, string inHdLa, string logFileName)
        {
            CadVersion = inCadVersion;
            HD_U = inHdU;
            HD_USR = inHdUsr;
            HD_LA = inHdLa;
            EliteLogFileName = logFileName;

            IdleHandler.Init();

            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // Replaces the protocol set for the whole process, so HTTPS connections made through
            // ServicePointManager afterwards can only negotiate TLS 1.2 or 1.3.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            // PluginRoot is assigned before the resolver is subscribed, so the resolver does not
            // run before the root is set.
            PluginRoot = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        public static void InitODBC(string dsName)
		{
            DataSourceName = dsName;
        }
        public static void SetProgramVersionInfo(string versionInfo)
        {
            ProgramVersionInfo = versionInfo;
        }

        public static void SetLicenseID(string id)
        {
            LicenseId = id;
        }

        public static void SetLicensePolicy(string policy)
        {
            LicensePolicy = policy;
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Thrown objects that are not Exception instances are ignored instead of being passed
            // to ExceptionHandler.
            if (e.ExceptionObject != null && e.ExceptionObject is Exception exception)
            {
                ExceptionHandler.Handle(exception);
            }
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // A request that has no requesting assembly and whose name begins with the given
            // prefix is looked up only in the Luna subfolder of PluginRoot. Version and culture
            // parts are dropped, so "markdig.Foo, Culture=neutral" becomes Luna\markdig.Foo.dll.
            if (args.RequestingAssembly == null && args.Name.StartsWith("markdig.", StringComparison.CurrentCultureIgnoreCase))
            {
                string assemblyPath = Path.Combine(PluginRoot + "\\Luna", new AssemblyName(args.Name).Name + ".dll");
                if(!File.Exists(assemblyPath))
                    return null;

                return Assembly.LoadFrom(assemblyPath);
            }

            // Any other request is only redirected when the requester was itself loaded from a
            // file under PluginRoot. Requests with no requester or no location fall back to
            // default probing.
            if (args.RequestingAssembly == null)
                return null;

            if (string.IsNullOrEmpty(PluginRoot) || string.IsNullOrEmpty(args.RequestingAssembly.Location))
                return null;

            Trace.TraceInformation("Resolve plugin assembly '{0}' from '{1}'", 
                args.Name, args.RequestingAssembly);
            Trace.Flush();

            // Enable nested plugin assembly dependencies.
            // Resolve plugin reference assemblies in plugin assembly directory
            if (!args.RequestingAssembly.Location.StartsWith(PluginRoot, StringComparison.CurrentCultureIgnoreCase))
                return null;

            // take plugin folder from inital plugin assembly
            string lPluginFolder = Path.GetDirectoryName(args.RequestingAssembly.Location);

            // The search covers only the requesting plugin's own directory, not its subfolders. A
            // request for Foo from Plugins\A\A.dll checks Plugins\A\Foo.dll and returns null if
            // that file is absent.
            AssemblyName lRequestedAssemblyName = new AssemblyName(args.Name);
            string lFileName = Path.Combine(lPluginFolder, lRequestedAssemblyName.Name + ".dll");
            if (!File.Exists(lFileName))
                return null;

            return Assembly.LoadFrom(lFileName);
        }
    }
}
