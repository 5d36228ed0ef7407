/*
 * Binds the exported functions of a native project-manager object to static managed methods. It
 * also sets up the callbacks the native side uses to report errors and to hand back strings. Each
 * instance-style call takes a HandleRef that wraps the pointer returned by CreateProjectManager,
 * and that pointer is released through DeleteProjectManager. The static constructor creates one
 * exception helper and two string helpers, and their own static constructors register managed
 * delegates with the native library before any member of this class is first used. Native failures
 * arrive through those delegates as per-thread pending exceptions in PendingExceptionState, where
 * RetrievePendingException takes them back out.
 */
namespace Native2 {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Holds only static members: extern bindings, helper fields and nested helper types. All state
    /// is therefore process-wide, except the pending exception slot, which is per thread.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
    internal class ProjectManagerPInvoke {
        /// <summary>
        /// By default the marshaller reads a native bool result as a 4-byte Win32 BOOL, so any
        /// non-zero value becomes true. The HandleRef keeps the managed object that owns the native
        /// pointer reachable until the call returns, so it cannot be finalized mid-call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ConnectIsConnected", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool ConnectIsConnected(System.Runtime.InteropServices.HandleRef p0);

        /// <summary>
        /// Takes only the handle and returns a raw BOOL flag, so it can be called repeatedly
        /// without passing any state from the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ConnectIsReady", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool ConnectIsReady(System.Runtime.InteropServices.HandleRef p0);

        /// <summary>
        /// The unsigned 32-bit result is passed back exactly as the native function returns it. No
        /// range or error check happens here, so callers interpret the number themselves.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_CreateProject", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint CreateProject(System.Runtime.InteropServices.HandleRef p0);

        /// <summary>
        /// For a string return, the marshaller copies the native UTF-16 text into a new managed
        /// string and then frees the native buffer with CoTaskMemFree. The native side must
        /// therefore allocate it that way, and a null pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetVersionString", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetVersionString(System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Held only so that creating it runs ExceptionHelper's static constructor, which registers
        /// the error callbacks. The instance itself carries no state.
        /// </summary>
        protected static ExceptionHelper swigExceptionHelper;
        
        /// <summary>
        /// Exists for the same reason: constructing it runs StringHelper's static registration of
        /// the narrow-string callback.
        /// </summary>
        protected static StringHelper swigStringHelper;
        
        /// <summary>
        /// Constructing it runs WStringHelper's static registration of the wide-string callback.
        /// </summary>
        protected static WStringHelper swigWStringHelper;
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ProjectManagerPInvoke() {
            swigExceptionHelper = new ExceptionHelper();
            swigStringHelper = new StringHelper();
            swigWStringHelper = new WStringHelper();
        }

        /// <summary>
        /// Unlike most bindings here it takes no handle, only three strings. Each string is passed
        /// as a null-terminated UTF-16 pointer that is valid only for the duration of the call, and
        /// a null string becomes a null pointer. The returned pointer is not wrapped, so the caller
        /// must put it in a HandleRef before passing it to the other methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetInstance", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern global::System.IntPtr GetInstance([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p2);
        
        /// <summary>
        /// Has no return value. Any native failure can surface only through the pending-exception
        /// callbacks below, if at all.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_StartGetAvailableAddOnVersion", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void StartGetAvailableAddOnVersion(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Same string-return contract as GetVersionString: the native buffer is copied, then freed
        /// by the marshaller.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetAPIVersionString", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetApiVersionString(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetWSVersionString", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetWsVersionString(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetDBVersionString", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetDbVersionString(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Two overloads share this name and C# picks between them by argument count alone. This
        /// one sends five strings and the next one sends two, and each maps to its own native entry
        /// point.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SetActiveUser__SWIG_0", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SetActiveUser(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p5);
        
        /// <summary>
        /// Two-string form of SetActiveUser. The strings are marshalled the same way, as temporary
        /// UTF-16 pointers.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SetActiveUser__SWIG_1", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SetActiveUser(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p2);
        
        /// <summary>
        /// Returns a signed int with no conversion to an enum here, so callers compare raw numbers.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetConnectedMode", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int GetConnectedMode(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// First of two SetConnectData overloads. This one takes a string and one int, the next a
        /// string and three ints, and each goes to a separate native entry point.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SetConnectData__SWIG_0", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SetConnectData(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1, int p2);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SetConnectData__SWIG_1", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SetConnectData(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1, int p2, int p3, int p4);
        
