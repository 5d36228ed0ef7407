/*
 * Wraps a native comment object in a managed class: each method passes the stored handle to a
 * static entry point on CommentInterop.CommentNative and converts the result. Through it callers
 * read and write the text, the creation and modification times, the creator and modifier
 * descriptors, the viewpoint, the owning issue and extended data. Wrappers handed back for related
 * objects are built with false for ownership. This wrapper deletes its own native object in
 * Dispose only when it was constructed as owner. After most calls the shared PendingExceptions
 * store is checked, so a failure recorded on the native side is rethrown as a managed exception.
 */
namespace Entities {

using System;
using System.Runtime.InteropServices;

internal class NativeWrapper : Native.Sessions.NativeSession {
    /// <summary>
    /// The base class receives the pointer converted by CSharp_BC_Comment_SWIGUpcast, while this
    /// class keeps the unconverted cPtr for its own calls. cMemoryOwn goes to the base and later
    /// decides in Dispose whether the native object is deleted.
    /// </summary>
    internal NativeWrapper(IntPtr cPtr, bool cMemoryOwn) : base(CommentInterop.CommentNative.CSharp_BC_Comment_SWIGUpcast(cPtr), cMemoryOwn)
    {
        swigCPtr = new HandleRef(this, cPtr);
    }

  /// <summary>
  /// Handle to the native comment. HandleRef keeps this wrapper reachable until a native call using
  /// the pointer returns. Dispose replaces it with a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Turns a wrapper or null into a handle for native calls. Null becomes a zero handle, and a
  /// non-null argument that is not a NativeWrapper throws InvalidCastException from the cast.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef GetCPtr(object obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : ((NativeWrapper)obj).swigCPtr;
  }

  /// <summary>
  /// Finalizer path. Dispose suppresses finalization, so a wrapper disposed explicitly does not run
  /// this again.
  /// </summary>
  ~NativeWrapper() {
    Dispose();
  }

