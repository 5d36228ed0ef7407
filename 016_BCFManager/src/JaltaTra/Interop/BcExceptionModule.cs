/*
 * Bridges errors raised in native code into managed exceptions, and registers native callbacks
 * that turn native text into managed strings. The outer class's static constructor starts the
 * runtime bootstrapper, then creates one instance of each nested helper, which runs its static
 * constructor and hands delegates to native code. When native code reports an error, it invokes
 * one of those delegates. The delegate builds the matching managed exception and parks it in a
 * per-thread slot in PendingExceptions. Managed callers later take it from there.
 */
namespace JaltaTra.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds the native entry points for BC_Exception objects and the helpers that must be registered
/// before any of them is used.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
internal class BcExceptionModule {

  /// <summary>
  /// Maps native error reports onto managed exception types through delegates that native code
  /// calls back into.
  /// </summary>
  protected class SwigExceptionHelper {

    /// <summary>
    /// Signature for callbacks that need only a message; used by eleven of the fourteen exception
    /// kinds.
    /// </summary>
    public delegate void ExceptionCallback(string message);
    /// <summary>
    /// Signature for the three argument-related kinds, which also carry the offending parameter
    /// name.
    /// </summary>
    public delegate void ArgumentExceptionCallback(string message, string paramName);

    /// <summary>
    /// Static fields keep every delegate reachable for the process lifetime, so the function
    /// pointers handed to native code are never collected while native code may still call them.
    /// </summary>
    static ExceptionCallback applicationDelegate = new ExceptionCallback(SetPendingApplicationException);
    static ExceptionCallback arithmeticDelegate = new ExceptionCallback(SetPendingArithmeticException);
    static ExceptionCallback divideByZeroDelegate = new ExceptionCallback(SetPendingDivideByZeroException);
    static ExceptionCallback indexOutOfRangeDelegate = new ExceptionCallback(SetPendingIndexOutOfRangeException);
    static ExceptionCallback invalidCastDelegate = new ExceptionCallback(SetPendingInvalidCastException);
    static ExceptionCallback invalidOperationDelegate = new ExceptionCallback(SetPendingInvalidOperationException);
    static ExceptionCallback ioDelegate = new ExceptionCallback(SetPendingIOException);
    static ExceptionCallback nullReferenceDelegate = new ExceptionCallback(SetPendingNullReferenceException);
    static ExceptionCallback outOfMemoryDelegate = new ExceptionCallback(SetPendingOutOfMemoryException);
    static ExceptionCallback overflowDelegate = new ExceptionCallback(SetPendingOverflowException);
    static ExceptionCallback systemDelegate = new ExceptionCallback(SetPendingSystemException);
    static ArgumentExceptionCallback argumentDelegate = new ArgumentExceptionCallback(SetPendingArgumentException);
    static ArgumentExceptionCallback argumentNullDelegate = new ArgumentExceptionCallback(SetPendingArgumentNullException);
    static ArgumentExceptionCallback argumentOutOfRangeDelegate = new ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Native code receives these eleven callbacks by position, so the argument order in the static
    /// constructor must match this parameter order.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_Exception", CharSet=CharSet.Unicode)]
    public static extern void RegisterExceptionCallbacks(ExceptionCallback p0, ExceptionCallback p1, ExceptionCallback p2, ExceptionCallback p3, 
      ExceptionCallback p4, ExceptionCallback p5, ExceptionCallback p6, ExceptionCallback p7, ExceptionCallback p8, 
      ExceptionCallback p9, ExceptionCallback p10);

    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Exception", CharSet=CharSet.Unicode)]
    public static extern void RegisterExceptionArgumentCallbacks(ArgumentExceptionCallback p0, ArgumentExceptionCallback p1, ArgumentExceptionCallback p2);

