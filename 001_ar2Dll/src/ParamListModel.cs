/*
 * Wraps a pointer to a native pointer. The accessor dereferences it once to return the native
 * model, and Dispose(true) runs Cleanup while Dispose(false) runs CleanupFinalize.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ParamListModel : IDisposable
{
  private unsafe NativeTypes.ParamListModelPtr* ptr_;

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      this.Cleanup();
    else
      this.CleanupFinalize();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  public unsafe ParamListModel()
  {
    this.ptr_ = null;
  }

  public unsafe cutil.ParamListModelNative* op_MemberSelection()
  {
    // Reads the first pointer stored at ptr_, so ptr_ must point at valid native memory when this
    // is called.
    cutil.ParamListModelNative* target = *(cutil.ParamListModelNative**) this.ptr_;
    GC.KeepAlive(this);
    return target;
  }
}
