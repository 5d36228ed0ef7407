using System;
using System.Runtime.InteropServices;
using NativeEnums;

namespace NativeInterop
{
  /// <summary>
  /// P/Invoke layer of the native JaltaTra_PublishMessage module (JaltaTra_csx), written from the calls of its proxies;
  /// the native library is not in the tree.
  /// </summary>
  internal class NativeCalls
  {
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BcfViewpoint_GetDescription", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BcfViewpoint_GetDescription(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BcfViewpoint_GetIdentifier", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BcfViewpoint_GetIdentifier(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BcfViewpoint_GetTarget", CharSet=CharSet.Unicode)]
    public static extern int CSharp_BcfViewpoint_GetTarget(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BcfViewpoint_IsValid", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BcfViewpoint_IsValid(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BcfViewpoint", CharSet=CharSet.Unicode)]
    public static extern void CSharp_delete_BcfViewpoint(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_PublishMessage", CharSet=CharSet.Unicode)]
    private static extern void RegisterExceptionCallbacks(SwigPendingExceptions.ExceptionCallback application, SwigPendingExceptions.ExceptionCallback arithmetic, SwigPendingExceptions.ExceptionCallback divideByZero, SwigPendingExceptions.ExceptionCallback indexOutOfRange, SwigPendingExceptions.ExceptionCallback invalidCast, SwigPendingExceptions.ExceptionCallback invalidOperation, SwigPendingExceptions.ExceptionCallback io, SwigPendingExceptions.ExceptionCallback nullReference, SwigPendingExceptions.ExceptionCallback outOfMemory, SwigPendingExceptions.ExceptionCallback overflow, SwigPendingExceptions.ExceptionCallback system);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_PublishMessage", CharSet=CharSet.Unicode)]
    private static extern void RegisterArgumentExceptionCallbacks(SwigPendingExceptions.ArgumentExceptionCallback argument, SwigPendingExceptions.ArgumentExceptionCallback argumentNull, SwigPendingExceptions.ArgumentExceptionCallback argumentOutOfRange);

    static NativeCalls()
    {
      // The callbacks are registered before the first native call, as the SWIG module does.
      _ = PendingExceptionManager.Pending;
    }

    public static class PendingExceptionManager
    {
      private static readonly SwigPendingExceptions store = new SwigPendingExceptions(
        c => RegisterExceptionCallbacks(c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], c[9], c[10]),
        a => RegisterArgumentExceptionCallbacks(a[0], a[1], a[2]));

      public static bool Pending => store.Pending;

      public static Exception TakePendingException() => store.Take();
    }
  }
}
