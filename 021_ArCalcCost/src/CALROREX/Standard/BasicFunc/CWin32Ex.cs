using System;
using System.Runtime.InteropServices;

namespace CALROREX.Standard.BasicFunc
{
	/// <summary>
	/// Win32 functions beyond what .NET offers: loading and releasing native libraries.
	/// </summary>
	public static class CWin32Ex
	{
		[DllImport("kernel32.dll", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr LoadLibrary(string lpFileName);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool FreeLibrary(IntPtr hModule);
	}
}