        /// <summary>
        /// The trailing bool is sent as a 4-byte BOOL holding 0 or 1. The two strings are pinned or
        /// copied only for the length of the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_Connect", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void Connect(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p2, bool p3);
        
        /// <summary>
        /// Returns a raw int from the native setup step. Nothing here maps it to success or
        /// failure.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ConnectSetupConnection", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int ConnectSetupConnection(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1, bool p2);
        
        /// <summary>
        /// The bool result is the native BOOL widened as described above. Callers branch on it
        /// directly.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ConnectStartAuthentication", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool ConnectStartAuthentication(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Handle-only query that returns a BOOL and takes no arguments, so it can be polled in a
        /// loop.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ConnectIsInteractionPhaseDone", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool ConnectIsInteractionPhaseDone(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Returns nothing. Any native error is reported only through the registered exception
        /// callbacks.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ConnectFinalize", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void ConnectFinalize(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ConnectCancel", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void ConnectCancel(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Returns a managed copy of the native string, with the native buffer freed by the
        /// marshaller.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ConnectGetSessionId", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string ConnectGetSessionId(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Unsigned count. A result of 0 means no index passed to GetProjectByIndex or
        /// SelectProjectByIndex lies in 0 to count minus 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetNumberOfProjects", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetNumberOfProjects(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// The index is a uint, so a negative int must be cast explicitly: -1 would arrive as
        /// 4294967295. The returned raw pointer is neither wrapped nor owned by this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetProjectByIndex", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern global::System.IntPtr GetProjectByIndex(global::System.Runtime.InteropServices.HandleRef p0, uint p1);
        
        /// <summary>
        /// Synchronous and asynchronous selection share this parameter list, a handle plus a uint
        /// index. They differ only in the native entry point they call.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SelectProjectByIndex", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SelectProjectByIndex(global::System.Runtime.InteropServices.HandleRef p0, uint p1);
        
        /// <summary>
        /// Returns immediately with no result value. Completion is not signalled through this
        /// binding.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SelectProjectByIndexAsync", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SelectProjectByIndexAsync(global::System.Runtime.InteropServices.HandleRef p0, uint p1);
        
        /// <summary>
        /// The four bools are positional and each is sent as a 4-byte BOOL. Swapping two arguments
        /// compiles silently but changes which flag the native side sees.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SetIssueSelectionFilter", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SetIssueSelectionFilter(global::System.Runtime.InteropServices.HandleRef p0, bool p1, bool p2, bool p3, bool p4);
        
        /// <summary>
        /// Returns a bare pointer, and an IntPtr.Zero result is passed through unchanged with no
        /// check.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetActiveProject", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern global::System.IntPtr GetActiveProject(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// String return, copied and then freed by the marshaller as with the other string getters.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetRefreshToken", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetRefreshToken(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// This and the next two creation calls all take only the handle and return an unsigned
        /// number. They differ only in their native entry point.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_CreateFileProject", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint CreateFileProject(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_CreateBcfImportExportProject", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint CreateBcfImportExportProject(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_CreateCsvImportProject", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint CreateCsvImportProject(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Takes only the handle and returns nothing, so it gives the caller no feedback.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_Discard", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void Discard(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// The mode is returned as a plain uint. Its pairing with the format string below is left
        /// to native code.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetTimestampFormatMode", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetTimestampFormatMode(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetTimestampFormatString", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetTimestampFormatString(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// The overload with a string sends both a uint mode and a format string. The overload at
        /// the next binding sends only the mode.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SetTimestampFormat__SWIG_0", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SetTimestampFormat(global::System.Runtime.InteropServices.HandleRef p0, uint p1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p2);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SetTimestampFormat__SWIG_1", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SetTimestampFormat(global::System.Runtime.InteropServices.HandleRef p0, uint p1);
        
        /// <summary>
        /// SetProxy and ForceProxy have identical parameter lists: a string, a uint and two more
        /// strings. Only the native entry point tells them apart.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_SetProxy", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void SetProxy(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1, uint p2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p4);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ForceProxy", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void ForceProxy(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1, uint p2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p4);
        
        /// <summary>
        /// Handle-only call with no arguments or result.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ClearProxy", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void ClearProxy(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Takes one UTF-16 string and returns a raw int status that is not interpreted here.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_TestConnection", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int TestConnection(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1);
        
