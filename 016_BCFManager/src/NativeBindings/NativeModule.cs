/*
 * Declares the managed entry points into the native library JaltaTra_csx for a three-coordinate
 * point object (create from three doubles, read X, Y and Z, delete, upcast) and wires up the
 * callbacks native code uses to report errors and build strings. The static constructor creates
 * one ExceptionHelper and one StringHelper, and their own static constructors hand delegates to
 * the native side. When native code signals an error it invokes one of those delegates, which
 * stores a managed exception in PendingExceptions. The exception stays there until
 * RetrievePendingException takes it.
 */
namespace NativeBindings {

using System;
using System.Runtime.InteropServices;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SWIG", "3.0.2")]
internal class NativeModule {
  /// <summary>
  /// Creating these instances is what triggers the nested static constructors, so the registration
  /// with native code happens as a side effect of filling these fields.
  /// </summary>
  protected static global::NativeBindings.NativeModule.ExceptionHelper swigExceptionHelper;
  protected static global::NativeBindings.NativeModule.StringHelper swigStringHelper;

  /// <summary>
  /// An explicit static constructor runs before any static member of the class is first used,
  /// extern methods included, so the callbacks are registered before the first native call through
  /// this class.
  /// </summary>
  static NativeModule() {
    swigExceptionHelper = new global::NativeBindings.NativeModule.ExceptionHelper();
    swigStringHelper = new global::NativeBindings.NativeModule.StringHelper();
  }

