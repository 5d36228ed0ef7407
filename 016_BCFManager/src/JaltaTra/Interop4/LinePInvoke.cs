using System;
using System.Runtime.InteropServices;

namespace JaltaTra.Interop4
{
  /// <summary>
  /// P/Invoke layer of the native JaltaTra_Line module (JaltaTra_csx), written from the calls of its proxies;
  /// the native library is not in the tree.
  /// </summary>
  internal class LinePInvoke
  {
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Line_GetEndPoint", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Line_GetEndPoint(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Line_GetStartPoint", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Line_GetStartPoint(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Line_SWIGUpcast", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Line_SWIGUpcast(IntPtr p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Line", CharSet=CharSet.Unicode)]
    public static extern void CSharp_delete_BC_Line(HandleRef p0);
  }
}
