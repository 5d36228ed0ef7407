/*
 * Binds managed calls to a native field object: each extern passes a HandleRef to a native field
 * and gets back its flags, label, type code, option count, an option pointer or the default option
 * index, while NewField and DeleteField create and release one. The class's static constructor
 * runs before the first call to any of these externs and constructs three helper classes. Their
 * own static constructors hand managed delegates to the native library: eleven single-message and
 * three message-plus-parameter exception builders, a narrow-string builder and a wide-string
 * builder. Each exception builder first takes any exception already pending on the thread, folds
 * it into a new one and stores that in PendingExceptions, a per-thread slot with a process-wide
 * count, from which callers retrieve it with TakeException.
 */
namespace JaltaTraFieldInterop {
    using System;
    using System.Runtime.InteropServices;

    [global::System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
    internal partial class FieldNativeMethods {
      /// <summary>
      /// Empty body: the constructors pass this to it and nothing is done with the object.
      /// </summary>
      internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
        /// <summary>
        /// Assigned once in the static constructor; creating the instance is what forces
        /// ExceptionHelper's static constructor, and so the exception-callback registration, to
        /// run.
        /// </summary>
        protected static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper swigExceptionHelper;
        /// <summary>
        /// Assigned once in the static constructor; creating it forces StringHelper's static
        /// constructor to register the narrow-string callback.
        /// </summary>
        protected static global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper swigStringHelper;
        /// <summary>
        /// Assigned once in the static constructor; creating it forces WStringHelper's static
        /// constructor to register the wide-string callback.
        /// </summary>
        protected static global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper swigWStringHelper;

        /// <summary>
        /// The bool result uses the default P/Invoke marshalling, a 4-byte BOOL; HandleRef keeps
        /// the managed wrapper that owns the native pointer reachable until the native call
        /// returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Field_IsEnabled", CharSet = CharSet.Unicode)]
        public static extern bool IsEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// With CharSet.Unicode the returned native buffer is read as UTF-16, and the default
        /// marshaller frees that buffer after copying it into the managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Field_GetLabel", CharSet = CharSet.Unicode)]
        public static extern string GetLabel(global::System.Runtime.InteropServices.HandleRef jarg1);

        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Field_IsMandatory", CharSet = CharSet.Unicode)]
        public static extern bool IsMandatory(global::System.Runtime.InteropServices.HandleRef jarg1);

        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Field_IsCustom", CharSet = CharSet.Unicode)]
        public static extern bool IsCustom(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a raw int code; no mapping of its values is defined in this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Field_GetFieldType", CharSet = CharSet.Unicode)]
        public static extern int GetFieldType(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The count is unsigned, so an empty option list is 0 and a negative count cannot occur.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Field_GetNumberOfOptions", CharSet = CharSet.Unicode)]
        public static extern uint GetNumberOfOptions(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Takes an unsigned index and returns a bare native pointer; nothing in this class wraps
        /// it or records who owns the memory it points to.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Field_GetOptionByIndex", CharSet = CharSet.Unicode)]
        public static extern IntPtr GetOptionByIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

        /// <summary>
        /// Returns an unsigned index of the same kind GetOptionByIndex takes.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Field_GetDefaultOptionIndex", CharSet = CharSet.Unicode)]
        public static extern uint GetDefaultOptionIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the pointer of a newly created native field; DeleteField is the matching
        /// release, taking that pointer back inside a HandleRef.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_new_BC_Field", CharSet = CharSet.Unicode)]
        public static extern IntPtr NewField();

        /// <summary>
        /// Releases the native field behind the handle; calling it twice with the same pointer
        /// passes an already released object back to native code.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_delete_BC_Field", CharSet = CharSet.Unicode)]
        public static extern void DeleteField(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// An explicit static constructor runs exactly once, before the first access to any static
        /// member, the externs included, so the callbacks are registered before the first native
        /// field call. InitializeModule comes first so the bootstrapper has run before any helper
        /// registers anything.
        /// </summary>
        static FieldNativeMethods() {
            global::JaltaTraFieldInterop.FieldNativeMethods.InitializeModule();
            // Constructing each helper triggers that helper's static constructor, which performs
            // its own native registration.
            global::JaltaTraFieldInterop.FieldNativeMethods.swigExceptionHelper = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper();
            global::JaltaTraFieldInterop.FieldNativeMethods.swigStringHelper = new global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper();
            global::JaltaTraFieldInterop.FieldNativeMethods.swigWStringHelper = new global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper();
        }

        /// <summary>
        /// Running InitializeModule here as well means an instance path, not only the static path,
        /// reaches the bootstrapper.
        /// </summary>
        public FieldNativeMethods() {
            global::JaltaTraFieldInterop.FieldNativeMethods.InitializeModule();
            global::JaltaTraFieldInterop.FieldNativeMethods.InitializeInstance(this);
        }

        /// <summary>
        /// Every class in this file calls its own InitializeModule at the start of each
        /// constructor, so RuntimeSupport.Bootstrapper.Initialize runs before any delegate is
        /// created or registered.
        /// </summary>
        internal static void InitializeModule() {
            global::RuntimeSupport.Bootstrapper.Initialize();
        }

        protected partial class ExceptionHelper {
          /// <summary>
          /// Empty body: the ExceptionHelper constructor passes this to it and nothing is done with
          /// the object.
          /// </summary>
          internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
            /// <summary>
            /// Each delegate handed to native code is kept in a static field so that it stays
            /// reachable; a delegate passed only as a call argument could be garbage-collected
            /// while the native side still holds its function pointer.
            /// </summary>
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback applicationDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback arithmeticDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback divideByZeroDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback indexOutOfRangeDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback invalidCastDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback invalidOperationDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback ioDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback nullReferenceDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback outOfMemoryDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback overflowDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback systemDelegate;
            /// <summary>
            /// The three argument-style callbacks take a parameter name as well as a message and
            /// are registered separately from the eleven single-message ones.
            /// </summary>
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ArgumentExceptionCallback argumentDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ArgumentExceptionCallback argumentNullDelegate;
            private static global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ArgumentExceptionCallback argumentOutOfRangeDelegate;

            /// <summary>
            /// The eleven delegates are passed positionally as jarg1 to jarg11, so the order in the
            /// call from the static constructor fixes which exception builder sits in each slot.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionCallbacks_JaltaTra_Field", CharSet = CharSet.Unicode)]
            public static extern void RegisterExceptionCallbacks(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg1, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg2, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg3, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg4, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg5, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg6, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg7, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg8, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg9, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg10, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback jarg11);

            /// <summary>
            /// The three argument delegates are passed positionally in the order ArgumentException,
            /// ArgumentNullException, ArgumentOutOfRangeException.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Field", CharSet = CharSet.Unicode)]
            public static extern void RegisterExceptionArgumentCallbacks(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ArgumentExceptionCallback jarg1, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ArgumentExceptionCallback jarg2, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ArgumentExceptionCallback jarg3);

            /// <summary>
            /// The argument GetPendingException() is evaluated before SetPendingException runs, and
            /// it empties this thread's slot. The previous exception therefore becomes the inner
            /// exception, and SetException does not throw for an occupied slot. Example: with an
            /// IOException pending, the stored result is an ApplicationException whose
            /// InnerException is that IOException.
            /// </summary>
            private static void SetPendingApplicationException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.ApplicationException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            /// <summary>
            /// Same take-then-wrap order as SetPendingApplicationException; in the shown code it is
            /// reached only through arithmeticDelegate.
            /// </summary>
            private static void SetPendingArithmeticException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.ArithmeticException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            private static void SetPendingDivideByZeroException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.DivideByZeroException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            private static void SetPendingIndexOutOfRangeException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.IndexOutOfRangeException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            private static void SetPendingInvalidCastException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.InvalidCastException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            private static void SetPendingInvalidOperationException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.InvalidOperationException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            private static void SetPendingIOException(string message) {
                // The IOException type lives in System.IO, unlike the other exception types built
                // here.
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.IO.IOException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            private static void SetPendingNullReferenceException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.NullReferenceException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            private static void SetPendingOutOfMemoryException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.OutOfMemoryException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            private static void SetPendingOverflowException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.OverflowException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            /// <summary>
            /// SystemException is the broadest of the eleven single-message builders; it chains the
            /// prior exception in the same way as the others.
            /// </summary>
            private static void SetPendingSystemException(string message) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.SystemException(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            /// <summary>
            /// ArgumentException has a constructor taking message, paramName and an inner
            /// exception, so chaining works here as it does for the single-message builders.
            /// </summary>
            private static void SetPendingArgumentException(string message, string paramName) {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.ArgumentException(message, paramName, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException()));
            }

            /// <summary>
            /// ArgumentNullException has no constructor taking a parameter name and an inner
            /// exception together, so a prior exception survives only as text appended to the
            /// message.
            /// </summary>
            private static void SetPendingArgumentNullException(string message, string paramName) {
                // Taking the pending exception clears the slot, so the SetPendingException call
                // below finds it empty and does not throw.
                global::System.Exception pending = global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException();
                if (pending != null) {
                    // Example: message "m" with a pending exception whose Message is "p" becomes
                    // "m", then the resource string with id 74492, then "p". When nothing is
                    // pending, the message is left unchanged.
                    message = global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ConcatStrings(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetResourceString(74492), global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetExceptionMessage(pending));
                }
                // Note the constructor's argument order, parameter name first and then message,
                // which is the reverse of the callback's order.
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.ArgumentNullException(paramName, message));
            }

            /// <summary>
            /// Mirrors SetPendingArgumentNullException: ArgumentOutOfRangeException also lacks a
            /// paramName-plus-inner constructor, so the prior message is appended as text.
            /// </summary>
            private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
                global::System.Exception pending = global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetPendingException();
                if (pending != null) {
                    message = global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ConcatStrings(message, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetResourceString(74492), global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.GetExceptionMessage(pending));
                }
                // The constructor takes the parameter name first and the message second, as in the
                // null-argument case.
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingException(new global::System.ArgumentOutOfRangeException(paramName, message));
            }

            /// <summary>
            /// Builds all fourteen delegates, stores them in the static fields and then registers
            /// them. Creating the delegates before the two Register calls ensures no slot is handed
            /// to native code as null.
            /// </summary>
            static ExceptionHelper() {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.InitializeModule();
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.applicationDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingApplicationException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.arithmeticDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingArithmeticException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.divideByZeroDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingDivideByZeroException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.indexOutOfRangeDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingIndexOutOfRangeException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.invalidCastDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingInvalidCastException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.invalidOperationDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingInvalidOperationException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ioDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingIOException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.nullReferenceDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingNullReferenceException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.outOfMemoryDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingOutOfMemoryException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.overflowDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingOverflowException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.systemDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingSystemException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.argumentDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ArgumentExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingArgumentException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.argumentNullDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ArgumentExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingArgumentNullException);
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.argumentOutOfRangeDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ArgumentExceptionCallback(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.SetPendingArgumentOutOfRangeException);
                // Passes the eleven single-message delegates in field order, application through
                // system, matching jarg1 to jarg11.
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.RegisterExceptionCallbacks(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.applicationDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.arithmeticDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.divideByZeroDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.indexOutOfRangeDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.invalidCastDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.invalidOperationDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.ioDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.nullReferenceDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.outOfMemoryDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.overflowDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.systemDelegate);
                // Passes the three argument-style delegates: general, null and out-of-range.
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.RegisterExceptionArgumentCallbacks(global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.argumentDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.argumentNullDelegate, global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.argumentOutOfRangeDelegate);
            }

            /// <summary>
            /// The instance constructor only reaches the bootstrapper; the registration work is
            /// done by the static constructor, which runs before this body.
            /// </summary>
            public ExceptionHelper() {
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.InitializeModule();
                global::JaltaTraFieldInterop.FieldNativeMethods.ExceptionHelper.InitializeInstance(this);
            }

            /// <summary>
            /// Removes and returns this thread's pending exception, or returns null when none is
            /// pending; after a call the slot is empty.
            /// </summary>
            internal static global::System.Exception GetPendingException() {
                return global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.TakeException();
            }

            /// <summary>
            /// Delegates to PendingExceptions.SetException, which throws if this thread already has
            /// an exception stored.
            /// </summary>
            internal static void SetPendingException(global::System.Exception exception) {
                global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.SetException(exception);
            }

            /// <summary>
            /// Maps a numeric id to text through ResourceLookup; the text itself is not defined in
            /// this class.
            /// </summary>
            internal static string GetResourceString(int id) {
                return global::ResourceLookup.ResourceLookup.GetString(id);
            }

            /// <summary>
            /// Dereferences its argument; both callers check pending != null before calling it.
            /// </summary>
            internal static string GetExceptionMessage(global::System.Exception exception) {
                return exception.Message;
            }

            /// <summary>
            /// C# string concatenation treats a null operand as empty, so a null part drops out of
            /// the result rather than throwing.
            /// </summary>
            internal static string ConcatStrings(string first, string second, string third) {
                return first + second + third;
            }

            internal static void InitializeModule() {
                global::RuntimeSupport.Bootstrapper.Initialize();
            }

            /// <summary>
            /// Signature of the argument-style callbacks: the message comes first, then the
            /// parameter name.
            /// </summary>
            public delegate void ArgumentExceptionCallback(string message, string paramName);

            /// <summary>
            /// Signature of the eleven single-message callbacks.
            /// </summary>
            public delegate void ExceptionCallback(string message);
        }

        public partial class PendingExceptions {
          /// <summary>
          /// Empty body: the PendingExceptions constructor passes this to it and nothing is done
          /// with the object.
          /// </summary>
          internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
            /// <summary>
            /// ThreadStatic gives every thread its own slot, which starts as null on each thread,
            /// so an exception stored on one thread is invisible to the others.
            /// </summary>
            [global::System.ThreadStatic]
            private static global::System.Exception pendingException;

            /// <summary>
            /// Shared across all threads and changed only under the lock: it counts the threads
            /// that currently hold a pending exception.
            /// </summary>
            private static int numExceptionsPending;

            /// <summary>
            /// True only when the shared count is above zero and this thread's own slot is set.
            /// Example: thread A stores an exception, so the count is 1; on thread B Pending is
            /// still false because B's slot is null.
            /// </summary>
            public static bool Pending {
                get {
                    bool pending = false;
                    if (global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.numExceptionsPending > 0) {
                        if (global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.pendingException != null) {
                            pending = true;
                        }
                    }
                    return pending;
                }
            }

            /// <summary>
            /// Stores an exception for the current thread. If the slot is already occupied, it
            /// throws an ApplicationException and leaves both the slot and the count unchanged.
            /// That exception's message is two resource strings around the old exception's
            /// ToString(), and the rejected exception becomes its inner exception.
            /// </summary>
            public static void SetException(global::System.Exception exception) {
                if (global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.pendingException != null) {
                    throw new global::System.ApplicationException(global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.ConcatStrings(global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.GetResourceString(74532), global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.pendingException.ToString(), global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.GetResourceString(74712)), exception);
                }
                // The slot is written without the lock because it is thread-local; only the shared
                // count needs synchronising.
                global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.pendingException = exception;
                // The lock object is the Type resolved from a fixed token; TakeException resolves
                // the same token, so both methods lock on the same object.
                global::System.Type lockType = global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.GetTypeFromHandle(global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.GetTypeHandle(33554671));
                // Monitor.Enter with a ref flag sets lockTaken only once the lock is held, so the
                // finally block releases the lock only if it was actually acquired.
                bool lockTaken = false;
                try {
                    global::System.Threading.Monitor.Enter(lockType, ref lockTaken);
                    global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.numExceptionsPending++;
                } finally {
                    if (lockTaken) {
                        global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.ExitMonitor(lockType);
                    }
                }
            }

            /// <summary>
            /// Returns null without touching the count when the count is zero or this thread's slot
            /// is empty. Otherwise it clears the slot, decrements the count under the lock and
            /// returns the stored exception.
            /// </summary>
            public static global::System.Exception TakeException() {
                global::System.Exception exception = null;
                // A zero count means no thread holds an exception, so the thread-local read is
                // skipped.
                if (global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.numExceptionsPending > 0) {
                    if (global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.pendingException != null) {
                        exception = global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.pendingException;
                        // The slot is cleared before the count is decremented, so a second call on
                        // this thread returns null.
                        global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.pendingException = null;
                        global::System.Type lockType = global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.GetTypeFromHandle(global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.GetTypeHandle(33554671));
                        bool lockTaken = false;
                        try {
                            global::System.Threading.Monitor.Enter(lockType, ref lockTaken);
                            global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.numExceptionsPending--;
                        } finally {
                            if (lockTaken) {
                                global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.ExitMonitor(lockType);
                            }
                        }
                    }
                }
                return exception;
            }

            /// <summary>
            /// Calls the bootstrapper like the other constructors; the class's state lives entirely
            /// in static fields, so creating an instance stores nothing.
            /// </summary>
            public PendingExceptions() {
                global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.InitializeModule();
                global::JaltaTraFieldInterop.FieldNativeMethods.PendingExceptions.InitializeInstance(this);
            }

            /// <summary>
            /// Resolves message text by id through ResourceLookup; SetException uses it for the two
            /// parts around the old exception's text.
            /// </summary>
            internal static string GetResourceString(int id) {
                return global::ResourceLookup.ResourceLookup.GetString(id);
            }

            /// <summary>
            /// Plain concatenation; a null part contributes nothing to the result.
            /// </summary>
            internal static string ConcatStrings(string first, string second, string third) {
                return first + second + third;
            }

            /// <summary>
            /// Turns an int token into a RuntimeTypeHandle through
            /// MetadataResolver.TypeHandleResolver; both lock sites pass the same token.
            /// </summary>
            internal static global::System.RuntimeTypeHandle GetTypeHandle(int token) {
                return global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(token);
            }

            /// <summary>
            /// Type.GetTypeFromHandle returns the Type object for the handle, which SetException
            /// and TakeException then lock on.
            /// </summary>
            internal static global::System.Type GetTypeFromHandle(global::System.RuntimeTypeHandle handle) {
                return global::System.Type.GetTypeFromHandle(handle);
            }

            /// <summary>
            /// Monitor.Exit throws SynchronizationLockException when the calling thread does not
            /// hold the lock, which is why both callers call it only when lockTaken is true.
            /// </summary>
            internal static void ExitMonitor(object lockObject) {
                global::System.Threading.Monitor.Exit(lockObject);
            }

            /// <summary>
            /// Runs the bootstrapper for this nested class, in the same way as the other
            /// InitializeModule methods.
            /// </summary>
            internal static void InitializeModule() {
                global::RuntimeSupport.Bootstrapper.Initialize();
            }
        }

        protected partial class StringHelper {
          /// <summary>
          /// Empty body: the StringHelper constructor passes this to it and nothing is done with
          /// the object.
          /// </summary>
          internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
            /// <summary>
            /// Kept in a static field so the delegate given to native code stays reachable for the
            /// life of the process.
            /// </summary>
            private static global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.StringCallback stringDelegate;

            /// <summary>
            /// Hands the string-building delegate to the native library.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterStringCallback_JaltaTra_Field", CharSet = CharSet.Unicode)]
            public static extern void RegisterStringCallback(global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.StringCallback jarg1);

            /// <summary>
            /// Returns its argument unchanged; any conversion between native and managed text
            /// happens in the marshaller on the way in and out.
            /// </summary>
            private static string CreateString(string cString) {
                return cString;
            }

            /// <summary>
            /// Creates the delegate and registers it once, before any StringHelper member is first
            /// used.
            /// </summary>
            static StringHelper() {
                global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.InitializeModule();
                global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.stringDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.StringCallback(global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.CreateString);
                global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.RegisterStringCallback(global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.stringDelegate);
            }

            /// <summary>
            /// The registration was already done by the static constructor; this body only reaches
            /// the bootstrapper.
            /// </summary>
            public StringHelper() {
                global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.InitializeModule();
                global::JaltaTraFieldInterop.FieldNativeMethods.StringHelper.InitializeInstance(this);
            }

            /// <summary>
            /// Runs the bootstrapper for this nested class, in the same way as the other
            /// InitializeModule methods.
            /// </summary>
            internal static void InitializeModule() {
                global::RuntimeSupport.Bootstrapper.Initialize();
            }

            /// <summary>
            /// Takes and returns a string; the parameter is named message even though it carries
            /// the text being built.
            /// </summary>
            public delegate string StringCallback(string message);
        }

        protected partial class WStringHelper {
          /// <summary>
          /// Empty body: the WStringHelper constructor passes this to it and nothing is done with
          /// the object.
          /// </summary>
          internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
            /// <summary>
            /// Kept in a static field so the delegate given to native code stays reachable.
            /// </summary>
            private static global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.WStringCallback wstringDelegate;

            /// <summary>
            /// Hands the wide-string-building delegate to the native library.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterWStringCallback_JaltaTra_Field", CharSet = CharSet.Unicode)]
            public static extern void RegisterWStringCallback(global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.WStringCallback jarg1);

            /// <summary>
            /// Receives a raw pointer and reads it as UTF-16 text up to the first null character;
            /// PtrToStringUni returns null for IntPtr.Zero, so a null pointer yields a null string.
            /// </summary>
            private static string CreateWString([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] IntPtr cString) {
                return global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.ReadUnicodeString(cString);
            }

            /// <summary>
            /// Creates the delegate and registers it once, before any WStringHelper member is first
            /// used.
            /// </summary>
            static WStringHelper() {
                global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.InitializeModule();
                global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.wstringDelegate = new global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.WStringCallback(global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.CreateWString);
                global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.RegisterWStringCallback(global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.wstringDelegate);
            }

            /// <summary>
            /// The registration was already done by the static constructor; this body only reaches
            /// the bootstrapper.
            /// </summary>
            public WStringHelper() {
                global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.InitializeModule();
                global::JaltaTraFieldInterop.FieldNativeMethods.WStringHelper.InitializeInstance(this);
            }

            /// <summary>
            /// Marshal.PtrToStringUni copies the characters into a new managed string, so the
            /// result does not depend on the native buffer staying valid.
            /// </summary>
            internal static string ReadUnicodeString(IntPtr cString) {
                return global::System.Runtime.InteropServices.Marshal.PtrToStringUni(cString);
            }

            /// <summary>
            /// Runs the bootstrapper for this nested class, in the same way as the other
            /// InitializeModule methods.
            /// </summary>
            internal static void InitializeModule() {
                global::RuntimeSupport.Bootstrapper.Initialize();
            }

            /// <summary>
            /// The returned managed string is marshalled back to native code as a null-terminated
            /// UTF-16 string, LPWStr.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)]
            public delegate string WStringCallback(IntPtr message);
        }
    }
}
