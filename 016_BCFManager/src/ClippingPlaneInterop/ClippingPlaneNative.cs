/*
 * Declares the native entry points for a clipping-plane object: create it, read its direction and
 * location, delete it and upcast its pointer. It also registers managed callbacks that the native
 * library calls to raise errors and to build strings. The static constructor creates an
 * ExceptionHelper and a StringHelper, whose own static constructors hand their delegates to the
 * native side before this class's members are first used. A native error calls one of the
 * exception callbacks. That callback builds a managed exception and stores it in
 * PendingExceptionTracker, where it stays until RetrievePendingException removes it.
 */
namespace ClippingPlaneInterop {
using System;
using System.Runtime.InteropServices;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SWIG", "3.0.2")]
internal class ClippingPlaneNative {

  /// <summary>
  /// Creating this instance runs the ExceptionHelper static constructor, which registers the
  /// exception callbacks with the native library.
  /// </summary>
  protected static ClippingPlaneNative.ExceptionHelper swigExceptionHelper;

  /// <summary>
  /// Creating this instance runs the StringHelper static constructor, which registers the string
  /// callback.
  /// </summary>
  protected static ClippingPlaneNative.StringHelper swigStringHelper;

  /// <summary>
  /// Returns a raw pointer to a newly created native object; nothing on the managed side tracks it
  /// until a caller wraps it.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_ClippingPlane", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern global::System.IntPtr NewClippingPlane();

  /// <summary>
  /// Takes the object's handle and returns a raw pointer for the direction; the HandleRef keeps the
  /// owning wrapper alive for the length of the call.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ClippingPlane_GetDirection", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern global::System.IntPtr GetClippingPlaneDirection(HandleRef p0);

