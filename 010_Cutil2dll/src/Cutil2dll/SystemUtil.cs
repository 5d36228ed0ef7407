/*
 * Turns native edition checks into .NET booleans by converting each native BOOL result. Also keeps
 * a process-wide count of digits after the decimal point, which starts at 2 and can be changed
 * only from inside this assembly.
 */
using System.Runtime.InteropServices;
using CutilDotNet.Utility;
using CutilDotNet.Translation;
using CutilDotNet.OsSpecific;

namespace Cutil2dll
{
    public class SystemUtil
    {
        /// <summary>
        /// Static and shared by every caller, with no locking around reads or writes.
        /// </summary>
        private static short sDigitsAfterPoint_ = 2;

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsBim2Cost()
        {
            return ConvertVal.BOOL2Boolean(Module1.UtCadIsBim2Cost());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsBimConnect()
        {
            return ConvertVal.BOOL2Boolean(Module1.UtCadIsBimConnect());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsGbr()
        {
            return ConvertVal.BOOL2Boolean(Module1.UtCadIsGbr());
        }

        public static short GetDigitsAfterPoint()
        {
            return sDigitsAfterPoint_;
        }

        internal static void SetDigitsAfterPoint(short digits)
        {
            sDigitsAfterPoint_ = digits;
        }
    }
}
