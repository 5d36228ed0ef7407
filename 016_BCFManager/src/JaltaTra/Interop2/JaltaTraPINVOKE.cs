using System;
using System.Runtime.InteropServices;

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
  }
}
