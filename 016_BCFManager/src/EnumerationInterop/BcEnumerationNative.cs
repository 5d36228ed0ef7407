/*
 * Declares the managed entry points into a native library for an enumeration object and the
 * callbacks that native code uses to raise .NET exceptions and to build strings. Static helper
 * instances register each callback set with the native side when this class's static fields are
 * initialized. When native code reports an error, it calls one of the exception callbacks, which
 * stores a .NET exception for the current thread in PendingExceptionStore and chains any exception
 * already pending there as the inner one. The remaining extern methods create, query and delete a
 * native enumeration through a handle.
 */
namespace EnumerationInterop {

using global::System;
using global::System.Runtime.InteropServices;

[global::System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
class BcEnumerationNative {

  /// <summary>
  /// Turns error reports from native code into pending managed exceptions, one callback per
  /// exception type: eleven take only a message and three also take a parameter name.
  /// </summary>
  protected class ExceptionHelper {

    public delegate void ExceptionCallback(string message);
    public delegate void ArgumentCallback(string message, string paramName);

    /// <summary>
    /// The delegates are kept in static fields so they stay reachable for as long as native code
    /// may hold function pointers to them; a collected delegate would leave the native side calling
    /// freed memory.
    /// </summary>
    private static ExceptionCallback applicationDelegate = new ExceptionCallback(SetPendingApplicationException);
    private static ExceptionCallback arithmeticDelegate = new ExceptionCallback(SetPendingArithmeticException);
    private static ExceptionCallback divideByZeroDelegate = new ExceptionCallback(SetPendingDivideByZeroException);
    private static ExceptionCallback indexOutOfRangeDelegate = new ExceptionCallback(SetPendingIndexOutOfRangeException);
    private static ExceptionCallback invalidCastDelegate = new ExceptionCallback(SetPendingInvalidCastException);
    private static ExceptionCallback invalidOperationDelegate = new ExceptionCallback(SetPendingInvalidOperationException);
    private static ExceptionCallback ioDelegate = new ExceptionCallback(SetPendingIOException);
    private static ExceptionCallback nullReferenceDelegate = new ExceptionCallback(SetPendingNullReferenceException);
    private static ExceptionCallback outOfMemoryDelegate = new ExceptionCallback(SetPendingOutOfMemoryException);
    private static ExceptionCallback overflowDelegate = new ExceptionCallback(SetPendingOverflowException);
    private static ExceptionCallback systemDelegate = new ExceptionCallback(SetPendingSystemException);

    private static ArgumentCallback argumentDelegate = new ArgumentCallback(SetPendingArgumentException);
    private static ArgumentCallback argumentNullDelegate = new ArgumentCallback(SetPendingArgumentNullException);
    private static ArgumentCallback argumentOutOfRangeDelegate = new ArgumentCallback(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Arguments are positional, so the delegates must be passed in the exact order the native
    /// registration function expects, or an error of one kind would surface as another.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_Enumeration", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void RegisterExceptionCallbacks(ExceptionCallback applicationDelegate,
      ExceptionCallback arithmeticDelegate,
      ExceptionCallback divideByZeroDelegate, 
      ExceptionCallback indexOutOfRangeDelegate, 
      ExceptionCallback invalidCastDelegate,
      ExceptionCallback invalidOperationDelegate,
      ExceptionCallback ioDelegate,
      ExceptionCallback nullReferenceDelegate,
      ExceptionCallback outOfMemoryDelegate, 
      ExceptionCallback overflowDelegate, 
      ExceptionCallback systemExceptionDelegate);

    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Enumeration", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void RegisterExceptionArgumentCallbacks(ArgumentCallback argumentDelegate,
      ArgumentCallback argumentNullDelegate,
      ArgumentCallback argumentOutOfRangeDelegate);

    /// <summary>
    /// Each message-only callback first takes any exception already pending on this thread and
    /// nests it as the inner exception, so a chain of native errors becomes one exception chain
    /// instead of tripping the missed-exception check in SetPending.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      PendingExceptionStore.SetPending(new global::System.ApplicationException(message, PendingExceptionStore.TakePendingException()));
    }

    static void SetPendingArithmeticException(string message) {
      PendingExceptionStore.SetPending(new global::System.ArithmeticException(message, PendingExceptionStore.TakePendingException()));
    }

    static void SetPendingDivideByZeroException(string message) {
      PendingExceptionStore.SetPending(new global::System.DivideByZeroException(message, PendingExceptionStore.TakePendingException()));
    }

    static void SetPendingIndexOutOfRangeException(string message) {
      PendingExceptionStore.SetPending(new global::System.IndexOutOfRangeException(message, PendingExceptionStore.TakePendingException()));
    }
    
    static void SetPendingInvalidCastException(string message) {
      PendingExceptionStore.SetPending(new global::System.InvalidCastException(message, PendingExceptionStore.TakePendingException()));
    } 
    
    static void SetPendingInvalidOperationException(string message) {
      PendingExceptionStore.SetPending(new global::System.InvalidOperationException(message, PendingExceptionStore.TakePendingException()));
    }

    static void SetPendingIOException(string message) {
      PendingExceptionStore.SetPending(new global::System.IO.IOException(message, PendingExceptionStore.TakePendingException()));
    } 
    
    static void SetPendingNullReferenceException(string message) {
      PendingExceptionStore.SetPending(new global::System.NullReferenceException(message, PendingExceptionStore.TakePendingException()));
    } 
    
    static void SetPendingOutOfMemoryException(string message) {
      PendingExceptionStore.SetPending(new global::System.OutOfMemoryException(message, PendingExceptionStore.TakePendingException()));
    } 
    
    static void SetPendingOverflowException(string message) {
      PendingExceptionStore.SetPending(new global::System.OverflowException(message, PendingExceptionStore.TakePendingException()));
    }
    
    static void SetPendingSystemException(string message) {
      PendingExceptionStore.SetPending(new global::System.SystemException(message, PendingExceptionStore.TakePendingException()));
    }

    static void SetPendingArgumentException(string message, string paramName) {
      PendingExceptionStore.SetPending(new global::System.ArgumentException(message, paramName, PendingExceptionStore.TakePendingException()));
    }
    /// <summary>
    /// ArgumentNullException and ArgumentOutOfRangeException are built from (paramName, message),
    /// so any earlier pending exception is folded into the text: message "bad" with a pending "x"
    /// becomes "bad Inner Exception: x".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = PendingExceptionStore.TakePendingException();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      PendingExceptionStore.SetPending(new global::System.ArgumentNullException(paramName, message));
    }
    
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = PendingExceptionStore.TakePendingException();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      PendingExceptionStore.SetPending(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, on first use of ExceptionHelper, and hands both callback sets to native code.
    /// </summary>
    static ExceptionHelper() {
      RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);

      RegisterExceptionArgumentCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance forces ExceptionHelper's static constructor to run, so registration
  /// happens as part of initializing this class's static fields.
  /// </summary>
  protected static ExceptionHelper swigExceptionHelper = new ExceptionHelper();


  public class PendingExceptionStore {
    /// <summary>
    /// Each thread has its own slot, so an exception raised by a native call on one thread is only
    /// seen on that thread.
    /// </summary>
    [ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and changed only under a lock; it counts the pending exceptions summed
    /// over every thread's slot.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is positive and this thread's own slot is filled; if thread
    /// A sets an exception, the count is 1, but Pending is false on thread B because B's slot is
    /// null.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      } 
    }

    /// <summary>
    /// Allows only one pending exception per thread: if the slot is already filled, it throws an
    /// ApplicationException that names the earlier exception and carries the new one as inner, and
    /// the slot keeps the earlier one.
    /// </summary>
    public static void SetPending(object e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", (global::System.Exception)e);
      pendingException = (global::System.Exception)e;
      // The count is shared across threads, so the increment is locked on the class's type object,
      // the same lock the decrement uses.
      lock(typeof(BcEnumerationNative)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's pending exception and clears the slot, lowering the shared count; with
    /// nothing pending here it returns null and leaves the count as it is.
    /// </summary>
    public static global::System.Exception TakePendingException() {
      global::System.Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(BcEnumerationNative)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }


  /// <summary>
  /// Lets native code turn a native string into a managed one through a registered callback.
  /// </summary>
  protected class StringHelper {

    public delegate string StringCallback(string message);
    /// <summary>
    /// Held in a static field so the delegate outlives the native pointer made from it.
    /// </summary>
    static StringCallback stringDelegate = new StringCallback(CreateString);

    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_Enumeration", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void RegisterStringCallback(StringCallback stringDelegate);

    /// <summary>
    /// Marshalling of the parameter converts the native string; the method only hands the resulting
    /// managed string back.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    static StringHelper() {
      RegisterStringCallback(stringDelegate);
    }
  }

  static protected StringHelper swigStringHelper = new StringHelper();



  /// <summary>
  /// Like StringHelper, but for wide strings: the argument arrives as a raw pointer and is read
  /// here.
  /// </summary>
  protected class WStringHelper {

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
    public delegate string WStringCallback(global::System.IntPtr message);

    static WStringCallback wstringDelegate = new WStringCallback(CreateWString);

    [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterWStringCallback_JaltaTra_Enumeration", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void RegisterWStringCallback(WStringCallback wstringDelegate);

    /// <summary>
    /// Reads a null-terminated UTF-16 string starting at the pointer; a null pointer yields null.
    /// </summary>
    static string CreateWString([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.IntPtr cString) {
      return global::System.Runtime.InteropServices.Marshal.PtrToStringUni(cString);
    }

    static WStringHelper() {
      RegisterWStringCallback(wstringDelegate);
    }
  }

  static protected WStringHelper swigWStringHelper = new WStringHelper();


  /// <summary>
  /// HandleRef keeps the managed wrapper alive until the native call returns, so its finalizer
  /// cannot delete the native object during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Enumeration_GetValue", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern uint EnumerationGetValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The returned wide string is converted to a managed string by the marshaller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Enumeration_GetLabel", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string EnumerationGetLabel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// With no MarshalAs on the result, bool is marshalled as a 4-byte Win32 BOOL, so any nonzero
  /// native value reads as true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Enumeration_IsActive", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern bool EnumerationIsActive(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Enumeration_IsDefault", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern bool EnumerationIsDefault(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to a new native enumeration; this class does not track it, and
  /// DeleteEnumeration is its release counterpart.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_Enumeration", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern global::System.IntPtr NewEnumeration();

  /// <summary>
  /// Frees the native object behind the handle, so the handle must not be used for any other call
  /// afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Enumeration", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
  public static extern void DeleteEnumeration(global::System.Runtime.InteropServices.HandleRef jarg1);
}

}
