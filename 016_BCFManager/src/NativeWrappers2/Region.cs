/*
 * Wraps a native line as a NativeSession subclass. The base class receives the upcast pointer,
 * while this class keeps the original one. Disposal frees the line first and then calls the base
 * class's Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Audio.Interop;
using JaltaTra.Interop4;
using Native.Sessions;

namespace NativeWrappers2 {

internal class Region : NativeSession {
    internal Region(IntPtr cPtr, bool cMemoryOwn) : base(LinePInvoke.CSharp_BC_Line_SWIGUpcast(cPtr), cMemoryOwn)
    {
        swigCPtr = new HandleRef(this, cPtr);
    }

  private HandleRef swigCPtr;

  internal static HandleRef GetNativePointer(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((Region)obj).swigCPtr;
  }

  ~Region() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LinePInvoke.CSharp_delete_BC_Line(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public MeshHandle GetStartPoint() {
    IntPtr cPtr = LinePInvoke.CSharp_BC_Line_GetStartPoint(swigCPtr);
    // A zero pointer becomes null. Otherwise the wrapper is created with cMemoryOwn false, marking
    // the native point as not owned by the returned MeshHandle.
    return (cPtr == IntPtr.Zero) ? null : new MeshHandle(cPtr, false);
  }

  public MeshHandle GetEndPoint() {
    IntPtr cPtr = LinePInvoke.CSharp_BC_Line_GetEndPoint(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new MeshHandle(cPtr, false);
  }
}

}
