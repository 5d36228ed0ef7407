using System;
using System.Runtime.InteropServices;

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
  }
}
