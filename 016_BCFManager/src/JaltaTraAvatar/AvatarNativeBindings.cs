using System;
using System.Runtime.InteropServices;
using NativeEnums;

namespace JaltaTraAvatar
{
  /// <summary>
  /// P/Invoke layer of the native JaltaTra_Avatar module (JaltaTra_csx), written from the calls of its proxies;
  /// the native library is not in the tree.
  /// </summary>
  internal class AvatarNativeBindings
  {
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Avatar", CharSet=CharSet.Unicode)]
    public static extern void DeleteAvatar(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Avatar_GetAvatarType", CharSet=CharSet.Unicode)]
    public static extern int GetAvatarType(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Avatar_GetImageBuffer", CharSet=CharSet.Unicode)]
    public static extern void GetImageBuffer(HandleRef p0, byte[] p1, uint p2);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Avatar_GetImageSize", CharSet=CharSet.Unicode)]
    public static extern uint GetImageSize(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Avatar_HasImage", CharSet=CharSet.Unicode)]
    public static extern bool HasImage(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Avatar_IsLoaded", CharSet=CharSet.Unicode)]
    public static extern bool IsLoaded(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_Avatar", CharSet=CharSet.Unicode)]
    private static extern void RegisterExceptionCallbacks(SwigPendingExceptions.ExceptionCallback application, SwigPendingExceptions.ExceptionCallback arithmetic, SwigPendingExceptions.ExceptionCallback divideByZero, SwigPendingExceptions.ExceptionCallback indexOutOfRange, SwigPendingExceptions.ExceptionCallback invalidCast, SwigPendingExceptions.ExceptionCallback invalidOperation, SwigPendingExceptions.ExceptionCallback io, SwigPendingExceptions.ExceptionCallback nullReference, SwigPendingExceptions.ExceptionCallback outOfMemory, SwigPendingExceptions.ExceptionCallback overflow, SwigPendingExceptions.ExceptionCallback system);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Avatar", CharSet=CharSet.Unicode)]
    private static extern void RegisterArgumentExceptionCallbacks(SwigPendingExceptions.ArgumentExceptionCallback argument, SwigPendingExceptions.ArgumentExceptionCallback argumentNull, SwigPendingExceptions.ArgumentExceptionCallback argumentOutOfRange);

    static AvatarNativeBindings()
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