        /// <summary>
        /// Unsigned status value returned without interpretation.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetVersionCheckStatus", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetVersionCheckStatus(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetAvailableAddOnVersion", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetAvailableAddOnVersion(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetAddOnDownloadUrl", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetAddOnDownloadUrl(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// IsOnlineMode and IsOfflineMode are two separate native queries. Nothing in this code
        /// makes them opposites of each other.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_IsOnlineMode", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool IsOnlineMode(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_IsOfflineMode", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool IsOfflineMode(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// This and the following limit getters each return an unsigned 32-bit value read straight
        /// from the native object, with no caching on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetNumberOfComponentsInViewpointWarnLimit", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetNumberOfComponentsInViewpointWarnLimit(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetNumberOfComponentsInViewpointUpperLimit", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetNumberOfComponentsInViewpointUpperLimit(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetMaxNumberOfLinesInViewpoint", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetMaxNumberOfLinesInViewpoint(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetMaxNumberOfClippingPlanesInViewpoint", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetMaxNumberOfClippingPlanesInViewpoint(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetMaxNumberOfAnnotationsInViewpoint", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetMaxNumberOfAnnotationsInViewpoint(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetMaxNumberOfDimensionsInViewpoint", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetMaxNumberOfDimensionsInViewpoint(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Returns a BOOL flag. It takes only the handle, so it is safe to poll repeatedly from the
        /// managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_IsPublishActive", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool IsPublishActive(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Returns nothing, so whether and how long it waits depends entirely on the native
        /// implementation.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_WaitForPublishToFinish", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void WaitForPublishToFinish(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Unsigned message count. GetMessageByIndex takes a uint index of the same width.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetNumberOfMessages", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern uint GetNumberOfMessages(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Returns a managed copy of the message text, with the native buffer freed by the
        /// marshaller.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetMessageByIndex", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetMessageByIndex(global::System.Runtime.InteropServices.HandleRef p0, uint p1);
        
        /// <summary>
        /// The feature id is a signed int here, unlike the unsigned indices elsewhere in this
        /// class.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_HasFeature", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool HasFeature(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        
        /// <summary>
        /// Returns an unwrapped pointer for the given id. A zero pointer is returned as is.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetFeatureById", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern global::System.IntPtr GetFeatureById(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_GetActiveUser", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern string GetActiveUser(global::System.Runtime.InteropServices.HandleRef p0);
        
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ProjectManager_ToggleUniformLogin", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void ToggleUniformLogin(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Returns the raw pointer to a newly created native object. Wrap it in a HandleRef
        /// together with its owning managed object to use the instance bindings, and release it
        /// exactly once through DeleteProjectManager.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_ProjectManager", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern global::System.IntPtr CreateProjectManager();
        
        /// <summary>
        /// After this returns, the pointer inside the HandleRef refers to freed native memory. The
        /// handle must not be passed to any other binding afterward.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_ProjectManager", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void DeleteProjectManager(global::System.Runtime.InteropServices.HandleRef p0);
        
        /// <summary>
        /// Gives native code one managed callback per exception kind. Each callback turns the
        /// native error message into a .NET exception and parks it in PendingExceptionState instead
        /// of throwing across the native boundary.
        /// </summary>
        protected class ExceptionHelper {
            
            /// <summary>
            /// These delegates are kept in static fields so they stay reachable for the life of the
            /// process. Native code holds only function pointers to them, and a collected delegate
            /// would leave those pointers dangling.
            /// </summary>
            private static ExceptionCallback applicationDelegate;
            
            private static ExceptionCallback arithmeticDelegate;
            
            private static ExceptionCallback divideByZeroDelegate;
            
            private static ExceptionCallback indexOutOfRangeDelegate;
            
            private static ExceptionCallback invalidCastDelegate;
            
            private static ExceptionCallback invalidOperationDelegate;
            
            private static ExceptionCallback ioDelegate;
            
            private static ExceptionCallback nullReferenceDelegate;
            
            private static ExceptionCallback outOfMemoryDelegate;
            
            private static ExceptionCallback overflowDelegate;
            
            private static ExceptionCallback systemDelegate;
            
            /// <summary>
            /// The argument-style callbacks use a separate delegate type because native code also
            /// passes a parameter name to them.
            /// </summary>
            private static ArgumentExceptionCallback argumentDelegate;
            
            private static ArgumentExceptionCallback argumentNullDelegate;
            
