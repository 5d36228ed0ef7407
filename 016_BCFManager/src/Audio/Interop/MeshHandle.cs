/*
 * Wraps a native three-dimensional point that also has a NativeSession base. The base is given the
 * upcast pointer, while this class keeps the original pointer for its own GetX, GetY and GetZ
 * calls into NativeModule. The public constructor creates a new native point and owns it. The
 * finalizer and Dispose both end in the same locked release path, which deletes the point when
 * owned and then calls base.Dispose.
 */
namespace Audio.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    internal class MeshHandle : Native.Sessions.NativeSession {
        /// <summary>
        /// The base class receives the pointer returned by CSharp_BC_3DPoint_SWIGUpcast, while
        /// swigCPtr below keeps cPtr unchanged for the point calls.
        /// </summary>
        internal MeshHandle(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.NativeModule.CSharp_BC_3DPoint_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Passing true makes this wrapper the owner, so new MeshHandle(1, 2, 3) frees its native
        /// point when it is disposed or finalized.
        /// </summary>
        public MeshHandle(double x, double y, double z) : this(NativeBindings.NativeModule.CSharp_new_BC_3DPoint(x, y, z), true)
        {
        }

        private HandleRef swigCPtr;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static HandleRef GetCPtr(object target) {
            if (target != null)
      {
        return ((MeshHandle) target).swigCPtr;
      }
            return new HandleRef(null, IntPtr.Zero);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~MeshHandle() {
            // Finalization goes through Dispose, so an undisposed owning instance still frees its
            // native point when collected; at that stage Dispose's SuppressFinalize call has no
            // further effect.
            DisposeObject7(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose() {
            MeshHandle lockTarget = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(lockTarget, ref lockTaken);
                // A zero handle means the point was already released, so a repeated Dispose skips
                // the delete but still reaches base.Dispose.
                if (IsNotNullHandle(swigCPtr.Handle, IntPtr.Zero))
                {
                  // swigCMemOwn is the inherited field, so clearing it here means base.Dispose
                  // below sees it as false.
                  if (swigCMemOwn)
                  {
                    swigCMemOwn = false;
                    NativeBindings.NativeModule.CSharp_delete_BC_3DPoint(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                SuppressFinalizer(this);
                // This runs inside the lock and after this class's pointer is zeroed, so the base
                // release always comes second.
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
        public double GetX() {
            // Each coordinate read is a fresh native call on swigCPtr; after Dispose the handle is
            // zero and the call gets a null pointer.
            double ret = NativeBindings.NativeModule.CSharp_BC_3DPoint_GetX(swigCPtr);
            return ret;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double GetY() {
            double ret = NativeBindings.NativeModule.CSharp_BC_3DPoint_GetY(swigCPtr);
            return ret;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double GetZ() {
            double ret = NativeBindings.NativeModule.CSharp_BC_3DPoint_GetZ(swigCPtr);
            return ret;
        }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void DisposeObject7(object target) {
        ((MeshHandle) target).Dispose();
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
