/*
 * Checks that a plugin's dependency loads from the plugin's own folder once CadAppDomainManager
 * has set up the domain. Both assemblies are compiled at run time into plugins/ResolveTest below
 * the test's base directory.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using cad4clr;
using Microsoft.CSharp;
using Xunit;

namespace EnterpriseApps.Tests
{
    public class Cad4ClrTests
    {
        static void Compile(string source, string output, params string[] references)
        {
            var options = new CompilerParameters(references, output);
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            // The compiler output becomes the failure message, so a source that does not compile
            // shows its errors.
            Assert.False(result.Errors.HasErrors, string.Join("\n", result.Output));
        }

        [Fact]
        public void PluginDependencyLoadsFromThePluginFolder()
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins", "ResolveTest");
            Directory.CreateDirectory(folder);
            var dep = Path.Combine(folder, "PluginDependency.dll");
            var plugin = Path.Combine(folder, "PluginMain.dll");
            Compile("public static class Dep { public static string Name() { return \"dep\"; } }", dep);
            // The plugin is compiled against the dependency, so calling Run has to load
            // PluginDependency.
            Compile("public static class Main { public static string Run() { return Dep.Name(); } }", plugin, dep);

            new CadAppDomainManager().InitializeNewDomain(null);
            var run = Assembly.LoadFrom(plugin).GetType("Main").GetMethod("Run");

            Assert.Equal("dep", run.Invoke(null, null));
            var loaded = Array.Find(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "PluginDependency");
            // The loaded copy must come from the plugin folder and not from any other path.
            Assert.Equal(Path.GetFullPath(dep), Path.GetFullPath(loaded.Location));
        }
    }
}
