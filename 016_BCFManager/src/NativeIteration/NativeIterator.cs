/*
 * Wraps a native pointer as a NativeSession subclass. It passes an upcast pointer to the base
 * constructor and keeps the raw pointer in its own HandleRef for its calls. GetNext and
 * GetPrevious each wrap the pointer a native call returns in a MeshHandle, or return null when
 * that pointer is zero. Dispose frees the native object when owned, zeroes its own handle, and
 * then disposes the base.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeIteration
{
    internal class NativeIterator : Native.Sessions.NativeSession {
        /// <summary>
        /// The base gets the pointer after the upcast call, while this class keeps the unconverted
        /// cPtr for its own native calls.
        /// </summary>
        internal NativeIterator(IntPtr cPtr, bool cMemoryOwn) : base(ClippingPlaneInterop.ClippingPlaneNative.UpcastClippingPlane(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

      private global::System.Runtime.InteropServices.HandleRef swigCPtr;

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 internal static global::System.Runtime.InteropServices.HandleRef GetHandle(object c) {
      return (c == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : ((NativeIterator)c).swigCPtr;
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 ~NativeIterator() {
          Dispose();
      }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public override void Dispose() {
        lock (this) {
            if (swigCPtr.Handle != global::System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    swigCMemOwn = false;
                    // The ownership flag is cleared before deleting, so ownership is already given
                    // up when the native object is freed.
                    ClippingPlaneInterop.ClippingPlaneNative.DeleteClippingPlane(swigCPtr);
                }
                swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            // Base disposal runs inside the same lock and after this class has zeroed its own
            // handle.
            base.Dispose();
        }
    }

    [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
     public Audio.Interop.MeshHandle GetNext() {
      global::System.IntPtr c = ClippingPlaneInterop.ClippingPlaneNative.GetClippingPlaneDirection(swigCPtr);
            // A zero pointer gives null instead of a wrapper over a null address. The wrapper is
            // built with false as its memory-own argument.
            return (c == global::System.IntPtr.Zero) ? null : new Audio.Interop.MeshHandle(c, false);
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public Audio.Interop.MeshHandle GetPrevious() {
      global::System.IntPtr c = ClippingPlaneInterop.ClippingPlaneNative.GetClippingPlaneLocation(swigCPtr);
      return (c == global::System.IntPtr.Zero) ? null : new Audio.Interop.MeshHandle(c, false);
    }
  }
}