  public override void Dispose() {
    // Locking the instance keeps two Dispose calls from interleaving between the handle check and
    // the delete.
    lock (this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, and the handle is zeroed below. Together they
          // ensure the same native object is deleted at most once, whether a second Dispose comes
          // from code or from the finalizer.
          swigCMemOwn = false;
          CommentInterop.CommentNative.CSharp_delete_BC_Comment(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip this block. Methods called after Dispose
        // pass this zero handle to the native side.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Base cleanup runs last, still inside the lock, after this wrapper's own handle is cleared.
      base.Dispose();
    }
  }

/// <summary>
/// Every accessor carries NoInlining, so the JIT keeps each one as a separate method instead of
/// folding it into callers.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetText() {
    string ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetText(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetText(string value) {
    CommentInterop.CommentNative.CSharp_BC_Comment_SetText(swigCPtr, value);
    // Native failures are not returned as values. They are recorded in PendingExceptions, and this
    // check rethrows the stored exception right after the call. Plain getters such as GetText make
    // no such check.
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetCreatedOn() {
    string ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetCreatedOn(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetISOCreatedOn() {
    string ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetISOCreatedOn(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetEpochCreatedOn() {
    // The native epoch creation time comes back as a 32-bit unsigned value; GetEpochMicroSecCreatedOn
    // gives the microsecond form as a 64-bit value.
    uint ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetEpochCreatedOn(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public ulong GetEpochMicroSecCreatedOn() {
    ulong ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetEpochMicroSecCreatedOn(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetCreatedOn(string value) {
    // Creation time can be written as a string or as a 32-bit epoch value through
    // SetEpochCreatedOn. This class has no setter for the 64-bit microsecond form.
    CommentInterop.CommentNative.CSharp_BC_Comment_SetCreatedOn(swigCPtr, value);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetEpochCreatedOn(uint value) {
    CommentInterop.CommentNative.CSharp_BC_Comment_SetEpochCreatedOn(swigCPtr, value);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public BCF_Manager.IssueModels.NativeObject GetIssue() {
    System.IntPtr cPtr = CommentInterop.CommentNative.CSharp_BC_Comment_GetIssue(swigCPtr);
    BCF_Manager.IssueModels.NativeObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new BCF_Manager.IssueModels.NativeObject(cPtr, false);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool HasViewPoint() {
    bool ret = CommentInterop.CommentNative.CSharp_BC_Comment_HasViewPoint(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Bindings.NativeProxy GetViewPoint() {
    System.IntPtr cPtr = CommentInterop.CommentNative.CSharp_BC_Comment_GetViewPoint(swigCPtr);
    // The viewpoint wrapper does not own its native object; a comment with no viewpoint returns
    // null, so check HasViewPoint or test for null before use.
    Bindings.NativeProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new Bindings.NativeProxy(cPtr, false);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetViewPointGuid() {
    string ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetViewPointGuid(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Bindings.NativeProxy GetFirstChild() {
    System.IntPtr cPtr = CommentInterop.CommentNative.CreateViewPointWithSortedComponents(swigCPtr);
    Bindings.NativeProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new Bindings.NativeProxy(cPtr, false);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Bindings.NativeProxy FindChild(string value) {
    System.IntPtr cPtr = CommentInterop.CommentNative.CreateViewPointWithSortedComponents(swigCPtr, value);
    Bindings.NativeProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new Bindings.NativeProxy(cPtr, false);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Bindings.NativeProxy CreateDuplicateViewPoint() {
    // As with the other viewpoint accessors, the result is wrapped with false for ownership, and a
    // zero pointer becomes null.
    System.IntPtr cPtr = CommentInterop.CommentNative.CSharp_BC_Comment_CreateDuplicateViewPoint(swigCPtr);
    Bindings.NativeProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new Bindings.NativeProxy(cPtr, false);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetViewPoint(Bindings.NativeProxy proxy) {
    // The viewpoint reaches native code as the handle from NativeProxy.GetHandleRef; the proxy
    // object itself is not changed here.
    CommentInterop.CommentNative.CSharp_BC_Comment_SetViewPoint(swigCPtr, Bindings.NativeProxy.GetHandleRef(proxy));
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetViewPointGuid(string value) {
    CommentInterop.CommentNative.CSharp_BC_Comment_SetViewPointGuid(swigCPtr, value);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void RemoveViewPoint() {
    // Wrappers returned earlier by GetViewPoint keep the pointer they were built with; nothing in
    // this method updates them.
    CommentInterop.CommentNative.CSharp_BC_Comment_RemoveViewPoint(swigCPtr);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsOperationAllowed(Filters.IssueOperation operation) {
    // The enum is passed as its underlying int, so a member whose value is 2 arrives at the native
    // side as 2.
    bool ret = CommentInterop.CommentNative.CSharp_BC_Comment_IsOperationAllowed(swigCPtr, (int)operation);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Interop.Descriptors.NativeDescriptor GetModifier() {
    System.IntPtr cPtr = CommentInterop.CommentNative.CSharp_BC_Comment_GetModifier(swigCPtr);
    Interop.Descriptors.NativeDescriptor ret = (cPtr == global::System.IntPtr.Zero) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetModifierIndex() {
    uint ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetModifierIndex(swigCPtr);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetModifier(Interop.Descriptors.NativeDescriptor descriptor) {
    // NativeDescriptor.GetHandle supplies the handle for the descriptor argument.
    CommentInterop.CommentNative.CSharp_BC_Comment_SetModifier(swigCPtr, Interop.Descriptors.NativeDescriptor.GetHandle(descriptor));
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetModifierByIndex(uint value) {
    CommentInterop.CommentNative.CSharp_BC_Comment_SetModifierByIndex(swigCPtr, value);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetModifiedOn() {
    string ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetModifiedOn(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetISOModifiedOn() {
    string ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetISOModifiedOn(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetEpochModifiedOn() {
    uint ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetEpochModifiedOn(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public ulong GetEpochMicroSecModifiedOn() {
    ulong ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetEpochMicroSecModifiedOn(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetModifiedOn(string value) {
    CommentInterop.CommentNative.CSharp_BC_Comment_SetModifiedOn(swigCPtr, value);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetEpochModifiedOn(uint value) {
    // As a uint, the epoch value can be at most 4,294,967,295; larger values cannot be passed to
    // this setter.
    CommentInterop.CommentNative.CSharp_BC_Comment_SetEpochModifiedOn(swigCPtr, value);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetGuid() {
    string ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetGuid(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Interop.Descriptors.NativeDescriptor GetCreator() {
    System.IntPtr cPtr = CommentInterop.CommentNative.CSharp_BC_Comment_GetCreator(swigCPtr);
    Interop.Descriptors.NativeDescriptor ret = (cPtr == global::System.IntPtr.Zero) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetCreatorIndex() {
    uint ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetCreatorIndex(swigCPtr);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetCreator(Interop.Descriptors.NativeDescriptor descriptor) {
    CommentInterop.CommentNative.CSharp_BC_Comment_SetCreator(swigCPtr, Interop.Descriptors.NativeDescriptor.GetHandle(descriptor));
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetCreatorByIndex(uint value) {
    CommentInterop.CommentNative.CSharp_BC_Comment_SetCreatorByIndex(swigCPtr, value);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsPublished() {
    bool ret = CommentInterop.CommentNative.CSharp_BC_Comment_IsPublished(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetExtendedData() {
    string ret = CommentInterop.CommentNative.CSharp_BC_Comment_GetExtendedData(swigCPtr);
    return ret;
  }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetExtendedData(string value) {
    CommentInterop.CommentNative.CSharp_BC_Comment_SetExtendedData(swigCPtr, value);
    if (CommentInterop.CommentNative.PendingExceptions.Pending) throw CommentInterop.CommentNative.PendingExceptions.Take();
  }

}

}
