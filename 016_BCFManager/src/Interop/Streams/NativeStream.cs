/*
 * Wraps a native snapshot pointer on top of the NativeSession base class. It moves image and
 * thumbnail bytes through arrays supplied by the caller, and rethrows any pending native error
 * after each copy. Disposal, whether explicit or from the finalizer, deletes the snapshot if it is
 * owned and then runs the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop.Streams {

class NativeStream : Native.Sessions.NativeSession {
    /// <summary>
    /// The base receives the pointer converted by Upcast, while swigCPtr keeps the unconverted
    /// pointer for the snapshot calls.
    /// </summary>
    internal NativeStream(IntPtr cPtr, bool cMemoryOwn) : base(SnapShotInterop.SnapShotNativeMethods.Upcast(cPtr), cMemoryOwn)
    {
        swigCPtr = new HandleRef(this, cPtr);
    }

  private HandleRef swigCPtr;

  internal static HandleRef GetHandle(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeStream)obj).swigCPtr;
  }

  /// <summary>
  /// Frees the native snapshot if the object is collected without Dispose. Dispose suppresses this
  /// finalizer once it has run.
  /// </summary>
  ~NativeStream() {
    Dispose();
  }

  public override void Dispose() {
    lock (this) {
      // Ownership is cleared first, so a repeated Dispose skips DeleteSnapShot.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        SnapShotInterop.SnapShotNativeMethods.DeleteSnapShot(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public void Write(byte[] data, uint data_len) {
    // Passes data and data_len to SetImage to set the native image.
    SnapShotInterop.SnapShotNativeMethods.SetImage(swigCPtr, data, data_len);
    if (SnapShotInterop.SnapShotNativeMethods.PendingExceptionState.Pending) throw SnapShotInterop.SnapShotNativeMethods.PendingExceptionState.TakePending();
  }

  public bool HasData() {
    return SnapShotInterop.SnapShotNativeMethods.HasImage(swigCPtr);
  }

  public void Read(byte[] data, uint data_bytes) {
    // Fills data from the native image through GetImage, passing data_bytes along.
    SnapShotInterop.SnapShotNativeMethods.GetImage(swigCPtr, data, data_bytes);
    if (SnapShotInterop.SnapShotNativeMethods.PendingExceptionState.Pending) throw SnapShotInterop.SnapShotNativeMethods.PendingExceptionState.TakePending();
  }

  public uint GetPosition() {
    // Returns GetImageSize.
    return SnapShotInterop.SnapShotNativeMethods.GetImageSize(swigCPtr);
  }

  public bool IsAtEnd() {
    // Returns HasThumbnail.
    return SnapShotInterop.SnapShotNativeMethods.HasThumbnail(swigCPtr);
  }

  public void Append(byte[] data, uint data_bytes) {
    // Reads rather than adds: GetThumbnail copies the native thumbnail into data, and GetLength
    // reports the matching GetThumbnailSize.
    SnapShotInterop.SnapShotNativeMethods.GetThumbnail(swigCPtr, data, data_bytes);
    if (SnapShotInterop.SnapShotNativeMethods.PendingExceptionState.Pending) throw SnapShotInterop.SnapShotNativeMethods.PendingExceptionState.TakePending();
  }

  public uint GetLength() {
    return SnapShotInterop.SnapShotNativeMethods.GetThumbnailSize(swigCPtr);
  }
}

} // namespace Interop.Streams
