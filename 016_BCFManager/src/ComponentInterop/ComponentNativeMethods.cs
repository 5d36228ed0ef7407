using System;
using System.Runtime.InteropServices;
using NativeEnums;

namespace ComponentInterop
{
  /// <summary>
  /// P/Invoke layer of the native JaltaTra_Component module (JaltaTra_csx), written from the calls of its proxies;
  /// the native library is not in the tree.
  /// </summary>
  internal class ComponentNativeMethods
  {
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Component_GetColor", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Component_GetColor(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Component_GetIfcGuid", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Component_GetIfcGuid(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Component_GetSelected", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_Component_GetSelected(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Component_GetVisible", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_Component_GetVisible(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Component_SWIGUpcast", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Component_SWIGUpcast(IntPtr p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Component", CharSet=CharSet.Unicode)]
    public static extern void CSharp_delete_BC_Component(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_Component", CharSet=CharSet.Unicode)]
    private static extern void RegisterExceptionCallbacks(SwigPendingExceptions.ExceptionCallback application, SwigPendingExceptions.ExceptionCallback arithmetic, SwigPendingExceptions.ExceptionCallback divideByZero, SwigPendingExceptions.ExceptionCallback indexOutOfRange, SwigPendingExceptions.ExceptionCallback invalidCast, SwigPendingExceptions.ExceptionCallback invalidOperation, SwigPendingExceptions.ExceptionCallback io, SwigPendingExceptions.ExceptionCallback nullReference, SwigPendingExceptions.ExceptionCallback outOfMemory, SwigPendingExceptions.ExceptionCallback overflow, SwigPendingExceptions.ExceptionCallback system);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Component", CharSet=CharSet.Unicode)]
    private static extern void RegisterArgumentExceptionCallbacks(SwigPendingExceptions.ArgumentExceptionCallback argument, SwigPendingExceptions.ArgumentExceptionCallback argumentNull, SwigPendingExceptions.ArgumentExceptionCallback argumentOutOfRange);

    static ComponentNativeMethods()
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
