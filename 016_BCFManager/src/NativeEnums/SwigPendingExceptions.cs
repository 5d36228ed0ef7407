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

        private readonly ThreadLocal<Exception> pending = new ThreadLocal<Exception>();
        private readonly ExceptionCallback[] callbacks;
        private readonly ArgumentExceptionCallback[] argumentCallbacks;

        internal SwigPendingExceptions(Action<ExceptionCallback[]> register, Action<ArgumentExceptionCallback[]> registerArgument)
        {
            callbacks = new ExceptionCallback[]
            {
                m => Set(new ApplicationException(m, Take())),
                m => Set(new ArithmeticException(m, Take())),
                m => Set(new DivideByZeroException(m, Take())),
                m => Set(new IndexOutOfRangeException(m, Take())),
                m => Set(new InvalidCastException(m, Take())),
                m => Set(new InvalidOperationException(m, Take())),
                m => Set(new System.IO.IOException(m, Take())),
                m => Set(new NullReferenceException(m, Take())),
                m => Set(new OutOfMemoryException(m, Take())),
                m => Set(new OverflowException(m, Take())),
                m => Set(new SystemException(m, Take()))
            };
            argumentCallbacks = new ArgumentExceptionCallback[]
            {
                (m, p) => Set(new ArgumentException(m, p, Take())),
                (m, p) => Set(new ArgumentNullException(p, m)),
                (m, p) => Set(new ArgumentOutOfRangeException(p, m))
            };
            try
            {
                register(callbacks);
                registerArgument(argumentCallbacks);
            }
            catch (DllNotFoundException)
            {
                // The native module is not installed; its calls fail on their own.
            }
        }

        internal bool Pending => pending.Value != null;

        internal void Set(Exception e) => pending.Value = e;

        internal Exception Take()
        {
            Exception e = pending.Value;
            pending.Value = null;
            return e;
        }
    }
}