  /// <summary>
  /// Returns a raw pointer to a newly created native point built from the three coordinates.
  /// Nothing here frees it; CSharp_delete_BC_3DPoint is the matching release entry.
  /// </summary>
  [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_3DPoint", CharSet=CharSet.Unicode)]
  public static extern global::System.IntPtr CSharp_new_BC_3DPoint(double p0, double p1, double p2);

  /// <summary>
  /// Passing a HandleRef keeps its managed wrapper reachable until the native call returns, so the
  /// object cannot be finalized and deleted mid-call. The same holds for the Y, Z and delete
  /// entries.
  /// </summary>
  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_3DPoint_GetX", CharSet=CharSet.Unicode)]
  public static extern double CSharp_BC_3DPoint_GetX(global::System.Runtime.InteropServices.HandleRef p0);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_3DPoint_GetY", CharSet=CharSet.Unicode)]
  public static extern double CSharp_BC_3DPoint_GetY(global::System.Runtime.InteropServices.HandleRef p0);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_3DPoint_GetZ", CharSet=CharSet.Unicode)]
  public static extern double CSharp_BC_3DPoint_GetZ(global::System.Runtime.InteropServices.HandleRef p0);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_3DPoint", CharSet=CharSet.Unicode)]
  public static extern void CSharp_delete_BC_3DPoint(global::System.Runtime.InteropServices.HandleRef p0);

  /// <summary>
  /// Takes and returns a plain IntPtr rather than a HandleRef, so nothing keeps the source object
  /// alive during this call.
  /// </summary>
  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_3DPoint_SWIGUpcast", CharSet=CharSet.Unicode)]
  public static extern global::System.IntPtr CSharp_BC_3DPoint_SWIGUpcast(global::System.IntPtr p0);

    /// <summary>
    /// Turns native error reports into managed exceptions. Eleven callbacks take only a message;
    /// the three argument callbacks also take a parameter name.
    /// </summary>
    protected class ExceptionHelper {
      public delegate void ExceptionCallback(string message);
      public delegate void ArgumentExceptionCallback(string message, string paramName);
      /// <summary>
      /// The delegates live in static fields so they stay reachable. A delegate handed to native
      /// code as a function pointer must not be garbage-collected while native code may still call
      /// it.
      /// </summary>
      private static NativeModule.ExceptionHelper.ExceptionCallback applicationDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback arithmeticDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback divideByZeroDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback indexOutOfRangeDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback invalidCastDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback invalidOperationDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback ioDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback nullReferenceDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback outOfMemoryDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback overflowDelegate;
      private static NativeModule.ExceptionHelper.ExceptionCallback systemDelegate;
      private static NativeModule.ExceptionHelper.ArgumentExceptionCallback argumentDelegate;
      private static NativeModule.ExceptionHelper.ArgumentExceptionCallback argumentNullDelegate;
      private static NativeModule.ExceptionHelper.ArgumentExceptionCallback argumentOutOfRangeDelegate;

      /// <summary>
      /// Any exception already pending on this thread is retrieved first and becomes the inner
      /// exception. Two errors raised during one native call therefore chain rather than collide,
      /// and SetPendingException's already-pending check is not tripped. The other message-only
      /// helpers below follow the same pattern.
      /// </summary>
      private static void SetPendingApplicationException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.ApplicationException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingArithmeticException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.ArithmeticException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingDivideByZeroException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.DivideByZeroException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingIndexOutOfRangeException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.IndexOutOfRangeException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingInvalidCastException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.InvalidCastException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingInvalidOperationException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.InvalidOperationException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingIOException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.IO.IOException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingNullReferenceException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.NullReferenceException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingOutOfMemoryException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.OutOfMemoryException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingOverflowException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.OverflowException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      private static void SetPendingSystemException(string message) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.SystemException(message, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      /// <summary>
      /// ArgumentException has a constructor taking message, parameter name and inner exception, so
      /// chaining works as in the message-only helpers.
      /// </summary>
      private static void SetPendingArgumentException(string message, string paramName) {
        NativeModule.PendingExceptions.SetPendingException(new global::System.ArgumentException(message, paramName, NativeModule.PendingExceptions.RetrievePendingException()));
      }

      /// <summary>
      /// The ArgumentNullException constructor used here takes no inner exception. A prior pending
      /// exception is folded in only as text: its Message is appended after a looked-up separator
      /// string. The constructor's parameter order is name first, message second.
      /// </summary>
      private static void SetPendingArgumentNullException(string message, string paramName) {
        global::System.Exception e = NativeModule.PendingExceptions.RetrievePendingException();
        if (e != null) message = message + (string) global::ResourceLookup.ResourceLookup.GetString(74492) + e.Message;
        NativeModule.PendingExceptions.SetPendingException(new global::System.ArgumentNullException(paramName, message));
      }

      /// <summary>
      /// Same text-only chaining as the argument-null case, for the same reason.
      /// </summary>
      private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
        global::System.Exception e = NativeModule.PendingExceptions.RetrievePendingException();
        if (e != null) message = message + (string) global::ResourceLookup.ResourceLookup.GetString(74492) + e.Message;
        NativeModule.PendingExceptions.SetPendingException(new global::System.ArgumentOutOfRangeException(paramName, message));
      }

      /// <summary>
      /// All delegates must be created before the two registration calls. The arguments are
      /// positional, so the order of the eleven message callbacks and of the three argument
      /// callbacks must match what the native side expects.
      /// </summary>
      static ExceptionHelper() {
        applicationDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingApplicationException);
        arithmeticDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingArithmeticException);
        divideByZeroDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingDivideByZeroException);
        indexOutOfRangeDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingIndexOutOfRangeException);
        invalidCastDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingInvalidCastException);
        invalidOperationDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingInvalidOperationException);
        ioDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingIOException);
        nullReferenceDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingNullReferenceException);
        outOfMemoryDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingOutOfMemoryException);
        overflowDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingOverflowException);
        systemDelegate = new NativeModule.ExceptionHelper.ExceptionCallback(SetPendingSystemException);
        argumentDelegate = new NativeModule.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentException);
        argumentNullDelegate = new NativeModule.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentNullException);
        argumentOutOfRangeDelegate = new NativeModule.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);

        SWIGRegisterExceptionCallbacks_JaltaTra_3DPoint(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
        SWIGRegisterExceptionArgumentCallbacks_JaltaTra_3DPoint(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
      }

      [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_3DPoint", CharSet=CharSet.Unicode)]
      public static extern void SWIGRegisterExceptionCallbacks_JaltaTra_3DPoint(NativeModule.ExceptionHelper.ExceptionCallback p0, NativeModule.ExceptionHelper.ExceptionCallback p1, NativeModule.ExceptionHelper.ExceptionCallback p2, NativeModule.ExceptionHelper.ExceptionCallback p3, NativeModule.ExceptionHelper.ExceptionCallback p4, NativeModule.ExceptionHelper.ExceptionCallback p5, NativeModule.ExceptionHelper.ExceptionCallback p6, NativeModule.ExceptionHelper.ExceptionCallback p7, NativeModule.ExceptionHelper.ExceptionCallback p8, NativeModule.ExceptionHelper.ExceptionCallback p9, NativeModule.ExceptionHelper.ExceptionCallback p10);

      [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_3DPoint", CharSet=CharSet.Unicode)]
      public static extern void SWIGRegisterExceptionArgumentCallbacks_JaltaTra_3DPoint(NativeModule.ExceptionHelper.ArgumentExceptionCallback p0, NativeModule.ExceptionHelper.ArgumentExceptionCallback p1, NativeModule.ExceptionHelper.ArgumentExceptionCallback p2);
    }

  /// <summary>
  /// Holds at most one exception per thread between a native error callback and its retrieval, plus
  /// a process-wide count of how many are pending.
  /// </summary>
  public class PendingExceptions {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised on one thread is not
    /// retrieved on another.
    /// </summary>
    [ThreadStatic]
    private static global::System.Exception pendingException;

    /// <summary>
    /// Not thread-static: it counts pending exceptions across all threads and is only changed
    /// inside the locks below.
    /// </summary>
    private static int numExceptionsPending;

    /// <summary>
    /// True only when the shared count is positive and this thread's slot is non-null. The cheap
    /// shared count is tested first, so the thread-static field is read only when some thread has
    /// something pending.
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
    /// Refuses to overwrite: if this thread already has a pending exception, it throws an
    /// ApplicationException whose message embeds the existing exception's text, with the new one as
    /// inner. Otherwise the new exception is stored and the count goes up. A non-Exception argument
    /// fails the cast.
    /// </summary>
    public static void SetPendingException(object e) {
      if (pendingException != null)
        throw new global::System.ApplicationException((string) global::ResourceLookup.ResourceLookup.GetString(74532) + pendingException.ToString() + (string) global::ResourceLookup.ResourceLookup.GetString(74712), (global::System.Exception) e);
      pendingException = (global::System.Exception) e;
      // The lock object is a Type obtained from a resolved type handle, and the same object is
      // locked in RetrievePendingException, so increments and decrements never interleave.
      lock (global::System.Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554581))) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when the count is zero or this thread has nothing pending. Otherwise it returns
    /// the stored exception, clears the slot and decrements the count, so a second call right after
    /// returns null.
    /// </summary>
    public static global::System.Exception RetrievePendingException() {
      global::System.Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock (global::System.Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554581))) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Registers a callback that native code calls to turn a native string into a managed string.
  /// </summary>
  protected class StringHelper {
    public delegate string StringCallback(string message);
    private static NativeModule.StringHelper.StringCallback stringDelegate;

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_3DPoint", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterStringCallback_JaltaTra_3DPoint(NativeModule.StringHelper.StringCallback p0);

    /// <summary>
    /// The marshaler has already converted the incoming native string by the time this runs, so
    /// returning the argument unchanged hands native code a managed string.
    /// </summary>
    private static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// The delegate is kept in a static field for the same reachability reason as the exception
    /// callbacks, and it is created before being registered.
    /// </summary>
    static StringHelper() {
      stringDelegate = new NativeModule.StringHelper.StringCallback(CreateString);
      SWIGRegisterStringCallback_JaltaTra_3DPoint(stringDelegate);
    }
  }
}
}
