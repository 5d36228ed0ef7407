/*
 * Wraps native calls into the host application's DLLs and user32 for .NET controls: fetching a
 * file's bitmap and description, the main window handle and app icon, resetting input focus, and
 * logging GDI and USER handle counts. String results come back from native code through
 * fixed-capacity StringBuilder buffers that are then turned into strings. The main window lookup
 * falls back to the current process's main window when the native call throws, and the icon is
 * fetched once and cached in a static field. GdiProto needs StartProto before EndProto so its
 * reported deltas have a baseline.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace CutilDotNet.Util
{
    public class ELITEAPI
    {
        /////////////////////////////////////////////////////
        // Structures needed for API calls
        //
        public struct SIZE
        {
            /// <summary>
            /// Two ints in order, width then height; the implicit conversions below let a
            /// System.Drawing.Size be passed where SIZE is expected, as when GetEliteFileBitmap
            /// forwards its size argument.
            /// </summary>
            public int cx;
            public int cy;
            public SIZE(Int32 x, Int32 y)
            {
                cx = x;
                cy = y;
            }

            // Conversion between Size type and SIZE type
            public static implicit operator Size(SIZE size)
            {
                return new Size(size.cx, size.cy);
            }

            // Conversion between Size type and SIZE type
            public static implicit operator SIZE(Size size)
            {
                return new SIZE(size.Width, size.Height);
            }
        }


        //
        // Called by the .NET controls to return the bitmap handle for .elv forms
        //
        [DllImport("CUtil1dll.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetEliteFileBitmap([MarshalAs(UnmanagedType.LPWStr)] string fileName);

        //
        // Called by the .NET controls to return the bitmap handle and descriptioin for Generic file
        //
        [DllImport("CUtil1dll.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GetEliteFileBitmapAndDescription(
            [MarshalAs(UnmanagedType.LPWStr)] string fileName,
            SIZE size,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder description);

        /// <summary>
        /// Public wrapper over the private native call: the native side writes the description into
        /// the buffer, which is copied out to the out parameter, and the bitmap handle is returned
        /// unchanged.
        /// </summary>
        public static IntPtr GetEliteFileBitmap(string fileName, Size size, out string description)
        {
            // Sets the capacity of the buffer handed to native code for the description.
            StringBuilder sb = new StringBuilder(1024);

            IntPtr bitmap = GetEliteFileBitmapAndDescription(fileName, size, sb);
            description = sb.ToString();
            return bitmap;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowModuleFileName(
            IntPtr hWnd,
            StringBuilder text,
            uint count);
        //
        // Return the elite main app's window handle
        //
        [DllImport("cad1dll.dll", EntryPoint = "?GetEliteMainWindowHandle@@YAPEAXXZ")]
        private static extern IntPtr GetEliteMainWindowHandle();

        //
        // Return the elite main app's icon handle
        //
        [DllImport("cad1dll.dll", EntryPoint = "?GetEliteAppIcon@@YAPEAUHICON__@@XZ")]
        private static extern IntPtr GetEliteAppIcon();

        // Return the elite main window's handle
        public static IntPtr GetMainWindowHandle() 
        {
            IntPtr windowHandle = IntPtr.Zero;
            try
            {
                // A missing DLL or entry point surfaces here as an exception at call time, which
                // the catch logs before falling back.
                windowHandle = GetEliteMainWindowHandle();
            }
            catch(Exception e)
            {
                AppLogging.LogException(e);
                // Process.MainWindowHandle is IntPtr.Zero when the process has no main window, so
                // callers can still receive zero.
                windowHandle = Process.GetCurrentProcess().MainWindowHandle;
            }
            return windowHandle;
        }

        private static string GetActiveWindowName()
        {
            const int nChars = 256;
            StringBuilder sb = new StringBuilder(nChars);
            IntPtr handle = GetMainWindowHandle();

            // The count returned by the call is ignored; the result is whatever the buffer holds
            // afterwards.
            GetWindowModuleFileName(handle, sb, nChars);
            return sb.ToString();
        }

        //
        // return the elite icon should they need it
        //
        private static Icon eliteIcon = null;
        /// <summary>
        /// Lazy cache: a zero handle leaves eliteIcon null, so the next call retries the native
        /// lookup; an exception returns null without caching.
        /// </summary>
        public static Icon GetEliteIcon()
        {
            if(ELITEAPI.eliteIcon == null)
            {
                try
                {
                    IntPtr handle = GetEliteAppIcon();
                    if(handle != IntPtr.Zero)
                    {
                        ELITEAPI.eliteIcon = Icon.FromHandle(handle);
                        return ELITEAPI.eliteIcon;
                    }
                }
                catch
                {
                    return null;
                }
            }
            return ELITEAPI.eliteIcon;
        }

        #region GO
        [DllImport("Cgoddll.dll", EntryPoint = "?GoDoSetFocus@@YAHJJ@Z")]
        private static extern int GoDoSetFocus(int focusWindow, int focusDefault);

        public class GO
        {
            /// <summary>
            /// Focus target codes passed as the int arguments of GoDoSetFocus.
            /// </summary>
            public const int GO_FOCUS_DFLT = 0;
            public const int GO_FOCUS_INPUT_LINE = 1;
            public const int GO_FOCUS_GRAPHIC_WIN = 2;
            public const int GO_FOCUS_NO_CHANGE = 3;
            public const int GO_FOCUS_TEMP_WIN = 4;
        }
        public static void GoDoSetDefaultFocus()
        {
            API.ReleaseCapture();
            // Both the focus window and the default focus are given GO_FOCUS_DFLT (0).
            GoDoSetFocus(GO.GO_FOCUS_DFLT, GO.GO_FOCUS_DFLT);
        }
        #endregion

        #region GO Log

        [DllImport("Cgoddll.dll", EntryPoint = "?GoDoOnBlock@@YAHPEAD@Z")]
        private static extern int GoDoOnBlock([MarshalAs(UnmanagedType.LPStr)] string message);
        #endregion

        /// <summary>
        /// Get the GDI resoruce counts
        /// </summary>
        /// <param name="hProcess"></param>
        /// <param name="uiFlags"></param>
        /// <returns></returns>
        [DllImport("User32")]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        private static int GetGuiResourcesGDICount()
        {
            // Counts are for the current process; the flag value selects the kind of object
            // counted, 0 here and 1 in the USER variant below.
            return GetGuiResources(Process.GetCurrentProcess().Handle, 0);
        }
        private static int GetGuiResourcesUserCount()
        {
            return GetGuiResources(Process.GetCurrentProcess().Handle, 1);
        }

        public class GdiProto
        {
            /// <summary>
            /// Baselines set by StartProto; they stay zero until it runs, so an EndProto without a
            /// prior StartProto reports deltas equal to the current counts.
            /// </summary>
            int gdi_;
            int usr_;

            public GdiProto() { }
            public void StartProto()
            {
                gdi_ = GetGuiResourcesGDICount();
                usr_ = GetGuiResourcesUserCount();
            }

            public void EndProto(string windowName)
            {
                int current_gdi = GetGuiResourcesGDICount();
                int current_user = GetGuiResourcesUserCount();

                // Example: with a GDI baseline of 400 and a current count of 412, and a USER
                // baseline of 345 and a current count of 350, the message reads "PROTOCOL:
                // [DOTNETCTRL] : name - 412 - GDI (12) -  350 USR (5)".
                GoDoOnBlock(String.Format("PROTOCOL: [DOTNETCTRL] : {0} - {1} - GDI ({2}) -  {3} USR ({4})", windowName, current_gdi, (current_gdi - gdi_), current_user, (current_user - usr_)));
            }

        }
    }
}
