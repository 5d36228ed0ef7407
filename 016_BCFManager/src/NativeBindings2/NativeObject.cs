/*
 * Wraps one native object behind a HandleRef and forwards reads and writes of its element
 * reference, element reference schema, snippet type and external flag to
 * NativeBindings4.NativeMethods calls. The constructor stores the pointer and whether this wrapper
 * owns the native memory. Dispose can be called directly or from the finalizer; it frees the
 * native object only when the wrapper owns it, then zeroes the handle. The three string setters
 * check the pending exception manager after the native call and throw any exception it holds.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeBindings2
{
    internal partial class NativeObject : IDisposable {
        static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 internal NativeObject( global::System.IntPtr cPtr, bool cMemoryOwn) {
      RegisterInstance(this);
      // Dispose reads this flag to decide whether to delete the native object; a wrapper built
      // with false never frees the memory it points to.
      swigCMemOwn = cMemoryOwn;
      // Tying the HandleRef to this keeps the wrapper reachable during each P/Invoke call, so the
      // finalizer cannot free the pointer while native code is still using it.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 internal static global::System.Runtime.InteropServices.HandleRef GetHandle(object c) {
      // A null argument gives a zero handle, so native code gets a null pointer rather than the
      // caller hitting a NullReferenceException; any other type fails the cast.
      return (c == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : ((NativeObject)c).swigCPtr;
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 ~NativeObject() {
            // The finalizer uses the same path as an explicit Dispose, so an undisposed owning
            // wrapper still frees its native object.
            Dispose();
      }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public virtual void Dispose() {
      // The lock serializes concurrent Dispose calls, so a second caller finds the handle already
      // zeroed and skips the delete.
      lock (this) {
        if ( swigCPtr.Handle != global::System.IntPtr.Zero) {
          if ( swigCMemOwn) {
            // The flag is cleared before the delete call, so ownership is already given up when
            // the native object is freed.
            swigCMemOwn = false;
            NativeBindings4.NativeMethods.CSharp_delete_BC_BimSnippet(swigCPtr);
          }
          // After the handle is zeroed, a repeated Dispose does nothing, and later getters pass a
          // null pointer to native code.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // This runs even when the handle was already zero, so a disposed wrapper never reaches the
        // finalizer queue.
        GC.SuppressFinalize(this);
      }
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public string GetElementReference() {
      return NativeBindings4.NativeMethods.CSharp_BC_BimSnippet_GetElementReference(swigCPtr);
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public void SetElementReference(string value) {
      NativeBindings4.NativeMethods.CSharp_BC_BimSnippet_SetElementReference(swigCPtr, value);
      // Native errors are recorded in the pending exception manager instead of being thrown across
      // the boundary, so the check has to come right after the call.
      if (NativeBindings4.NativeMethods.PendingExceptionManager.Pending) throw NativeBindings4.NativeMethods.PendingExceptionManager.TakePendingException();
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public string GetElementReferenceSchema() {
      return NativeBindings4.NativeMethods.CSharp_BC_BimSnippet_GetElementReferenceSchema(swigCPtr);
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public void SetElementReferenceSchema(string value) {
      NativeBindings4.NativeMethods.CSharp_BC_BimSnippet_SetElementReferenceSchema(swigCPtr, value);
      if (NativeBindings4.NativeMethods.PendingExceptionManager.Pending) 
      throw NativeBindings4.NativeMethods.PendingExceptionManager.TakePendingException();
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public string GetAttributeSnippetType() {
      return NativeBindings4.NativeMethods.CSharp_BC_BimSnippet_GetAttributeSnippetType(swigCPtr);
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public void SetAttributeSnippetType(string value) {
      NativeBindings4.NativeMethods.CSharp_BC_BimSnippet_SetAttributeSnippetType(swigCPtr, value);
      if (NativeBindings4.NativeMethods.PendingExceptionManager.Pending)     throw NativeBindings4.NativeMethods.PendingExceptionManager.TakePendingException();
      }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public bool GetAttributeIsExternal() {
      return NativeBindings4.NativeMethods.CSharp_BC_BimSnippet_GetAttributeIsExternal(swigCPtr);
    }

      [ global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public void SetAttributeIsExternal(bool value) {
      NativeBindings4.NativeMethods.CSharp_BC_BimSnippet_SetAttributeIsExternal(swigCPtr, value);
    }

      protected bool swigCMemOwn;
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
     
      }
}
