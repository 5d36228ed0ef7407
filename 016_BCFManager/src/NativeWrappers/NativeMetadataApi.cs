using System;
using System.Runtime.InteropServices;
using NativeEnums;

namespace mZXgsU2tEdXEmrp8Pna
{
  /// <summary>
  /// P/Invoke layer of the native IFC-file proxy (JaltaTra_csx, BC_IfcFile), under the names
  /// NativeWrappers.NativeWrapper calls it by; the native library is not in the tree.
  /// </summary>
  internal class NativeMetadataApi
  {
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_IfcFile", CharSet=CharSet.Unicode)]
    public static extern void P6ZGEOsTGr(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetTitle", CharSet=CharSet.Unicode)]
    public static extern string fPKGIkMaBZ(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetTitle", CharSet=CharSet.Unicode)]
    public static extern void v8xGquWB23(HandleRef p0, string p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetAuthor", CharSet=CharSet.Unicode)]
    public static extern string s0hGw4LIEx(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetPath", CharSet=CharSet.Unicode)]
    public static extern string J8GGpT4Rla(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetPageCount", CharSet=CharSet.Unicode)]
    public static extern uint EoMGUBYrtN(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetPath", CharSet=CharSet.Unicode)]
    public static extern void tTBGXnRbCQ(HandleRef p0, string p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetPageCount", CharSet=CharSet.Unicode)]
    public static extern void ovuGMlyM3I(HandleRef p0, uint p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetKeywords", CharSet=CharSet.Unicode)]
    public static extern string hwsG5dsOki(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetKeywords", CharSet=CharSet.Unicode)]
    public static extern void vRYGdyZCtt(HandleRef p0, string p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetCreator", CharSet=CharSet.Unicode)]
    public static extern string QjHGkIawLY(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetCreator", CharSet=CharSet.Unicode)]
    public static extern void AKWGAmI81Z(HandleRef p0, string p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_GetProducer", CharSet=CharSet.Unicode)]
    public static extern string viJGL7JSsm(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetProducer", CharSet=CharSet.Unicode)]
    public static extern void pkQGW5hUNO(HandleRef p0, string p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_IsEncrypted", CharSet=CharSet.Unicode)]
    public static extern bool eW8GeHnvRD(HandleRef p0);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SetEncrypted", CharSet=CharSet.Unicode)]
    public static extern void wsMGVHMJRh(HandleRef p0, bool p1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_IfcFile_SWIGUpcast", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_IfcFile_SWIGUpcast(IntPtr p0);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_IfcFile", CharSet=CharSet.Unicode)]
    private static extern void RegisterExceptionCallbacks(SwigPendingExceptions.ExceptionCallback application, SwigPendingExceptions.ExceptionCallback arithmetic, SwigPendingExceptions.ExceptionCallback divideByZero, SwigPendingExceptions.ExceptionCallback indexOutOfRange, SwigPendingExceptions.ExceptionCallback invalidCast, SwigPendingExceptions.ExceptionCallback invalidOperation, SwigPendingExceptions.ExceptionCallback io, SwigPendingExceptions.ExceptionCallback nullReference, SwigPendingExceptions.ExceptionCallback outOfMemory, SwigPendingExceptions.ExceptionCallback overflow, SwigPendingExceptions.ExceptionCallback system);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_IfcFile", CharSet=CharSet.Unicode)]
    private static extern void RegisterArgumentExceptionCallbacks(SwigPendingExceptions.ArgumentExceptionCallback argument, SwigPendingExceptions.ArgumentExceptionCallback argumentNull, SwigPendingExceptions.ArgumentExceptionCallback argumentOutOfRange);

    private static readonly SwigPendingExceptions pending;

    // The callbacks are registered before the first native call, as the SWIG module does.
    static NativeMetadataApi() => pending = new SwigPendingExceptions(RegisterExceptionCallbacks, RegisterArgumentExceptionCallbacks);

    /// <summary>Pending native exceptions of this module, under the names NativeWrapper calls.</summary>
    public static class QYTGrebchnnVPI8QdRT
    {
      public static bool Pending => pending.Pending;

      public static Exception ibMCagig63() => pending.TakePendingException();
    }
  }
}
