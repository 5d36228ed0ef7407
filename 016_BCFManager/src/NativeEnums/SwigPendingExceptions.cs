/*
 * Turns native error reports into managed exceptions. The constructor hands eleven general
 * callbacks and three argument callbacks to one module's registration functions, and each callback
 * stores a new exception in a per-thread slot. After a native call, a caller can check Pending and
 * throw what TakePendingException returns. An exception reported while another is pending takes
 * the earlier one as its inner exception, except in the null and out-of-range argument callbacks,
 * which replace it.
 */
using System;
using System.Threading;

namespace NativeEnums
{
    /// <summary>
    /// Pending-exception store of one SWIG module whose C# proxy is not in the tree: the native
    /// side reports a C++ exception through the registered callbacks, the proxy throws it after the
    /// call returns.
    /// </summary>
    internal sealed class SwigPendingExceptions
    {
        internal delegate void ExceptionCallback(string message);
        internal delegate void ArgumentExceptionCallback(string message, string paramName);
        /// <summary>The module's SWIGRegisterExceptionCallbacks_ and SWIGRegisterExceptionArgumentCallbacks_ functions.</summary>
        internal delegate void Register(ExceptionCallback application, ExceptionCallback arithmetic, ExceptionCallback divideByZero, ExceptionCallback indexOutOfRange, ExceptionCallback invalidCast, ExceptionCallback invalidOperation, ExceptionCallback io, ExceptionCallback nullReference, ExceptionCallback outOfMemory, ExceptionCallback overflow, ExceptionCallback system);
        internal delegate void RegisterArgument(ArgumentExceptionCallback argument, ArgumentExceptionCallback argumentNull, ArgumentExceptionCallback argumentOutOfRange);

        /// <summary>
        /// ThreadLocal gives each thread its own slot, so an error reported during a call on one
        /// thread is seen only by Pending on that same thread.
        /// </summary>
        private readonly ThreadLocal<Exception> pending = new ThreadLocal<Exception>();
        /// <summary>
        /// Keeping the delegates in fields keeps them reachable while this object lives, which
        /// native code needs because it calls them after registration.
        /// </summary>
        private readonly ExceptionCallback[] callbacks;
        private readonly ArgumentExceptionCallback[] argumentCallbacks;

        internal SwigPendingExceptions(Register register, RegisterArgument registerArgument)
        {
            // Order follows the Register parameters, from index 0 application to index 10 system.
            callbacks = new ExceptionCallback[]
            {
                m => Set(new ApplicationException(m, TakePendingException())),
                m => Set(new ArithmeticException(m, TakePendingException())),
                m => Set(new DivideByZeroException(m, TakePendingException())),
                m => Set(new IndexOutOfRangeException(m, TakePendingException())),
                m => Set(new InvalidCastException(m, TakePendingException())),
                m => Set(new InvalidOperationException(m, TakePendingException())),
                m => Set(new System.IO.IOException(m, TakePendingException())),
                m => Set(new NullReferenceException(m, TakePendingException())),
                m => Set(new OutOfMemoryException(m, TakePendingException())),
                m => Set(new OverflowException(m, TakePendingException())),
                m => Set(new SystemException(m, TakePendingException()))
            };
            argumentCallbacks = new ArgumentExceptionCallback[]
            {
                (m, p) => Set(new ArgumentException(m, p, TakePendingException())),
                (m, p) => Set(new ArgumentNullException(p, m)),
                (m, p) => Set(new ArgumentOutOfRangeException(p, m))
            };
            // Only DllNotFoundException is caught; the object is then built with nothing
            // registered, so Pending stays false for its calls.
            try
            {
                register(callbacks[0], callbacks[1], callbacks[2], callbacks[3], callbacks[4], callbacks[5], callbacks[6], callbacks[7], callbacks[8], callbacks[9], callbacks[10]);
                registerArgument(argumentCallbacks[0], argumentCallbacks[1], argumentCallbacks[2]);
            }
            catch (DllNotFoundException)
            {
                // The native module is not installed; its calls fail on their own.
            }
        }

        internal bool Pending => pending.Value != null;

        internal void Set(Exception e) => pending.Value = e;

        /// <summary>
        /// Reads and clears in one step, so each stored error is handed out once and Pending is
        /// false afterwards.
        /// </summary>
        internal Exception TakePendingException()
        {
            Exception e = pending.Value;
            pending.Value = null;
            return e;
        }
    }
}
