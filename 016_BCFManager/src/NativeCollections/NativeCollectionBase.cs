/*
 * Wraps a native object pointer in a HandleRef and forwards each query to a FieldNativeMethods
 * interop call, passing that handle. The ownership flag given at construction decides whether
 * Dispose deletes the native object. Dispose runs either explicitly or from the finalizer, and it
 * clears the handle, so calls made afterwards pass a zero pointer.
 */
namespace NativeCollections {

using System;
using System.Runtime.InteropServices;

internal class NativeCollectionBase : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NativeCollectionBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The HandleRef names this wrapper, so the GC keeps it alive while the pointer is in use by a
    // native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPointer(object obj) {
    // A null object yields a zero handle; a non-null object of any other type makes the cast
    // throw.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeCollectionBase)obj).swigCPtr;
  }

  ~NativeCollectionBase() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls, and the zero check makes a repeated Dispose do
    // nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before DeleteField runs, so the native object is never deleted
          // twice.
          swigCMemOwn = false;
          JaltaTraFieldInterop.FieldNativeMethods.DeleteField(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool HasItems() {
    return JaltaTraFieldInterop.FieldNativeMethods.IsEnabled(swigCPtr);
  }

  public string GetName() {
    return JaltaTraFieldInterop.FieldNativeMethods.GetLabel(swigCPtr);
  }

  public bool IsReadOnly() {
    return JaltaTraFieldInterop.FieldNativeMethods.IsMandatory(swigCPtr);
  }

  public bool IsActive() {
    return JaltaTraFieldInterop.FieldNativeMethods.IsCustom(swigCPtr);
  }

  public FieldTypes.FieldType GetEntry() {
    return (FieldTypes.FieldType)JaltaTraFieldInterop.FieldNativeMethods.GetFieldType(swigCPtr);
  }

  public uint GetLength() {
    return JaltaTraFieldInterop.FieldNativeMethods.GetNumberOfOptions(swigCPtr);
  }

  public Native.Handles.Secondary.NativeRecordHandle GetElement(uint i) {
    IntPtr cPtr = JaltaTraFieldInterop.FieldNativeMethods.GetOptionByIndex(swigCPtr, i);
    // A zero pointer maps to null; otherwise the record wrapper is created with false as its
    // ownership flag.
    return (cPtr == IntPtr.Zero) ? null : new Native.Handles.Secondary.NativeRecordHandle(cPtr, false);
  }

  public uint GetCapacity() {
    return JaltaTraFieldInterop.FieldNativeMethods.GetDefaultOptionIndex(swigCPtr);
  }
}

}
