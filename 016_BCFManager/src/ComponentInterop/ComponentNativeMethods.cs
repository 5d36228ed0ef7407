using System;
using System.Runtime.InteropServices;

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
  }
}
