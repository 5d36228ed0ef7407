/*
 * Declares the P/Invoke entry points for the native BC_ViewPoint object: camera, clipping planes,
 * lines, components, drawing viewport, snapshot and issue location. Every entry point but
 * SWIGUpcast and the two registration externs takes the native object as a HandleRef first
 * argument, which keeps the owning managed wrapper from being collected until the call returns.
 * CharSet.Unicode makes strings cross as UTF-16, and pointer results come back as raw IntPtr
 * values for other code to wrap. The first call into the class runs its static constructor, which
 * builds PendingExceptionManager from the two callback registration externs at the end.
 */
using System;
using System.Runtime.InteropServices;
using NativeEnums;

namespace ViewPointInterop
{
  /// <summary>
  /// P/Invoke layer of the native JaltaTra_ViewPoint module (JaltaTra_csx), written from the calls of its proxies;
  /// the native library is not in the tree.
  /// </summary>
  internal class ViewPointNativeMethods
  {
    /// <summary>
    /// With default marshalling a bool result is read as a 4-byte Win32 BOOL, where any nonzero
    /// value becomes true; the same holds for every bool result and argument in this class.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_AtLastComponent", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_ViewPoint_AtLastComponent(HandleRef p0);
  
    /// <summary>
    /// SWIG numbers the overloads of one C++ method with __SWIG_0, __SWIG_1 and so on; this
    /// overload takes only the view point, while the _1 form below adds two more native objects.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_CreateClippingPlane__SWIG_0", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_CreateClippingPlane__SWIG_0(HandleRef p0);
  
    /// <summary>
    /// The two extra arguments also travel as HandleRefs, so their wrappers stay rooted for the
    /// length of the call as well.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_CreateClippingPlane__SWIG_1", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_CreateClippingPlane__SWIG_1(HandleRef p0, HandleRef p1, HandleRef p2);
  
    /// <summary>
    /// The two strings go out as UTF-16 pointers, and a null string goes out as a null pointer; the
    /// two bools use the 4-byte BOOL marshalling noted above.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_CreateComponent", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_CreateComponent(HandleRef p0, string p1, string p2, bool p3, bool p4);
  
    /// <summary>
    /// Same overload numbering as CreateClippingPlane: _0 takes only the view point, _1 two further
    /// native objects.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_CreateLine__SWIG_0", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_CreateLine__SWIG_0(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_CreateLine__SWIG_1", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_CreateLine__SWIG_1(HandleRef p0, HandleRef p1, HandleRef p2);
  
    /// <summary>
    /// Takes no count or list, unlike StartComponentAddition's uint, so anything it completes can
    /// only be state held by the native object behind the handle.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_FinalizeComponentAddition", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_FinalizeComponentAddition(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_FindComponent", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_FindComponent(HandleRef p0, string p1);
  
    /// <summary>
    /// The index comes back through the ref uint, so the caller has to pass a definitely assigned
    /// variable; the bool result is a separate value from that index.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_FindComponentIndex", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_ViewPoint_FindComponentIndex(HandleRef p0, string p1, ref uint p2);
  
    /// <summary>
    /// An IntPtr result carries no ownership information; whether the wrapper built on it may free
    /// the memory depends on the flag it is created with, as with wstring_vector's cMemoryOwn.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetBitmapCenterLocation", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetBitmapCenterLocation(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetBitmapNormalLocation", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetBitmapNormalLocation(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetBitmapUpVectorLocation", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetBitmapUpVectorLocation(HandleRef p0);
  
    /// <summary>
    /// The index is a uint, so a negative C# int cast to it arrives as a large value, for example
    /// -1 as 4294967295, never as a negative index.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetClippingPlaneByIndex", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetClippingPlaneByIndex(HandleRef p0, uint p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetComponent", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetComponent(HandleRef p0);
  
    /// <summary>
    /// For a string result the marshaller copies the UTF-16 text into a managed string and releases
    /// the native buffer with CoTaskMemFree; this holds for each string getter here.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetDrawingViewportClient", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_ViewPoint_GetDrawingViewportClient(HandleRef p0);
  
    /// <summary>
    /// ID1 and ID2 are unsigned 32-bit values, while GetDrawingViewportViewStory returns a signed
    /// int.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetDrawingViewportViewID1", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_ViewPoint_GetDrawingViewportViewID1(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetDrawingViewportViewID2", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_ViewPoint_GetDrawingViewportViewID2(HandleRef p0);
  
    /// <summary>
    /// LeftTop and RightBottom come back as two separate native objects, one pointer each, and are
    /// set through two separate setters below.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetDrawingViewportViewLeftTop", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetDrawingViewportViewLeftTop(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetDrawingViewportViewName", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_ViewPoint_GetDrawingViewportViewName(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetDrawingViewportViewRightBottom", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetDrawingViewportViewRightBottom(HandleRef p0);
  
    /// <summary>
    /// Signed, unlike the uint view IDs, so a value below zero crosses unchanged.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetDrawingViewportViewStory", CharSet=CharSet.Unicode)]
    public static extern int CSharp_BC_ViewPoint_GetDrawingViewportViewStory(HandleRef p0);
  
