/*
 * Hooks AssemblyResolve for every domain this manager initializes, so that assemblies the runtime
 * cannot find are loaded from plugin folders. The constructor derives a lowercased plugin root
 * from the base directory. The handler then serves markdig sub-assemblies that have no requester
 * from plugins\Luna. It serves dependencies of assemblies located under the plugin root from the
 * requester's own directory. Returning null leaves the load failure to the runtime. EntryAssembly
 * reports this library's own assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Policy;

namespace cad4clr
{
    [Guid("595AC43C-1E67-4FD3-B0AE-0C618F2D453F")]
    [ComVisible(true)]
    public sealed class CadAppDomainManager : AppDomainManager, ICadAppDomainManager
    {
        public CadAppDomainManager()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory.ToLower();

            // The root is lowercased so that the StartsWith in IsPluginAssembly, which also
            // lowercases locations, ignores case; a base of "C:\App\" gives "c:\app\plugins".
            _pluginRoot = Path.Combine(root, @"plugins");
        }

        private DpiAwareConfiguration _config = new DpiAwareConfiguration();
        private string _pluginRoot = @"";

        #region AppDomainManager override

        public override Assembly EntryAssembly => _config.GetAssembly();

        public override AppDomain CreateDomain(string friendlyName, Evidence securityInfo, AppDomainSetup appDomainInfo)
        {
            Trace.TraceInformation("CreateDomain");
            return base.CreateDomain(friendlyName, securityInfo, appDomainInfo);
        }

        public override void InitializeNewDomain(AppDomainSetup appDomainInfo)
        {
            Trace.TraceInformation("InitializeDomain");

            Trace.Flush();

            InitializationFlags = AppDomainManagerInitializationOptions.None;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // The prefix includes the dot, so "Markdig.Wpf, Version=…" matches but "Markdig,
            // Version=…" itself does not.
            if (args.RequestingAssembly == null && args.Name.StartsWith("markdig.", StringComparison.CurrentCultureIgnoreCase))
            {
                // For "Markdig.Wpf" this becomes "c:\app\plugins\Luna\Markdig.Wpf.dll"; version
                // and culture in the request are ignored.
                var path = Path.Combine(_pluginRoot + @"\Luna", new AssemblyName(args.Name).Name + ".dll");
                if (!File.Exists(path))
                    return null;

                return Assembly.LoadFrom(path);
            }

            if (args.RequestingAssembly == null)
            {
                return null;
            }

            Trace.TraceInformation("Resolve plugin assembly '{0}' from '{1}'", args.Name, args.RequestingAssembly);
            Trace.Flush();

            Trace.TraceInformation("Requesting assembly name '{0}'", args.RequestingAssembly.GetName());
            Trace.Flush();

            if (!IsPluginAssembly(args.RequestingAssembly))
                return null;

            Trace.TraceInformation("Is plugin Assembly!");
            Trace.Flush();

            // The dependency is looked up next to the requesting plugin by simple name only, so
            // any version found there is loaded.
            var path2 = Path.GetDirectoryName(args.RequestingAssembly.Location);
            var name = new AssemblyName(args.Name);
            var file = Path.Combine(path2, name.Name + ".dll");

            if (File.Exists(file))
            {
                Trace.TraceInformation("Load assembly from '{0}'", file);
                Trace.Flush();
                return Assembly.LoadFrom(file);
            }

            Trace.TraceInformation("Assembly '{0}' not found!", file);
            Trace.Flush();

            return null;
        }

        private bool IsPluginAssembly(Assembly a)
        {
            if (a == null)
                return false;

            var loc = a.Location.ToLower();

            if (string.IsNullOrEmpty(loc))
                return false;

            // This is a plain prefix test on the path string.
            return loc.StartsWith(_pluginRoot);
        }

        #endregion
    }
}
