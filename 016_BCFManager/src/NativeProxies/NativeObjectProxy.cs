/*
 * Wraps a native object handle so managed code can read two double values from it and release it.
 * The handle is held in swigCPtr, and GetNativeHandle returns it for native calls, giving a zero
 * handle for null. Dispose can be reached directly or through the finalizer. It runs under a lock
 * on the instance, deletes the native object only while swigCMemOwn is set, clears the handle and
 * suppresses finalization, so repeated or concurrent calls delete at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeProxies {

  internal class NativeObjectProxy : nGQxYYgHekPtIdO2xH.DisposableBase {
    private HandleRef swigCPtr;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(object c)
    {
      // A non-null argument that is not a NativeObjectProxy throws InvalidCastException at the
      // cast.
      if (c != null)
        return ((NativeObjectProxy)c).swigCPtr;
      else
        return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ~NativeObjectProxy() {
      // Finalization reuses Dispose, so an owning proxy that was never disposed still frees its
      // native object.
      DisposeObject(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Dispose() {
      { // begin lock statement
        object c = this;
        bool e = false;
        try {
          // The ref flag records whether the lock was taken, so the finally block releases it only
          // if it was acquired.
          System.Threading.Monitor.Enter(c, ref e);
          if (IsDifferentPointer(swigCPtr.Handle, global::System.IntPtr.Zero)) {
            if (swigCMemOwn) {
              // Ownership is cleared before the native delete, so a later Dispose finds it false
              // and skips the delete.
              swigCMemOwn = false;
              c29oBARn3r8LCHfkhJx.NativeMethods.DeleteNativeObject(swigCPtr);
            }
            // The handle is zeroed even when not owned, so later calls pass a zero handle rather
            // than the old pointer.
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          SuppressFinalizer(this);
          base.Dispose();
        } finally {
          if (e) {
            ExitMonitor(c);
          }
        }
      } // end lock statement
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public double GetPrimaryValue() {
      // After Dispose this passes the zeroed handle to native code.
      double a = c29oBARn3r8LCHfkhJx.NativeMethods.GetPrimaryValue(swigCPtr);
      return a;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public double GetSecondaryValue() {
      double a = c29oBARn3r8LCHfkhJx.NativeMethods.GetSecondaryValue(swigCPtr);
      return a;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InitializeNative() {
      Runtime.StartupHelper.EnsureInitialized();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeObject(object c) {
      ((nGQxYYgHekPtIdO2xH.DisposableBase)c).Dispose();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsDifferentPointer(global::System.IntPtr c, nint e) {
      return c != e;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SuppressFinalizer(object c) {
      System.GC.SuppressFinalize(c);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ExitMonitor(object c) {
      System.Threading.Monitor.Exit(c);
    }
  }

}