            private static ArgumentExceptionCallback argumentOutOfRangeDelegate;
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ExceptionHelper() {
                applicationDelegate = new ExceptionCallback(SetPendingApplicationException);
                arithmeticDelegate = new ExceptionCallback(SetPendingArithmeticException);
                divideByZeroDelegate = new ExceptionCallback(SetPendingDivideByZeroException);
                indexOutOfRangeDelegate = new ExceptionCallback(SetPendingIndexOutOfRangeException);
                invalidCastDelegate = new ExceptionCallback(SetPendingInvalidCastException);
                invalidOperationDelegate = new ExceptionCallback(SetPendingInvalidOperationException);
                ioDelegate = new ExceptionCallback(SetPendingIOException);
                nullReferenceDelegate = new ExceptionCallback(SetPendingNullReferenceException);
                outOfMemoryDelegate = new ExceptionCallback(SetPendingOutOfMemoryException);
                overflowDelegate = new ExceptionCallback(SetPendingOverflowException);
                systemDelegate = new ExceptionCallback(SetPendingSystemException);
                argumentDelegate = new ArgumentExceptionCallback(SetPendingArgumentException);
                argumentNullDelegate = new ArgumentExceptionCallback(SetPendingArgumentNullException);
                argumentOutOfRangeDelegate = new ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);
                // Eleven single-message callbacks, passed positionally and matching the eleven
                // parameters of the binding below.
                RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
                // Registers the three callbacks that also receive a parameter name.
                RegisterExceptionArgumentCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
            }
            
            /// <summary>
            /// Each delegate argument is marshalled as a native function pointer that stays valid
            /// only while the delegate is reachable.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_ProjectManager", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
            public static extern void RegisterExceptionCallbacks(ExceptionCallback p0, ExceptionCallback p1, ExceptionCallback p2, ExceptionCallback p3, ExceptionCallback p4, ExceptionCallback p5, ExceptionCallback p6, ExceptionCallback p7, ExceptionCallback p8, ExceptionCallback p9, ExceptionCallback p10);
            
