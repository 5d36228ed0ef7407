/*
 * Wraps a native avatar object and exposes its image. HasData and IsReady report state, GetSize
 * returns a size, WriteBuffer hands a caller's array to the native image call, and GetKind maps
 * the native type code to AvatarType. Every call goes through AvatarNativeBindings with the held
 * handle. The constructor stores the pointer and the ownership flag, and Dispose deletes the
 * native avatar only when owned, then zeroes the handle.
 */
namespace Avatar.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    internal partial class AvatarBuffer : System.IDisposable {
        static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
        /// <summary>
        /// The HandleRef ties this wrapper to cPtr so the wrapper stays reachable for the length of
        /// each native call; after Dispose it holds a zero pointer.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Protected, so subclasses can read or change ownership; it is cleared before the delete
        /// so the avatar is deleted at most once.
        /// </summary>
        protected bool swigCMemOwn;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal AvatarBuffer(System.IntPtr cPtr, bool cMemoryOwn) {
            // Despite the method's name, this calls Bootstrapper.Initialize before the fields are
            // assigned.
            PerformNoOp();
            InitializeInstance(this);
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static HandleRef GetCPtr(object target) {
            // null gives a zero handle; an argument that is not an AvatarBuffer throws
            // InvalidCastException.
            if (target != null)
      {
        return ((AvatarBuffer) target).swigCPtr;
      }
            return new HandleRef(null, IntPtr.Zero);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            AvatarBuffer lockTarget = this;
            // Monitor.Enter sets this only when it acquires the lock, so the finally block
            // releases only a lock that was taken.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(lockTarget, ref lockTaken);
                if (IsNotNullHandle(swigCPtr.Handle, IntPtr.Zero))
                {
                  if (swigCMemOwn)
                  {
                    swigCMemOwn = false;
                    JaltaTraAvatar.AvatarNativeBindings.DeleteAvatar(swigCPtr);
                  }
                  // A non-owning wrapper also drops its pointer here, without deleting the native
                  // avatar.
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // This helper only calls SuppressFinalizer on this instance.
                Oo9REmhx2XCnN7jBhG6Placeholder();
            }
            finally {
                if (lockTaken)
                {
                  ExitLock(lockTarget);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteBuffer(byte[] buffer, uint size) {
            // buffer and size go to GetImageBuffer unchanged; nothing here compares size with
            // buffer.Length, so the caller must keep the two consistent.
            JaltaTraAvatar.AvatarNativeBindings.GetImageBuffer(swigCPtr, buffer, size);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public uint GetSize() {
            uint ret = JaltaTraAvatar.AvatarNativeBindings.GetImageSize(swigCPtr);
            return ret;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool HasData() {
            bool ret = JaltaTraAvatar.AvatarNativeBindings.HasImage(swigCPtr);
            return ret;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AvatarType GetKind() {
            int ret = JaltaTraAvatar.AvatarNativeBindings.GetAvatarType(swigCPtr);
            // The cast does no validation: a native code with no matching AvatarType member is
            // still returned, as that numeric value.
            return (AvatarType)ret;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsReady() {
            bool ret = JaltaTraAvatar.AvatarNativeBindings.IsLoaded(swigCPtr);
            return ret;
        }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PerformNoOp() {
        RuntimeSupport.Bootstrapper.Initialize();
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void DisposeObject(object target) {
        ((AvatarBuffer) target).Dispose();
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
      
      private void Oo9REmhx2XCnN7jBhG6Placeholder() {
        SuppressFinalizer(this);
      }
    }
}
