/*
 * Wraps the license functions of a native add-on library so managed callers get plain return codes
 * and strings rather than interop exceptions. Building an instance runs the runtime bootstrapper
 * before anything else. CheckLicense and GetTokenDate each cast their object arguments to strings,
 * call a native entry point, and copy any output back into ref parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
namespace LicenseCheck
{
    internal partial class LicenseStartup
    {
        static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseStartup()
        {
            // Initialize runs first so the bootstrapper is set up before the instance is handed
            // on.
            Initialize();
            InitializeInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void Initialize()
        {
            RuntimeSupport.Bootstrapper.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal bool IsTrue() { return true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal bool IsFalse() { return false; }

        internal static class LicenseNative
        {
            /// <summary>
            /// The three StringBuilder arguments are output buffers that the native side fills, and
            /// the two ref arguments return a number and a validity flag.
            /// </summary>
            [DllImport("BCF_Manager_AddOn.dll", CharSet = CharSet.Unicode, EntryPoint = "ICheckLicenseFromLicenseFile")]
            private static extern int CheckLicenseFromLicenseFile([MarshalAs(UnmanagedType.LPWStr)] string p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, int p2, StringBuilder p3, StringBuilder p4, StringBuilder p5, ref int p6, ref bool p7);

            [DllImport("BCF_Manager_AddOn.dll", CharSet = CharSet.Unicode, EntryPoint = "IGetTokenDateFromLicenseFile")]
            private static extern int GetTokenDateFromLicenseFile([MarshalAs(UnmanagedType.LPWStr)] string p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, ref int p3);

            [MethodImpl(MethodImplOptions.NoInlining)]
            static public int CheckLicense(object licenseFile, object key, int mode, ref string firstText, ref string secondText, ref string thirdText, ref int value, ref bool isValid)
            {
                // This stays -1 whenever the native call or a cast throws, because the catch
                // resets it along with isValid and value.
                int result = -1;
                // A capacity of 1024 sets the buffer size passed to native code, so longer text
                // can't come back.
                StringBuilder first = new StringBuilder(1024);
                StringBuilder second = new StringBuilder(1024);
                StringBuilder third = new StringBuilder(1024);
                try
                {
                    // The casts sit inside the try, so a non-string argument gives the same -1
                    // result as a native failure.
                    result = CheckLicenseFromLicenseFile((string)licenseFile, (string)key, mode, first, second, third, ref value, ref isValid);
                }
                catch (Exception)
                {
                    result = -1;
                    isValid = false;
                    value = 0;
                }
                // Buffers are copied out even after a failure, giving empty strings if nothing was
                // written.
                firstText = first.ToString();
                secondText = second.ToString();
                thirdText = third.ToString();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static int GetTokenDate(object licenseFile, object key, object token, ref int date)
            {
                // A thrown exception returns this 0 and leaves date as passed in.
                int p = 0;
                try
                {
                    p = GetTokenDateFromLicenseFile((string)licenseFile, (string)key, (string)token, ref date);

                }
                catch (Exception) { return p; }
                return p;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static internal bool AlwaysTrue() { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static internal bool AlwaysFalse() { return false; }
        }
    }
}
