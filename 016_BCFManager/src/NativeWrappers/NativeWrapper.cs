/*
 * Extends NativeSession over the same native object. The base receives the upcast pointer, while
 * this class keeps the original pointer for its own IfcFile calls. Getters return native values
 * directly. Each setter writes and then rethrows any pending native exception. Dispose releases
 * this pointer first and then delegates to base.Dispose.
 */
namespace NativeWrappers {

using System;
using System.Runtime.InteropServices;

internal class NativeWrapper : Native.Sessions.NativeSession {
    /// <summary>
    /// The base gets the pointer converted by CSharp_BC_IfcFile_SWIGUpcast together with the same
    /// ownership flag; swigCMemOwn is inherited from that base.
    /// </summary>
    internal NativeWrapper(IntPtr cPtr, bool cMemoryOwn) : base(NativeMetadataApi.CSharp_BC_IfcFile_SWIGUpcast(cPtr), cMemoryOwn)
    {
        // This handle holds the unconverted pointer, and every IfcFile call in this class uses it.
        swigCPtr = new HandleRef(this, cPtr);
    }

  private HandleRef swigCPtr;

  /// <summary>
  /// Returns this class's unconverted pointer rather than the base's, or a zero handle for null.
  /// </summary>
  internal static HandleRef GetNativeHandle(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeWrapper)obj).swigCPtr;
  }

  ~NativeWrapper() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited flag is cleared here before the IfcFile object is deleted, so this branch
        // cannot delete the object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMetadataApi.CSharp_delete_BC_IfcFile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose runs inside the same lock, after this class's handle has been zeroed.
      base.Dispose();
    }
  }

  public string GetTitle() {
    return NativeMetadataApi.CSharp_BC_IfcFile_GetTitle(swigCPtr);
  }

  public void SetTitle(string value) {
    NativeMetadataApi.CSharp_BC_IfcFile_SetTitle(swigCPtr, value);
    // If the native call recorded an exception, it is taken and thrown here, so the setter fails
    // in the caller; every setter below repeats this check.
    if (NativeMetadataApi.PendingExceptions.Pending) throw NativeMetadataApi.PendingExceptions.Take();
  }

  public string GetAuthor() {
    return NativeMetadataApi.CSharp_BC_IfcFile_GetAuthor(swigCPtr);
  }

  public string GetPath() {
    return NativeMetadataApi.CSharp_BC_IfcFile_GetPath(swigCPtr);
  }

  public uint GetPageCount() {
    return NativeMetadataApi.CSharp_BC_IfcFile_GetPageCount(swigCPtr);
  }

  public void SetPath(string value) {
    NativeMetadataApi.CSharp_BC_IfcFile_SetPath(swigCPtr, value);
    if (NativeMetadataApi.PendingExceptions.Pending) throw NativeMetadataApi.PendingExceptions.Take();
  }

  public void SetPageCount(uint value) {
    NativeMetadataApi.CSharp_BC_IfcFile_SetPageCount(swigCPtr, value);
    if (NativeMetadataApi.PendingExceptions.Pending) throw NativeMetadataApi.PendingExceptions.Take();
  }

  public string GetKeywords() {
    return NativeMetadataApi.CSharp_BC_IfcFile_GetKeywords(swigCPtr);
  }

  public void SetKeywords(string value) {
    NativeMetadataApi.CSharp_BC_IfcFile_SetKeywords(swigCPtr, value);
    if (NativeMetadataApi.PendingExceptions.Pending) throw NativeMetadataApi.PendingExceptions.Take();
  }

  public string GetCreator() {
    return NativeMetadataApi.CSharp_BC_IfcFile_GetCreator(swigCPtr);
  }

  public void SetCreator(string value) {
    NativeMetadataApi.CSharp_BC_IfcFile_SetCreator(swigCPtr, value);
    if (NativeMetadataApi.PendingExceptions.Pending) throw NativeMetadataApi.PendingExceptions.Take();
  }

  public string GetProducer() {
    return NativeMetadataApi.CSharp_BC_IfcFile_GetProducer(swigCPtr);
  }

  public void SetProducer(string value) {
    NativeMetadataApi.CSharp_BC_IfcFile_SetProducer(swigCPtr, value);
    if (NativeMetadataApi.PendingExceptions.Pending) throw NativeMetadataApi.PendingExceptions.Take();
  }

  public bool IsEncrypted() {
    return NativeMetadataApi.CSharp_BC_IfcFile_IsEncrypted(swigCPtr);
  }

  public void SetEncrypted(bool value) {
    NativeMetadataApi.CSharp_BC_IfcFile_SetEncrypted(swigCPtr, value);
    if (NativeMetadataApi.PendingExceptions.Pending) throw NativeMetadataApi.PendingExceptions.Take();
  }

}

}
