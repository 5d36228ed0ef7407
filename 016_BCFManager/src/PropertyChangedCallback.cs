/*
 * Lets managed subclasses receive property-change notifications raised by native code. The public
 * constructor creates a native callback that this wrapper owns and then connects the director. If
 * a subclass overrides OnModelPropertyChanged, connecting registers a delegate, so native calls
 * land in that override through SwigDirectorOnModelPropertyChanged. Otherwise a null delegate is
 * passed. When managed code calls OnModelPropertyChanged, it goes to the Explicit native entry if
 * an override exists and to the plain entry if not.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using BcfmCore.Interop2;

public class PropertyChangedCallback : IDisposable {
    /// <summary>
    /// The chained constructor stores swigCPtr first, so the director connect gets a valid native
    /// pointer. Passing true makes Dispose delete the callback.
    /// </summary>
    public PropertyChangedCallback() : this(NativeMethods.CreatePropertyChangedCallback(), true) {
      SwigDirectorConnect();
    }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PropertyChangedCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(PropertyChangedCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef ReleaseCPtr(PropertyChangedCallback obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.DeletePropertyChangedCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void OnModelPropertyChanged(PropertyChangedArgs e) {
    if (SwigDerivedClassHasMethod("OnModelPropertyChanged", swigMethodTypes0)) NativeMethods.PropertyChangedCallbackOnModelPropertyChangedExplicit(swigCPtr, PropertyChangedArgs.GetCPtr(e)); else NativeMethods.PropertyChangedCallbackOnModelPropertyChanged(swigCPtr, PropertyChangedArgs.GetCPtr(e));
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

  private void SwigDirectorConnect() {
    // When there is no override, swigDelegate0 stays null. Storing it in a field keeps the
    // delegate reachable for as long as this object is.
    if (SwigDerivedClassHasMethod("OnModelPropertyChanged", swigMethodTypes0))
      swigDelegate0 = new PropertyChangedHandler(SwigDirectorOnModelPropertyChanged);
    NativeMethods.PropertyChangedCallbackDirectorConnect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Returns true only for an override declared in a subclass. For example, a subclass overriding
  /// OnModelPropertyChanged(PropertyChangedArgs) has itself as the declaring type and
  /// PropertyChangedCallback as the base definition, so the result is true. A plain
  /// PropertyChangedCallback instance fails the IsSubclassOf test and gets false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo[] methodInfos = this.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    foreach (MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      ParameterInfo[] parameters = methodInfo.GetParameters();
      // Parameter types must match exactly and in order, so overloads with other signatures are
      // skipped.
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (parametersMatch && methodInfo.IsVirtual
          && methodInfo.DeclaringType.IsSubclassOf(typeof(PropertyChangedCallback))
          && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorOnModelPropertyChanged(System.IntPtr e) {
    // The incoming pointer is wrapped with ownership set to true, so disposing that wrapper
    // deletes the native arguments object.
    OnModelPropertyChanged(new PropertyChangedArgs(e, true));
  }

  public delegate void PropertyChangedHandler(System.IntPtr e);
  private PropertyChangedHandler swigDelegate0;

  /// <summary>
  /// The signature an override must have for SwigDerivedClassHasMethod to detect it.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(PropertyChangedArgs) };
}