  [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ClippingPlane_GetLocation", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern global::System.IntPtr GetClippingPlaneLocation(HandleRef p0);

  /// <summary>
  /// Frees the native object behind the handle; the pointer must not be passed to any entry point
  /// afterwards.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_ClippingPlane", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern void DeleteClippingPlane(HandleRef p0);

  /// <summary>
  /// Takes and returns a raw pointer rather than a HandleRef, so it can convert a pointer before
  /// any wrapper exists for it.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ClippingPlane_SWIGUpcast", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern global::System.IntPtr UpcastClippingPlane(global::System.IntPtr p0);

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static ClippingPlaneNative() {
    swigExceptionHelper = new ClippingPlaneNative.ExceptionHelper();
    swigStringHelper = new ClippingPlaneNative.StringHelper();
  }

  protected class ExceptionHelper {

    /// <summary>
    /// Matches the shape of the native callbacks: one message string, plus a parameter name for the
    /// argument-error kind.
    /// </summary>
    public delegate void ExceptionCallback(string message);
    public delegate void ArgumentExceptionCallback(string message, string paramName);

    /// <summary>
    /// These delegates live in static fields because the native side holds only function pointers
    /// to them; if the delegates were collected, those pointers would dangle.
    /// </summary>
    static ExceptionCallback applicationDelegate;

    static ExceptionCallback arithmeticDelegate;

    static ExceptionCallback divideByZeroDelegate;

    static ExceptionCallback indexOutOfRangeDelegate;

    static ExceptionCallback invalidCastDelegate;

    static ExceptionCallback invalidOperationDelegate;

    static ExceptionCallback ioDelegate;

    static ExceptionCallback nullReferenceDelegate;

    static ExceptionCallback outOfMemoryDelegate;

    static ExceptionCallback overflowDelegate;

    static ExceptionCallback systemDelegate;

    static ArgumentExceptionCallback argumentDelegate;

    static ArgumentExceptionCallback argumentNullDelegate;

    static ArgumentExceptionCallback argumentOutOfRangeDelegate;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ExceptionHelper() {
      applicationDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingApplicationException);
      arithmeticDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingArithmeticException);
      divideByZeroDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingDivideByZeroException);
      indexOutOfRangeDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingIndexOutOfRangeException);
      invalidCastDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingInvalidCastException);
      invalidOperationDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingInvalidOperationException);
      ioDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingIOException);
      nullReferenceDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingNullReferenceException);
      outOfMemoryDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingOutOfMemoryException);
      overflowDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingOverflowException);
      systemDelegate = new ClippingPlaneNative.ExceptionHelper.ExceptionCallback(SetPendingSystemException);
      argumentDelegate = new ClippingPlaneNative.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentException);
      argumentNullDelegate = new ClippingPlaneNative.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentNullException);
      argumentOutOfRangeDelegate = new ClippingPlaneNative.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);
      // The argument order must match the parameter order on the native side; swapping two
      // delegates would make native errors surface as the wrong exception type.
      RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      // The three argument-error callbacks are registered separately because they also carry a
      // parameter name.
      RegisterArgumentExceptionCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }

    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_ClippingPlane", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void RegisterExceptionCallbacks(ExceptionCallback p0, ExceptionCallback p1, ExceptionCallback p2, ExceptionCallback p3, ExceptionCallback p4, ExceptionCallback p5, ExceptionCallback p6, ExceptionCallback p7, ExceptionCallback p8, ExceptionCallback p9, ExceptionCallback p10);

    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_ClippingPlane", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void RegisterArgumentExceptionCallbacks(ArgumentExceptionCallback p0, ArgumentExceptionCallback p1, ArgumentExceptionCallback p2);

    /// <summary>
    /// Each of these handlers first takes any exception already pending on this thread and makes it
    /// the inner exception. Taking it clears the slot, so a chain of native errors nests instead of
    /// tripping the already-pending check in SetPendingException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingApplicationException(string message) => PendingExceptionTracker.SetPendingException(new System.ApplicationException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArithmeticException(string message) => PendingExceptionTracker.SetPendingException(new System.ArithmeticException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingDivideByZeroException(string message) => PendingExceptionTracker.SetPendingException(new System.DivideByZeroException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingIndexOutOfRangeException(string message) => PendingExceptionTracker.SetPendingException(new System.IndexOutOfRangeException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingInvalidCastException(string message) => PendingExceptionTracker.SetPendingException(new System.InvalidCastException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingInvalidOperationException(string message) => PendingExceptionTracker.SetPendingException(new System.InvalidOperationException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingIOException(string message) => PendingExceptionTracker.SetPendingException(new System.IO.IOException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingNullReferenceException(string message) => PendingExceptionTracker.SetPendingException(new System.NullReferenceException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingOutOfMemoryException(string message) => PendingExceptionTracker.SetPendingException(new System.OutOfMemoryException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingOverflowException(string message) => PendingExceptionTracker.SetPendingException(new System.OverflowException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingSystemException(string message) => PendingExceptionTracker.SetPendingException(new System.SystemException(message, PendingExceptionTracker.RetrievePendingException()));
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArgumentException(string message, string paramName) => PendingExceptionTracker.SetPendingException(new System.ArgumentException(message, paramName, PendingExceptionTracker.RetrievePendingException()));

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArgumentNullException(string message, string paramName) {
      System.Exception e = PendingExceptionTracker.RetrievePendingException();
      if (e != null) message = message + GetResourceString(74492) + e.Message;
      // The constructor takes the parameter name first and the message second, which is the
      // reverse of the callback's order.
      PendingExceptionTracker.SetPendingException(new System.ArgumentNullException(paramName, message));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      System.Exception e = PendingExceptionTracker.RetrievePendingException();
      if (e != null) message = message + GetResourceString(74492) + e.Message;
      PendingExceptionTracker.SetPendingException(new System.ArgumentOutOfRangeException(paramName, message));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetResourceString(int id) => (string)global::ResourceLookup.ResourceLookup.GetString(id);
  }

  /// <summary>
  /// Holds at most one pending exception per thread, plus a process-wide count of the threads that
  /// currently hold one.
  /// </summary>
  public class PendingExceptionTracker {

    [global::System.ThreadStatic]
    private static System.Exception pendingException = null;
    /// <summary>
    /// This counter is shared by all threads and changed only under a lock; when it is zero,
    /// Pending and RetrievePendingException skip reading the thread-local slot.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is above zero and this thread's own slot holds an exception;
    /// a pending exception on some other thread alone gives false.
    /// </summary>
    public static bool Pending {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetPendingException(object e) {
      if (pendingException != null)
        throw new System.ApplicationException(GetResourceString(74532) + pendingException.ToString() + GetResourceString(74712), (System.Exception)e);
      pendingException = (System.Exception)e;
      // The lock object is a Type resolved from a metadata token on every call; the increment is
      // locked because every thread writes the shared counter.
      System.Type lockType = System.Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554599));
      lock (lockType) {
        numExceptionsPending++;
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Exception RetrievePendingException() {
      System.Exception e = null;
      // When the count is zero, no thread holds an exception, so the thread-local read is skipped.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          System.Type lockType = System.Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554599));
          lock (lockType) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetResourceString(int id) => (string)global::ResourceLookup.ResourceLookup.GetString(id);
  }

  /// <summary>
  /// Gives the native library a managed callback it can call to turn its text into a managed
  /// string.
  /// </summary>
  protected class StringHelper {

    public delegate string StringCallback(string message);

    /// <summary>
    /// Kept in a static field so the delegate registered with the native side is not collected
    /// while that side still holds a pointer to it.
    /// </summary>
    static StringCallback stringDelegate;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static StringHelper() {
      stringDelegate = new ClippingPlaneNative.StringHelper.StringCallback(CreateString);
      RegisterStringCallback(stringDelegate);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string CreateString(string cString) => cString;

    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_ClippingPlane", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void RegisterStringCallback(StringCallback p0);
  }
}

}
