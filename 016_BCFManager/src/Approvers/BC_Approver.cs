/*
 * Wraps a native approver object behind a HandleRef and exposes two of its native fields, a user
 * descriptor and an approval flag, as properties that read and write straight through
 * JaltaTraNativeMethods. The constructor records the pointer and whether this wrapper owns it.
 * Dispose deletes the native object only when the wrapper owns it, then zeroes the handle so later
 * calls pass a null pointer. The small static helpers each wrap one runtime call, such as
 * Monitor.Exit, GC.SuppressFinalize or a pointer comparison.
 */
namespace Approvers {
    using System;
    using System.Runtime.InteropServices;
    
    internal partial class BC_Approver : System.IDisposable {
        static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
        /// <summary>
        /// Built with this as the wrapper, so the HandleRef keeps this object reachable while a
        /// native call that uses it is running; Dispose resets it to a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native object; it is cleared before the
        /// delete so a repeated Dispose cannot free the object twice.
        /// </summary>
        protected bool swigCMemOwn;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal BC_Approver(System.IntPtr cPtr, bool cMemoryOwn) {
            // Despite the method's name, this runs Bootstrapper.Initialize before any field is
            // assigned.
            PerformNoOp();
            InitializeInstance(this);
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static HandleRef GetCPtr(object target) {
            // A null target maps to a zero handle, so native calls receive a null pointer; a
            // target that is not a BC_Approver throws InvalidCastException on the cast.
            if (target != null)
      {
        return ((BC_Approver) target).swigCPtr;
      }
            return new HandleRef(null, IntPtr.Zero);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            BC_Approver lockTarget = this;
            // lockTaken tells the finally block whether Monitor.Enter really acquired the lock, so
            // Exit is called only for a lock that was taken.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(lockTarget, ref lockTaken);
                // A second Dispose finds the handle already zero and skips the delete, so a
                // repeated call does nothing beyond SuppressFinalize.
                if (IsNotNullHandle(swigCPtr.Handle, IntPtr.Zero))
                {
                  if (swigCMemOwn)
                  {
                    swigCMemOwn = false;
                    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_delete_BC_Approver(swigCPtr);
                  }
                  // The handle is zeroed whether or not this wrapper owned the pointer, so a
                  // non-owning wrapper also stops referring to the native object.
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                SuppressFinalizer(this);
            }
            finally {
                if (lockTaken)
                {
                  ExitLock(lockTarget);
                }
            }
        }
        
        public Interop.Descriptors.NativeDescriptor m_pUser {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                System.IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Approver_m_pUser_get(swigCPtr);
                // A zero pointer from native code becomes null rather than a wrapper around
                // nothing.
                if (IsNullHandle(cPtr, IntPtr.Zero)) {
                    return null;
                } else {
                    // Each read builds a new non-owning wrapper, so disposing the returned object
                    // does not delete the native user; two reads give two distinct wrappers over
                    // the same pointer.
                    return new Interop.Descriptors.NativeDescriptor(cPtr, false);
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Only value's handle, obtained from NativeDescriptor.GetHandle, is passed on;
                // value's own ownership flag is not changed here.
                JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Approver_m_pUser_set(swigCPtr, ToHandle(value));
            }
        }
        
        public bool m_hasApproved {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Approver_m_hasApproved_get(swigCPtr);
                return ret;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Approver_m_hasApproved_set(swigCPtr, value);
            }
        }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PerformNoOp() {
        RuntimeSupport.Bootstrapper.Initialize();
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void DisposeObject(object target) {
        ((BC_Approver) target).Dispose();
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
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static HandleRef ToHandle(object target) {
        return Interop.Descriptors.NativeDescriptor.GetHandle(target);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool IsNullHandle(System.IntPtr handle, System.IntPtr other) {
        return handle == other;
      }
    }
}
