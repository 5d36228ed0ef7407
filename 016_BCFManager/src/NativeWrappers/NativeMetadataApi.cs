/*
 * Declares the native entry points for an IFC file's metadata, each taking the proxy's HandleRef,
 * and sets up this module's exception channel. Because the class has an explicit static
 * constructor, the SWIG error callbacks are registered before the first use of any of its members,
 * including the first native call. After a call, a caller can check PendingExceptions.Pending and
 * throw what Take returns. Every import uses CharSet.Unicode, so strings cross as UTF-16.
 */
using System;
using System.Runtime.InteropServices;
using NativeEnums;

namespace NativeWrappers
{
  /// <summary>
  /// P/Invoke layer of the native IFC-file proxy (JaltaTra_csx, BC_IfcFile), under the names
  /// NativeWrappers.NativeWrapper calls it by; the native library is not in the tree.
  /// </summary>
  internal class NativeMetadataApi
  {
    /// <summary>
    /// Deletes the native object behind the handle; the HandleRef itself is left unchanged, so the
    /// owning proxy has to zero its own copy afterwards.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_IfcFile", CharSet=CharSet.Unicode)]
    public static extern void CSharp_delete_BC_IfcFile(HandleRef p0);

    /// <summary>
    /// A returned string is marshalled into a new managed string, and a setter's string argument is
    /// passed as a UTF-16 pointer that is valid only for the duration of the call.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetTitle", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_IfcFile_GetTitle(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetTitle", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_IfcFile_SetTitle(HandleRef p0, string p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetAuthor", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_IfcFile_GetAuthor(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetPath", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_IfcFile_GetPath(HandleRef p0);

    /// <summary>
    /// The page count crosses as a 32-bit unsigned value, so it ranges from 0 to 4294967295 and can
    /// never arrive negative.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetPageCount", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_IfcFile_GetPageCount(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetPath", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_IfcFile_SetPath(HandleRef p0, string p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetPageCount", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_IfcFile_SetPageCount(HandleRef p0, uint p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetKeywords", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_IfcFile_GetKeywords(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetKeywords", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_IfcFile_SetKeywords(HandleRef p0, string p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetCreator", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_IfcFile_GetCreator(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetCreator", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_IfcFile_SetCreator(HandleRef p0, string p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetProducer", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_IfcFile_GetProducer(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetProducer", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_IfcFile_SetProducer(HandleRef p0, string p1);

    /// <summary>
    /// A bool without MarshalAs is marshalled as a 4-byte Win32 BOOL, so any nonzero native value
    /// reads as true.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_IsEncrypted", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_IfcFile_IsEncrypted(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetEncrypted", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_IfcFile_SetEncrypted(HandleRef p0, bool p1);

    /// <summary>
    /// Takes a raw IntPtr rather than a HandleRef because a derived proxy calls it in its
    /// constructor's base call, before its own HandleRef exists, to get the base-class pointer, as
    /// NativeObject does with its upcast.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SWIGUpcast", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_IfcFile_SWIGUpcast(IntPtr p0);

    /// <summary>
    /// Private, so only the static constructor passes these two to SwigPendingExceptions; their
    /// signatures match its Register and RegisterArgument delegates.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_IfcFile", CharSet=CharSet.Unicode)]
    private static extern void RegisterExceptionCallbacks(SwigPendingExceptions.ExceptionCallback application, SwigPendingExceptions.ExceptionCallback arithmetic, SwigPendingExceptions.ExceptionCallback divideByZero, SwigPendingExceptions.ExceptionCallback indexOutOfRange, SwigPendingExceptions.ExceptionCallback invalidCast, SwigPendingExceptions.ExceptionCallback invalidOperation, SwigPendingExceptions.ExceptionCallback io, SwigPendingExceptions.ExceptionCallback nullReference, SwigPendingExceptions.ExceptionCallback outOfMemory, SwigPendingExceptions.ExceptionCallback overflow, SwigPendingExceptions.ExceptionCallback system);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_IfcFile", CharSet=CharSet.Unicode)]
    private static extern void RegisterArgumentExceptionCallbacks(SwigPendingExceptions.ArgumentExceptionCallback argument, SwigPendingExceptions.ArgumentExceptionCallback argumentNull, SwigPendingExceptions.ArgumentExceptionCallback argumentOutOfRange);

    /// <summary>
    /// One store for the whole module, shared by all callers; its per-thread slot keeps the errors
    /// of different threads apart.
    /// </summary>
    private static readonly SwigPendingExceptions pending;

    // The callbacks are registered before the first native call, as the SWIG module does.
    static NativeMetadataApi() => pending = new SwigPendingExceptions(RegisterExceptionCallbacks, RegisterArgumentExceptionCallbacks);

    /// <summary>Pending native exceptions of this module, under the names NativeWrapper calls.</summary>
    public static class PendingExceptions
    {
      /// <summary>
      /// Pending and Take read only the current thread's slot; Take clears it, so a second Take
      /// returns null.
      /// </summary>
      public static bool Pending => pending.Pending;

      public static Exception Take() => pending.TakePendingException();
    }
  }
}
