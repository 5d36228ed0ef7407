using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Information about this assembly is defined by the following attributes. 
// Change them to the values specific to your project.
[assembly: AssemblyTitle("ObmeRen")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyVersion("7.0.10.0")]
[assembly: AssemblyFileVersion("7.0.10")]



// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("e29bf678-a3ba-4a2f-8b5b-cfb67ec7541d")]