    /// <summary>
    /// The value arrives as a bare uint; any managed enum cast from it has to keep the native
    /// numbering.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetDrawingViewportViewType", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_ViewPoint_GetDrawingViewportViewType(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetExtendedData", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_ViewPoint_GetExtendedData(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetGuid", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_ViewPoint_GetGuid(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetIssueLocation", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetIssueLocation(HandleRef p0);
  
    /// <summary>
    /// Takes the same unsigned index as GetClippingPlaneByIndex, with the same wrap for negative
    /// ints.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetLineByIndex", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetLineByIndex(HandleRef p0, uint p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetNumberOfClippingPlanes", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_ViewPoint_GetNumberOfClippingPlanes(HandleRef p0);
  
    /// <summary>
    /// Component, source component and line counts all come back as uint; a cast to int turns any
    /// value above 2147483647 negative.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetNumberOfComponents", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_ViewPoint_GetNumberOfComponents(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetNumberOfComponentsInSource", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_ViewPoint_GetNumberOfComponentsInSource(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetNumberOfLines", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_ViewPoint_GetNumberOfLines(HandleRef p0);
  
    /// <summary>
    /// The orthogonal and perspective cameras each have their own direction, up vector and view
    /// point getters, all returning raw pointers; scale and field of view come back as plain
    /// doubles instead.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetOrthogonalCameraDirection", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetOrthogonalCameraDirection(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetOrthogonalCameraUpVector", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetOrthogonalCameraUpVector(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetOrthogonalCameraViewPoint", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetOrthogonalCameraViewPoint(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetOrthogonalCameraViewToWorldScale", CharSet=CharSet.Unicode)]
    public static extern double CSharp_BC_ViewPoint_GetOrthogonalCameraViewToWorldScale(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetPerspectiveCameraDirection", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetPerspectiveCameraDirection(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetPerspectiveCameraFieldOfView", CharSet=CharSet.Unicode)]
    public static extern double CSharp_BC_ViewPoint_GetPerspectiveCameraFieldOfView(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetPerspectiveCameraUpVector", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetPerspectiveCameraUpVector(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetPerspectiveCameraViewPoint", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetPerspectiveCameraViewPoint(HandleRef p0);
  
    /// <summary>
    /// The project pointer is returned raw; nothing in this class reads through it.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetProject", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetProject(HandleRef p0);
  
    /// <summary>
    /// Projection type crosses as a uint, like the viewport view type, and SetProjectionType takes
    /// the same form back.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetProjectionType", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_ViewPoint_GetProjectionType(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetSnapShot", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_GetSnapShot(HandleRef p0);
  
    /// <summary>
    /// The int selects which hint to read; SetViewSetupHint takes the same int plus the new bool
    /// value.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_GetViewSetupHint", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_ViewPoint_GetViewSetupHint(HandleRef p0, int p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_HasIssueLocation", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_ViewPoint_HasIssueLocation(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_HasSnapShot", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_ViewPoint_HasSnapShot(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_IsSetNumberOfComponentsToRetrieve", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_ViewPoint_IsSetNumberOfComponentsToRetrieve(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_MarkAsDefaultViewPoint", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_MarkAsDefaultViewPoint(HandleRef p0);
  
    /// <summary>
    /// None of the iterator entry points takes a position argument, so any position they move is
    /// kept on the native side for this view point, not in managed code; GetComponent, which takes
    /// no index either, depends on it.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_MoveComponentIteratorToFirst", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_MoveComponentIteratorToFirst(HandleRef p0);
  
    /// <summary>
    /// Takes a UTF-16 string and reports by bool; a null string arrives as a null pointer.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_MoveComponentIteratorToIfcGuid", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_ViewPoint_MoveComponentIteratorToIfcGuid(HandleRef p0, string p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_MoveComponentIteratorToNext", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_ViewPoint_MoveComponentIteratorToNext(HandleRef p0);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_RemoveAllComponents", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_RemoveAllComponents(HandleRef p0);
  
    /// <summary>
    /// The unsigned index here wraps a negative int just as in GetClippingPlaneByIndex.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_RemoveClippingPlaneByIndex", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_RemoveClippingPlaneByIndex(HandleRef p0, uint p1);
  
    /// <summary>
    /// Removes by string and returns a bool, unlike the index-based removals of clipping planes and
    /// lines, which return nothing.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_RemoveComponent", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_ViewPoint_RemoveComponent(HandleRef p0, string p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_RemoveLineByIndex", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_RemoveLineByIndex(HandleRef p0, uint p1);
  
    /// <summary>
    /// Takes and returns a raw IntPtr instead of a HandleRef, so nothing roots a managed wrapper
    /// during this call; the caller has to keep the owning object alive itself.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SWIGUpcast", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_ViewPoint_SWIGUpcast(IntPtr p0);
  
    /// <summary>
    /// Each setter of this shape passes its value as a second HandleRef, which roots that value's
    /// wrapper too until the native call returns.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetBitmapCenterLocation", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetBitmapCenterLocation(HandleRef p0, HandleRef p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetBitmapNormalLocation", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetBitmapNormalLocation(HandleRef p0, HandleRef p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetBitmapUpVectorLocation", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetBitmapUpVectorLocation(HandleRef p0, HandleRef p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetDrawingViewportClient", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetDrawingViewportClient(HandleRef p0, string p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetDrawingViewportViewID1", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetDrawingViewportViewID1(HandleRef p0, uint p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetDrawingViewportViewID2", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetDrawingViewportViewID2(HandleRef p0, uint p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetDrawingViewportViewLeftTop", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetDrawingViewportViewLeftTop(HandleRef p0, HandleRef p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetDrawingViewportViewName", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetDrawingViewportViewName(HandleRef p0, string p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetDrawingViewportViewRightBottom", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetDrawingViewportViewRightBottom(HandleRef p0, HandleRef p1);
  
    /// <summary>
    /// Takes a signed int, matching the result of GetDrawingViewportViewStory.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetDrawingViewportViewStory", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetDrawingViewportViewStory(HandleRef p0, int p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetDrawingViewportViewType", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetDrawingViewportViewType(HandleRef p0, uint p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetExtendedData", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetExtendedData(HandleRef p0, string p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetIssueLocation", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetIssueLocation(HandleRef p0, HandleRef p1);
  
    /// <summary>
    /// SetMaxNumberOfComponents and SetNumberOfComponentsToRetrieve both take a uint, and
    /// IsSetNumberOfComponentsToRetrieve reports by bool; how they relate is decided in native
    /// code.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetMaxNumberOfComponents", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetMaxNumberOfComponents(HandleRef p0, uint p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetNumberOfComponentsToRetrieve", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetNumberOfComponentsToRetrieve(HandleRef p0, uint p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetOrthogonalCameraDirection", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetOrthogonalCameraDirection(HandleRef p0, HandleRef p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetOrthogonalCameraUpVector", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetOrthogonalCameraUpVector(HandleRef p0, HandleRef p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetOrthogonalCameraViewPoint", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetOrthogonalCameraViewPoint(HandleRef p0, HandleRef p1);
  
    /// <summary>
    /// The scale, like the field of view below, passes by value as a double with no conversion.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetOrthogonalCameraViewToWorldScale", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetOrthogonalCameraViewToWorldScale(HandleRef p0, double p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetPerspectiveCameraDirection", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetPerspectiveCameraDirection(HandleRef p0, HandleRef p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetPerspectiveCameraFieldOfView", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetPerspectiveCameraFieldOfView(HandleRef p0, double p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetPerspectiveCameraUpVector", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetPerspectiveCameraUpVector(HandleRef p0, HandleRef p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetPerspectiveCameraViewPoint", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetPerspectiveCameraViewPoint(HandleRef p0, HandleRef p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetProjectionType", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetProjectionType(HandleRef p0, uint p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_SetViewSetupHint", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_SetViewSetupHint(HandleRef p0, int p1, bool p2);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ViewPoint_StartComponentAddition", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_ViewPoint_StartComponentAddition(HandleRef p0, uint p1);
  
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_ViewPoint", CharSet=CharSet.Unicode)]
    public static extern void CSharp_delete_BC_ViewPoint(HandleRef p0);
  
    /// <summary>
    /// Private, and used only as a delegate handed to SwigPendingExceptions in the static
    /// constructor below; its eleven callbacks, one per exception kind, are what native code is
    /// given to call back into.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_ViewPoint", CharSet=CharSet.Unicode)]
    private static extern void RegisterExceptionCallbacks(SwigPendingExceptions.ExceptionCallback application, SwigPendingExceptions.ExceptionCallback arithmetic, SwigPendingExceptions.ExceptionCallback divideByZero, SwigPendingExceptions.ExceptionCallback indexOutOfRange, SwigPendingExceptions.ExceptionCallback invalidCast, SwigPendingExceptions.ExceptionCallback invalidOperation, SwigPendingExceptions.ExceptionCallback io, SwigPendingExceptions.ExceptionCallback nullReference, SwigPendingExceptions.ExceptionCallback outOfMemory, SwigPendingExceptions.ExceptionCallback overflow, SwigPendingExceptions.ExceptionCallback system);

    /// <summary>
    /// The three argument-exception callbacks go through a separate native registration entry
    /// point, also reached only through the static constructor.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_ViewPoint", CharSet=CharSet.Unicode)]
    private static extern void RegisterArgumentExceptionCallbacks(SwigPendingExceptions.ArgumentExceptionCallback argument, SwigPendingExceptions.ArgumentExceptionCallback argumentNull, SwigPendingExceptions.ArgumentExceptionCallback argumentOutOfRange);

    /// <summary>The module's pending native exceptions, which NativeProxy checks after a call.</summary>
    internal static readonly SwigPendingExceptions PendingExceptionManager;

    // The callbacks are registered before the first native call, as the SWIG module does.
    static ViewPointNativeMethods() => PendingExceptionManager = new SwigPendingExceptions(RegisterExceptionCallbacks, RegisterArgumentExceptionCallbacks);
  }
}
