/*
 * Wraps a native two-dimensional point that also serves as a NativeSession, and reads its two
 * coordinates through JaltaTraPINVOKE. The internal constructor gives the base the upcast pointer
 * and keeps the original for GetX and GetY. The public constructor creates and owns a new native
 * point. Dispose, called directly or from the finalizer, deletes the point when owned, zeroes the
 * handle and then calls base.Dispose under the same lock.
 */
namespace GraphicsInterop {
    using System;
    using System.Runtime.InteropServices;
    
    internal class TextureHandle : Native.Sessions.NativeSession {
        /// <summary>
        /// The base class gets the pointer from CSharp_BC_2DPoint_SWIGUpcast, while swigCPtr keeps
        /// cPtr for the point's own calls.
        /// </summary>
        internal TextureHandle(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra.Interop2.JaltaTraPINVOKE.CSharp_BC_2DPoint_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// true marks ownership, so new TextureHandle(2, 5) frees its native point on Dispose or on
        /// finalization.
        /// </summary>
        public TextureHandle(double x, double y) : this(JaltaTra.Interop2.JaltaTraPINVOKE.CSharp_new_BC_2DPoint(x, y), true)
        {
        }

        private HandleRef swigCPtr;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static HandleRef GetCPtr(object target) {
            if (target != null)
      {
        return ((TextureHandle) target).swigCPtr;
      }
            return new HandleRef(null, IntPtr.Zero);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~TextureHandle() {
            // Finalization goes through the full Dispose path, which includes the base release.
            DisposeObject5(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose() {
            TextureHandle lockTarget = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(lockTarget, ref lockTaken);
                if (IsNotNullHandle(swigCPtr.Handle, IntPtr.Zero))
                {
                  // This is the inherited ownership flag; it is cleared before DeletePoint, so
                  // base.Dispose afterwards finds it false.
                  if (swigCMemOwn)
                  {
                    swigCMemOwn = false;
                    JaltaTra.Interop2.JaltaTraPINVOKE.DeletePoint(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                SuppressFinalizer(this);
                // Called inside the lock after this class's handle is zeroed, so the base always
                // releases second.
                base.Dispose();
            }
            finally {
                if (lockTaken)
              {
                ExitLock(lockTarget);
              }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public double GetPrimaryValue() {
            // Despite the method name, this returns the native GetX value.
            double ret = JaltaTra.Interop2.JaltaTraPINVOKE.GetX(swigCPtr);
            return ret;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public double GetSecondaryValue() {
            // Returns the native GetY value for the same handle.
            double ret = JaltaTra.Interop2.JaltaTraPINVOKE.GetY(swigCPtr);
            return ret;
        }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void DisposeObject5(object target) {
        ((TextureHandle) target).Dispose();
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool IsNotNullHandle(System.IntPtr handle, System.IntPtr other) {
        return handle != other;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SuppressFinalizer(object target) {
        GC.SuppressFinalize(target);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void ExitLock(object target) {
        System.Threading.Monitor.Exit(target);
      }
    }
}