            [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_ProjectManager", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
            public static extern void RegisterExceptionArgumentCallbacks(ArgumentExceptionCallback p0, ArgumentExceptionCallback p1, ArgumentExceptionCallback p2);
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingApplicationException(string message) {
                PendingExceptionState.StorePendingException(new global::System.ApplicationException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingArithmeticException(string message) {
                PendingExceptionState.StorePendingException(new global::System.ArithmeticException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingDivideByZeroException(string message) {
                PendingExceptionState.StorePendingException(new global::System.DivideByZeroException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingIndexOutOfRangeException(string message) {
                PendingExceptionState.StorePendingException(new global::System.IndexOutOfRangeException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingInvalidCastException(string message) {
                PendingExceptionState.StorePendingException(new global::System.InvalidCastException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingInvalidOperationException(string message) {
                PendingExceptionState.StorePendingException(new global::System.InvalidOperationException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingIOException(string message) {
                PendingExceptionState.StorePendingException(new global::System.IO.IOException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingNullReferenceException(string message) {
                PendingExceptionState.StorePendingException(new global::System.NullReferenceException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingOutOfMemoryException(string message) {
                PendingExceptionState.StorePendingException(new global::System.OutOfMemoryException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingOverflowException(string message) {
                PendingExceptionState.StorePendingException(new global::System.OverflowException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingSystemException(string message) {
                PendingExceptionState.StorePendingException(new global::System.SystemException(message, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingArgumentException(string message, string paramName) {
                PendingExceptionState.StorePendingException(new global::System.ArgumentException(message, paramName, PendingExceptionState.RetrievePendingException()));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingArgumentNullException(string message, string paramName) {
                global::System.Exception pendingException = PendingExceptionState.RetrievePendingException();
                if (pendingException != null) {
                    message = message + global::ResourceLookup.ResourceLookup.GetString(74492) + pendingException.Message;
                }
                // Argument order matters: this two-string constructor takes the parameter name
                // first and the message second.
                PendingExceptionState.StorePendingException(new global::System.ArgumentNullException(paramName, message));
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
                global::System.Exception pendingException = PendingExceptionState.RetrievePendingException();
                if (pendingException != null) {
                    message = message + global::ResourceLookup.ResourceLookup.GetString(74492) + pendingException.Message;
                }
                // As with ArgumentNullException, the two-string constructor expects the parameter
                // name before the message.
                PendingExceptionState.StorePendingException(new global::System.ArgumentOutOfRangeException(paramName, message));
            }

            /// <summary>
            /// Because these delegate types declare no charset, their string parameters are
            /// marshalled with the default for delegates, which is ANSI.
            /// </summary>
            public delegate void ArgumentExceptionCallback(string message, string paramName);
            
            public delegate void ExceptionCallback(string message);
        }
        
        /// <summary>
        /// Holds at most one pending exception per thread, plus a process-wide counter of stored
        /// exceptions. Callbacks store into it during a native call, and managed code retrieves
        /// from it afterward.
        /// </summary>
        public class PendingExceptionState {
            
            /// <summary>
            /// Each thread has its own slot, so an error raised during a native call on one thread
            /// is never returned on another. The inline null initializer matters little, since null
            /// is the default value on every thread.
            /// </summary>
            [global::System.ThreadStatic]
            private static global::System.Exception pendingException = null;
            
            /// <summary>
            /// Shared across all threads: each successful store adds one and each successful
            /// retrieve subtracts one. Because a thread can hold only one pending exception, the
            /// value counts threads that currently hold one.
            /// </summary>
            private static int numExceptionsPending = 0;
            
            /// <summary>
            /// True only when the shared count is positive and this thread's own slot is set. A
            /// pending exception on another thread raises the count but still yields false here,
            /// and reading this property clears nothing.
            /// </summary>
            public static bool Pending {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    bool pending = false;
                    if (numExceptionsPending > 0) {
                        if (pendingException != null) {
                            pending = true;
                        }
                    }
                    return pending;
                }
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void StorePendingException(object e) {
                if (pendingException != null) {
                    throw new global::System.ApplicationException(global::ResourceLookup.ResourceLookup.GetString(74532) + pendingException.ToString() + global::ResourceLookup.ResourceLookup.GetString(74712), (global::System.Exception)e);
                }
                pendingException = (global::System.Exception)e;
                // The counter is updated under a lock on a Type object resolved from a metadata
                // token, so concurrent increments and decrements are not lost. The thread-static
                // write above needs no lock.
                global::System.Type exceptionsLock = global::System.Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554730));
                lock (exceptionsLock) {
                    numExceptionsPending++;
                }
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::System.Exception RetrievePendingException() {
                global::System.Exception e = null;
                if (numExceptionsPending > 0) {
                    if (pendingException != null) {
                        e = pendingException;
                        pendingException = null;
                        global::System.Type exceptionsLock = global::System.Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554730));
                        lock (exceptionsLock) {
                            numExceptionsPending--;
                        }
                    }
                }
                return e;
            }
        }
        
        /// <summary>
        /// Registers a managed callback that native code uses to turn narrow native text into a
        /// managed string.
        /// </summary>
        protected class StringHelper {
            
            /// <summary>
            /// Static so the delegate outlives the native registration and is not collected while
            /// native code can still call it.
            /// </summary>
            private static StringCallback stringDelegate;
            
            [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_ProjectManager", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
            public static extern void RegisterStringCallback(StringCallback p0);
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static string CreateString(string cString) {
                return cString;
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static StringHelper() {
                stringDelegate = new StringCallback(CreateString);
                RegisterStringCallback(stringDelegate);
            }

            /// <summary>
            /// With no charset declared, both the parameter and the return string use default
            /// delegate marshalling, which is ANSI.
            /// </summary>
            public delegate string StringCallback(string message);
        }
        
        /// <summary>
        /// Registers a callback that reads wide native text through a raw pointer instead of
        /// letting the marshaller convert it on entry.
        /// </summary>
        protected class WStringHelper {
            
            private static WStringCallback wstringDelegate;
            
            [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterWStringCallback_JaltaTra_ProjectManager", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
            public static extern void RegisterWStringCallback(WStringCallback p0);
            
            /// <summary>
            /// Reads UTF-16 code units from the pointer up to the first null character, and
            /// PtrToStringUni returns null for IntPtr.Zero. The native buffer is only read here,
            /// never freed.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static string CreateWString([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.IntPtr cString) {
                return global::System.Runtime.InteropServices.Marshal.PtrToStringUni(cString);
            }
            
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static WStringHelper() {
                // Registration happens once, through the same static-constructor chain as
                // StringHelper.
                wstringDelegate = new WStringCallback(CreateWString);
                RegisterWStringCallback(wstringDelegate);
            }

            /// <summary>
            /// The return is marshalled as LPWStr, so the managed string is copied into a newly
            /// allocated UTF-16 buffer that is handed to native code.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
            public delegate string WStringCallback(global::System.IntPtr message);
        }
    }
}
