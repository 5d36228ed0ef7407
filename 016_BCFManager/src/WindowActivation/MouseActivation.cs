/*
 * Holds the Win32 mouse-activation message number and the reply codes a window may return to it;
 * the private constructor prevents instances.
 */
using System;

namespace WindowActivation
{
    internal sealed class MouseActivation
    {
        internal const UInt32 WM_MOUSEACTIVATE = 0x0021;
        internal const UInt32 MA_ACTIVATE = 1;
        internal const UInt32 MA_ACTIVATEANDEAT = 2;
        internal const UInt32 MA_NOACTIVATE = 3;
        internal const UInt32 MA_NOACTIVATEANDEAT = 4;
        private MouseActivation()
        {
        }
    }
}
