/*
 * Wraps a native object held through a HandleRef and exposes its title, author, path, size, tag,
 * owner, comment and flag as Read and Write methods. Each method forwards swigCPtr to one
 * NativeMethods entry point. Only write methods then check rHp4MQt7uNmyMMvNmpc.Pending and throw
 * what xSikzshPet returns. Dispose, run directly or by the finalizer, releases the native side at
 * most once and zeroes the handle, so later calls pass IntPtr.Zero.
 */
namespace NativeBindings;

using System;
using System.Runtime.InteropServices;

internal class NativeObjectProxy : global::NativeBindings.Resource.NativeResource {
  /// <summary>
  /// Handle to the native object, reset to IntPtr.Zero by Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Null maps to a zero handle; a non-null obj of another type makes the cast throw
  /// InvalidCastException.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(object obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : ((NativeObjectProxy)obj).swigCPtr;
  }

  /// <summary>
  /// Finalizer covers wrappers that were never disposed explicitly.
  /// </summary>
  ~NativeObjectProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock serializes concurrent Dispose calls.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Only an owning wrapper calls BAuA9WjXTM, and clearing swigCMemOwn first means a repeat
        // call skips it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::Interop.NativeMethods.BAuA9WjXTM(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip this block.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs on every call, even when the handle was already zero.
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string ReadTitle() {
    string ret = global::Interop.NativeMethods.alRAZ4FJJY(swigCPtr);
    return ret;
  }

  public void WriteTitle(string title) {
    global::Interop.NativeMethods.OITAKpIxwR(swigCPtr, title);
    // A pending native error becomes a managed exception right after the write.
    if (global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.Pending) throw global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.xSikzshPet();
  }

  public string ReadAuthor() {
    string ret = global::Interop.NativeMethods.o3FAP0fw4c(swigCPtr);
    return ret;
  }

  public string ReadPath() {
    string ret = global::Interop.NativeMethods.ER5AltQgpk(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native result is read as uint, so it is never negative.
  /// </summary>
  public uint ReadSize() {
    uint ret = global::Interop.NativeMethods.Sb1A0hcEnc(swigCPtr);
    return ret;
  }

  public void WritePath(string path) {
    global::Interop.NativeMethods.qjSAbeyBrr(swigCPtr, path);
    if (global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.Pending) throw global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.xSikzshPet();
  }

  public void WriteSize(uint size) {
    global::Interop.NativeMethods.MPdAYvB3nu(swigCPtr, size);
    if (global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.Pending) throw global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.xSikzshPet();
  }

  public string ReadTag() {
    string ret = global::Interop.NativeMethods.GqOAWlNUte(swigCPtr);
    return ret;
  }

  public void WriteTag(string tag) {
    global::Interop.NativeMethods.qb6AipmLWe(swigCPtr, tag);
    if (global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.Pending) throw global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.xSikzshPet();
  }

  public string ReadOwner() {
    string ret = global::Interop.NativeMethods.GWQA552VqM(swigCPtr);
    return ret;
  }

  public void WriteOwner(string owner) {
    global::Interop.NativeMethods.TBfA1CGmeu(swigCPtr, owner);
    if (global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.Pending) throw global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.xSikzshPet();
  }

  public string ReadComment() {
    string ret = global::Interop.NativeMethods.vmJA2N0yfO(swigCPtr);
    return ret;
  }

  public void WriteComment(string comment) {
    global::Interop.NativeMethods.cKAAq9K56W(swigCPtr, comment);
    if (global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.Pending) throw global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.xSikzshPet();
  }

  public bool ReadFlag() {
    // Unlike the writers, readers do not check Pending.
    bool ret = global::Interop.NativeMethods.BZAAJsr0di(swigCPtr);
    return ret;
  }

  public void WriteFlag(bool flag) {
    global::Interop.NativeMethods.cTCAkxjghu(swigCPtr, flag);
    // Same pending-error check as every other writer.
    if (global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.Pending) throw global::Interop.NativeMethods.rHp4MQt7uNmyMMvNmpc.xSikzshPet();
  }
}
