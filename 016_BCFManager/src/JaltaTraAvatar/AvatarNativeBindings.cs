using System;
using System.Runtime.InteropServices;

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
  }
}
