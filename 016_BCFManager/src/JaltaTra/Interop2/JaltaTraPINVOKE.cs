using System;
using System.Runtime.InteropServices;
using NativeEnums;

namespace JaltaTra.Interop2
{
  /// <summary>
  /// P/Invoke layer of the native JaltaTra_2DPoint module (JaltaTra_csx), written from the calls of its proxies;
  /// the native library is not in the tree.
  /// </summary>
  internal class JaltaTraPINVOKE
  {
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_2DPoint_SWIGUpcast", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_2DPoint_SWIGUpcast(IntPtr p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_2DPoint", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_new_BC_2DPoint(double p0, double p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_2DPoint", CharSet=CharSet.Unicode)]
    public static extern void DeletePoint(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_2DPoint_GetX", CharSet=CharSet.Unicode)]
    public static extern double GetX(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_2DPoint_GetY", CharSet=CharSet.Unicode)]
    public static extern double GetY(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_2DPoint", CharSet=CharSet.Unicode)]
    private static extern void RegisterExceptionCallbacks(SwigPendingExceptions.ExceptionCallback application, SwigPendingExceptions.ExceptionCallback arithmetic, SwigPendingExceptions.ExceptionCallback divideByZero, SwigPendingExceptions.ExceptionCallback indexOutOfRange, SwigPendingExceptions.ExceptionCallback invalidCast, SwigPendingExceptions.ExceptionCallback invalidOperation, SwigPendingExceptions.ExceptionCallback io, SwigPendingExceptions.ExceptionCallback nullReference, SwigPendingExceptions.ExceptionCallback outOfMemory, SwigPendingExceptions.ExceptionCallback overflow, SwigPendingExceptions.ExceptionCallback system);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_2DPoint", CharSet=CharSet.Unicode)]
    private static extern void RegisterArgumentExceptionCallbacks(SwigPendingExceptions.ArgumentExceptionCallback argument, SwigPendingExceptions.ArgumentExceptionCallback argumentNull, SwigPendingExceptions.ArgumentExceptionCallback argumentOutOfRange);

    static JaltaTraPINVOKE()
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