    /// <summary>
    /// Each Set method in this group takes any exception already pending on this thread and chains
    /// it in as the inner exception. For example, an arithmetic report followed by an
    /// invalid-operation report leaves one InvalidOperationException whose inner exception is the
    /// ArithmeticException, with the pending count back at one.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingApplicationException(string message)  {
      SetPendingException(new global::System.ApplicationException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingArithmeticException(string message)  {
      SetPendingException(new global::System.ArithmeticException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingDivideByZeroException(string message)  {
      SetPendingException(new global::System.DivideByZeroException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingIndexOutOfRangeException(string message)  {
      SetPendingException(new global::System.IndexOutOfRangeException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingInvalidCastException(string message)  {
      SetPendingException(new global::System.InvalidCastException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingInvalidOperationException(string message)  {
      SetPendingException(new global::System.InvalidOperationException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingIOException(string message)  {
      SetPendingException(new global::System.IO.IOException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingNullReferenceException(string message)  {
      SetPendingException(new global::System.NullReferenceException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingOutOfMemoryException(string message)  {
      SetPendingException(new global::System.OutOfMemoryException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingOverflowException(string message)  {
      SetPendingException(new global::System.OverflowException(message, TakePendingException()));
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingSystemException(string message)  {
      SetPendingException(new global::System.SystemException(message, TakePendingException()));
    }

    /// <summary>
    /// Chains the earlier exception the same way, using the constructor overload that also records
    /// the parameter name.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingArgumentException(string message, string paramName) {
      SetPendingException(new global::System.ArgumentException(message, paramName, TakePendingException()));
    }
    /// <summary>
    /// The constructor used here takes a parameter name and a message but no inner exception, so an
    /// earlier pending exception survives only as text.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = TakePendingException();
      // When an earlier exception was pending, its message is appended after a resource separator
      // string. With nothing pending, the message passes through unchanged.
      if (e != null)
        message = ConcatStrings(message, GetResourceString(74492), GetExceptionMessage(e));
      SetPendingException(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Handles out-of-range reports the same way as null-argument reports, keeping an earlier
    /// exception only as appended text.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = TakePendingException();
      if (e != null)
        message = ConcatStrings(message, GetResourceString(74492), GetExceptionMessage(e));
      SetPendingException(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, when the outer static constructor first creates an instance. The bootstrapper
    /// starts first, then both callback sets are registered, so native code can report errors from
    /// then on.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SwigExceptionHelper() {
      EnsureRuntimeLoaded();
      RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      RegisterExceptionArgumentCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }

    /// <summary>
    /// Removes and returns this thread's pending exception, or null. The slot is cleared, so the
    /// next report starts a fresh chain.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Exception TakePendingException() {
      return BcExceptionModule.PendingExceptions.TakePendingException();
    }

    /// <summary>
    /// Stores through PendingExceptions, which throws rather than silently overwrite an exception
    /// already pending on this thread.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPendingException(global::System.Exception e) {
      BcExceptionModule.PendingExceptions.StorePendingException(e);
    }

    /// <summary>
    /// Looks up message text by numeric id in the resource table.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetResourceString(int id) {
      return global::ResourceLookup.ResourceLookup.GetString(id);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetExceptionMessage(global::System.Exception e) {
      return e.Message;
    }

    /// <summary>
    /// Joins three parts in order. The argument helpers use it as message, separator, earlier
    /// message.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ConcatStrings(string first, string second, string third) {
      return string.Concat(first, second, third);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureRuntimeLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }
  }

  /// <summary>
  /// Holds at most one pending exception per thread, plus a process-wide count of how many are
  /// pending across all threads.
  /// </summary>
  public class PendingExceptions {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised by a native call on one
    /// thread is only visible to that same thread.
    /// </summary>
    [global::System.ThreadStatic]
    static private global::System.Exception pendingException;
    /// <summary>
    /// Not thread-static. It is shared by all threads and changed only under the lock below, which
    /// gives a quick process-wide check before the per-thread slot is read.
    /// </summary>
    static private int numExceptionsPending;

    /// <summary>
    /// True only when some thread has an exception pending and the current thread's own slot holds
    /// one.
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

    /// <summary>
    /// Expects an Exception. Any other object makes the cast fail with InvalidCastException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StorePendingException(object c) {
      // A second store on a thread before the first is taken throws at once. The message includes
      // the earlier exception's text, and the new exception becomes the inner one.
      if (pendingException != null)
        throw new global::System.ApplicationException(ConcatStrings(GetResourceString(74532), pendingException.ToString(), GetResourceString(74712)), (global::System.Exception)c);
      // A null argument leaves the slot empty, yet the count below still goes up.
      pendingException = (global::System.Exception)c;
      // The lock object is the Type resolved from a metadata token, so every thread locks the same
      // object and the count stays consistent.
      lock(global::System.Type.GetTypeFromHandle(ResolveTypeHandle(33554653))) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when the process-wide count is zero or this thread's slot is empty. In either
    /// case nothing changes.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::System.Exception TakePendingException() {
      global::System.Exception e = null;
      if (numExceptionsPending > 0)
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          // Decrements only when an exception was actually taken, so the count matches the number
          // of successful stores minus takes.
          lock(global::System.Type.GetTypeFromHandle(ResolveTypeHandle(33554653))) {
            numExceptionsPending--;
          }
        }
      return e;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetResourceString(int id) {
      return global::ResourceLookup.ResourceLookup.GetString(id);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ConcatStrings(string first, string second, string third) {
      return string.Concat(first, second, third);
    }

    /// <summary>
    /// Turns a metadata token into a runtime type handle, which the lock sites above use to reach a
    /// shared Type object.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.RuntimeTypeHandle ResolveTypeHandle(int token) {
      return global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(token);
    }
  }

  /// <summary>
  /// These instances are never used directly. Creating them in the static constructor forces each
  /// helper's static constructor, and so its native registration, to run.
  /// </summary>
  protected static SwigExceptionHelper swigExceptionHelper;
  protected static SwigStringHelper swigStringHelper;
  protected static SwigWStringHelper swigWStringHelper;

  /// <summary>
  /// Each constructor entry point returns a raw pointer to a new native BC_Exception, which a
  /// wrapper must later release through DeleteBcException.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_Exception__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern global::System.IntPtr NewBcExceptionDefault();

  /// <summary>
  /// Overload that builds the native object from two unsigned codes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_Exception__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern global::System.IntPtr NewBcExceptionCodes(uint p0, uint p1);

  /// <summary>
  /// The message is passed as a null-terminated UTF-16 string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_Exception__SWIG_2", CharSet=CharSet.Unicode)]
  public static extern global::System.IntPtr NewBcExceptionMessage(int p0, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string p1);

  /// <summary>
  /// HandleRef keeps the managed wrapper reachable until the native call returns, so its pointer
  /// cannot be finalized mid-call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Exception", CharSet=CharSet.Unicode)]
  public static extern void DeleteBcException(HandleRef p0);

  /// <summary>
  /// Returns the native description text, marshalled back as a managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Exception_what", CharSet=CharSet.Unicode)]
  public static extern string BcExceptionWhat(HandleRef p0);

  /// <summary>
  /// Reads the integer error code stored in the native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Exception_GetErrorCode", CharSet=CharSet.Unicode)]
  public static extern int GetErrorCode(HandleRef p0);

  /// <summary>
  /// Lets native code build managed strings by calling back into managed code.
  /// </summary>
  protected class SwigStringHelper {

    /// <summary>
    /// The marshaller converts native text to a managed string on the way in, so the callback's own
    /// work is trivial.
    /// </summary>
    public delegate string StringCallback(string message);
    static StringCallback stringDelegate;

    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_Exception", CharSet=CharSet.Unicode)]
    public static extern void RegisterStringCallback(StringCallback p0);

    /// <summary>
    /// Returns its argument unchanged, because the conversion already happened during marshalling.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static string CreateString(string c) {
      return c;
    }

    /// <summary>
    /// Keeps the delegate in a static field before registering it, so native code never calls a
    /// collected delegate.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SwigStringHelper() {
      InitializeRuntime();
      stringDelegate = new StringCallback(CreateString);
      RegisterStringCallback(stringDelegate);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }
  }

  /// <summary>
  /// The same pattern for wide strings, except that the raw pointer arrives unconverted and is
  /// decoded here.
  /// </summary>
  protected class SwigWStringHelper {

    /// <summary>
    /// The returned string goes back to native code as a null-terminated UTF-16 pointer.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
    public delegate string WStringCallback(global::System.IntPtr message);
    static WStringCallback wstringDelegate;

    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterWStringCallback_JaltaTra_Exception", CharSet=CharSet.Unicode)]
    public static extern void RegisterWStringCallback(WStringCallback p0);

    /// <summary>
    /// Reads UTF-16 characters up to the first null terminator. A zero pointer yields null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static string CreateWString([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]global::System.IntPtr c)  {
      return PtrToUnicodeString(c);
    }

    /// <summary>
    /// Starts the runtime, then stores and registers the delegate, in the same order as the
    /// narrow-string helper.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SwigWStringHelper() {
      InitializeRuntime();
      wstringDelegate = new WStringCallback(CreateWString);
      RegisterWStringCallback(wstringDelegate);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string PtrToUnicodeString(global::System.IntPtr c) {
      return global::System.Runtime.InteropServices.Marshal.PtrToStringUni(c);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }
  }

  /// <summary>
  /// Runs before the first use of any member of this class, so every P/Invoke declared here sees
  /// the callbacks already registered.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static BcExceptionModule() {
    // The bootstrapper is started before any helper, and each helper starts it again in its own
    // static constructor.
    InitializeModule();
    // Order of creation sets registration order: exception callbacks first, then narrow strings,
    // then wide strings.
    swigExceptionHelper = new SwigExceptionHelper();
    swigStringHelper = new SwigStringHelper();
    swigWStringHelper = new SwigWStringHelper();
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void InitializeModule() {
    global::RuntimeSupport.Bootstrapper.Initialize();
  }
}

}
