/*
 * Wraps two native license-file functions so managed callers get plain status codes instead of
 * exceptions. ReadLicenseInfo hands three text buffers to the native check and copies them into
 * ref strings. On any exception it returns -1 with valid set to false and number set to 0.
 * GetTokenDate forwards to the native date lookup and returns 0 if the call throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LicenseCheck
{
    class LicenseChecker
    {
        internal static class NativeLicense
        {
            // Helper functions to guard DLL imports
            // This is done to allow the application to start even if the BCF_Manager_AddOn.dll is missing
            [DllImport("BCF_Manager_AddOn.dll", CharSet = CharSet.Unicode, EntryPoint = "ICheckLicenseFromLicenseFile")]
            private static extern int CheckLicenseFromLicenseFile([MarshalAs(UnmanagedType.LPWStr)] string p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, int p2, StringBuilder p3, StringBuilder p4, StringBuilder p5, ref int p6, ref bool p7);
            [DllImport("BCF_Manager_AddOn.dll", CharSet = CharSet.Unicode, EntryPoint = "IGetTokenDateFromLicenseFile")]
            private static extern int GetTokenDateFromLicenseFile([MarshalAs(UnmanagedType.LPWStr)] string p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, ref int p3);
            /// <summary>
            /// The object arguments are cast to string inside the try, so a non-string argument
            /// also ends in the -1 result.
            /// </summary>
            public static int ReadLicenseInfo(object licenseFilePath, object productName, int option, ref string firstText, ref string secondText, ref string thirdText, ref int number, ref bool valid)
            {
                // Stays -1 only when the native call throws, since otherwise its return value
                // replaces it.
                int result = -1;
                // Each buffer holds up to 1024 characters of native output; after a failure they
                // still convert, giving empty strings.
                StringBuilder firstBuffer = new StringBuilder(1024);
                StringBuilder secondBuffer = new StringBuilder(1024);
                StringBuilder thirdBuffer = new StringBuilder(1024);
                try
                {
                    result = CheckLicenseFromLicenseFile((string)licenseFilePath, (string)productName, option, firstBuffer, secondBuffer, thirdBuffer, ref number, ref valid);
                }
                catch (Exception)
                {
                    result = -1;
                    valid = false;
                    number = 0;
                }
                firstText = firstBuffer.ToString();
                secondText = secondBuffer.ToString();
                thirdText = thirdBuffer.ToString();
                return result;
            }
            /// <summary>
            /// If the native call throws, date keeps the value the caller passed in.
            /// </summary>
            public static int GetTokenDate(object licenseFilePath, object productName, object tokenName, ref int date)
            {
                // Zero is returned when the call throws, unlike the -1 failure code of
                // ReadLicenseInfo.
                int result = 0;
                try
                {
                    result = GetTokenDateFromLicenseFile((string)licenseFilePath, (string)productName, (string)tokenName, ref date);
                }
                catch (Exception)
                {
                }
                return result;
            }
        }
    }
}
