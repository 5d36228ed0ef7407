namespace JaltaTraInterop2
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
    internal class FeatureInterop
    {
        protected static FeatureInterop.ExceptionCallbacks swigExceptionHelper;
        protected static FeatureInterop.StringCallbacks swigStringHelper;

        [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Feature_IsActive", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool CSharp_BC_Feature_IsActive(global::System.Runtime.InteropServices.HandleRef p0);

        [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Feature_GetLimitType", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int CSharp_BC_Feature_GetLimitType(global::System.Runtime.InteropServices.HandleRef p0);

        [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Feature_GetLimit", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int CSharp_BC_Feature_GetLimit(global::System.Runtime.InteropServices.HandleRef p0);

        [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_new_BC_Feature", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern IntPtr CSharp_new_BC_Feature();

        [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint = "CSharp_delete_BC_Feature", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void CSharp_delete_BC_Feature(global::System.Runtime.InteropServices.HandleRef p0);

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static FeatureInterop()
        {
            EnsureNativeLoaded();
            swigExceptionHelper = new FeatureInterop.ExceptionCallbacks();
            swigStringHelper = new FeatureInterop.StringCallbacks();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void EnsureNativeLoaded()
        {
            Bootstrap9.Bootstrapper.Touch();
        }

        protected class ExceptionCallbacks
        {
            [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionCallbacks_JaltaTra_Feature", CharSet = CharSet.Unicode)]
            public static extern void SWIGRegisterExceptionCallbacks_JaltaTra_Feature(ExceptionCallbacks.ExceptionCallback p0, ExceptionCallbacks.ExceptionCallback p1, ExceptionCallbacks.ExceptionCallback p2, ExceptionCallbacks.ExceptionCallback p3, ExceptionCallbacks.ExceptionCallback p4, ExceptionCallbacks.ExceptionCallback p5, ExceptionCallbacks.ExceptionCallback p6, ExceptionCallbacks.ExceptionCallback p7, ExceptionCallbacks.ExceptionCallback p8, ExceptionCallbacks.ExceptionCallback p9, ExceptionCallbacks.ExceptionCallback p10);

            [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Feature", CharSet = CharSet.Unicode)]
            public static extern void SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Feature(ExceptionCallbacks.ArgumentExceptionCallback p0, ExceptionCallbacks.ArgumentExceptionCallback p1, ExceptionCallbacks.ArgumentExceptionCallback p2);

            private static ExceptionCallbacks.ExceptionCallback applicationDelegate;
            private static ExceptionCallbacks.ExceptionCallback arithmeticDelegate;
            private static ExceptionCallbacks.ExceptionCallback divideByZeroDelegate;
            private static ExceptionCallbacks.ExceptionCallback indexOutOfRangeDelegate;
            private static ExceptionCallbacks.ExceptionCallback invalidCastDelegate;
            private static ExceptionCallbacks.ExceptionCallback invalidOperationDelegate;
            private static ExceptionCallbacks.ExceptionCallback ioDelegate;
            private static ExceptionCallbacks.ExceptionCallback nullReferenceDelegate;
            private static ExceptionCallbacks.ExceptionCallback outOfMemoryDelegate;
            private static ExceptionCallbacks.ExceptionCallback overflowDelegate;
            private static ExceptionCallbacks.ExceptionCallback systemDelegate;

            private static ExceptionCallbacks.ArgumentExceptionCallback argumentDelegate;
            private static ExceptionCallbacks.ArgumentExceptionCallback argumentNullDelegate;
            private static ExceptionCallbacks.ArgumentExceptionCallback argumentOutOfRangeDelegate;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void ApplicationDelegate(string message)
            {
                StorePendingException(new ApplicationException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void ArithmeticDelegate(string message)
            {
                StorePendingException(new ArithmeticException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void DivideByZeroDelegate(string message)
            {
                StorePendingException(new DivideByZeroException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void IndexOutOfRangeDelegate(string message)
            {
                StorePendingException(new IndexOutOfRangeException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void InvalidCastDelegate(string message)
            {
                StorePendingException(new InvalidCastException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void InvalidOperationDelegate(string message)
            {
                StorePendingException(new InvalidOperationException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void IoDelegate(string message)
            {
                StorePendingException(new System.IO.IOException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void NullReferenceDelegate(string message)
            {
                StorePendingException(new NullReferenceException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void OutOfMemoryDelegate(string message)
            {
                StorePendingException(new OutOfMemoryException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void OverflowDelegate(string message)
            {
                StorePendingException(new OverflowException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void SystemDelegate(string message)
            {
                StorePendingException(new SystemException((string)message, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void ArgumentDelegate(string message, string paramName)
            {
                StorePendingException(new ArgumentException((string)message, (string)paramName, (System.Exception)FetchPendingException()));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void ArgumentNullDelegate(string message, string paramName)
            {
                Exception inner = (Exception)FetchPendingException();
                if (inner != null)
                {
                    message = (string)ConcatMessages(message, LookupMessage(74492), GetExceptionMessage(inner));
                }
                StorePendingException(new ArgumentNullException((string)paramName, (string)message));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static void ArgumentOutOfRangeDelegate(string message, string paramName)
            {
                Exception inner = (Exception)FetchPendingException();
                if (inner != null)
                {
                    message = (string)ConcatMessages(message, LookupMessage(74492), GetExceptionMessage(inner));
                }
                StorePendingException(new ArgumentOutOfRangeException((string)paramName, (string)message));
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static ExceptionCallbacks()
            {
                EnsureNativeLoaded();
                applicationDelegate = new ExceptionCallbacks.ExceptionCallback(ApplicationDelegate);
                arithmeticDelegate = new ExceptionCallbacks.ExceptionCallback(ArithmeticDelegate);
                divideByZeroDelegate = new ExceptionCallbacks.ExceptionCallback(DivideByZeroDelegate);
                indexOutOfRangeDelegate = new ExceptionCallbacks.ExceptionCallback(IndexOutOfRangeDelegate);
                invalidCastDelegate = new ExceptionCallbacks.ExceptionCallback(InvalidCastDelegate);
                invalidOperationDelegate = new ExceptionCallbacks.ExceptionCallback(InvalidOperationDelegate);
                ioDelegate = new ExceptionCallbacks.ExceptionCallback(IoDelegate);
                nullReferenceDelegate = new ExceptionCallbacks.ExceptionCallback(NullReferenceDelegate);
                outOfMemoryDelegate = new ExceptionCallbacks.ExceptionCallback(OutOfMemoryDelegate);
                overflowDelegate = new ExceptionCallbacks.ExceptionCallback(OverflowDelegate);
                systemDelegate = new ExceptionCallbacks.ExceptionCallback(SystemDelegate);

                argumentDelegate = new ExceptionCallbacks.ArgumentExceptionCallback(ArgumentDelegate);
                argumentNullDelegate = new ExceptionCallbacks.ArgumentExceptionCallback(ArgumentNullDelegate);
                argumentOutOfRangeDelegate = new ExceptionCallbacks.ArgumentExceptionCallback(ArgumentOutOfRangeDelegate);

                SWIGRegisterExceptionCallbacks_JaltaTra_Feature(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
                SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Feature(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object FetchPendingException()
            {
                return FeatureInterop.PendingException.TakePendingException();
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void StorePendingException(object exception)
            {
                FeatureInterop.PendingException.StorePendingException(exception);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object LookupMessage(int id)
            {
                return ResourceLookup.ResourceLookup.GetString(id);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object GetExceptionMessage(object exception)
            {
                return ((Exception)exception).Message;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ConcatMessages(object first, object second, object third)
            {
                return string.Concat((string)first, (string)second, (string)third);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void EnsureNativeLoaded()
            {
                Bootstrap9.Bootstrapper.Touch();
            }

            public delegate void ArgumentExceptionCallback(string message, string paramName);

            public delegate void ExceptionCallback(string message);
        }

        public class PendingException
        {
            [ThreadStatic]
            private static Exception pendingException = null;
            private static int numExceptionsPending = 0;

            public static bool IsPending
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get
                {
                    bool pending = false;
                    if (numExceptionsPending > 0)
                    {
                        if (pendingException != null)
                        {
                            pending = true;
                        }
                    }
                    return pending;
                }
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static void StorePendingException(object exception)
            {
                if (pendingException != null)
                {
                    throw new ApplicationException((string)ConcatMessages(LookupMessage(74532), pendingException.ToString(), LookupMessage(74712)), (Exception)exception);
                }
                pendingException = (Exception)exception;
                Type lockType = GetTypeFromHandle(ResolveTypeHandle(33554663));
                bool lockTaken = false;
                try
                {
                    Monitor.Enter((object)lockType, ref lockTaken);
                    numExceptionsPending++;
                }
                finally
                {
                    if (lockTaken)
                    {
                        ExitLock(lockType);
                    }
                }
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static Exception TakePendingException()
            {
                Exception exception = null;
                if (numExceptionsPending > 0)
                {
                    if (pendingException != null)
                    {
                        exception = pendingException;
                        pendingException = null;
                        Type lockType = GetTypeFromHandle(ResolveTypeHandle(33554663));
                        bool lockTaken = false;
                        try
                        {
                            Monitor.Enter((object)lockType, ref lockTaken);
                            numExceptionsPending--;
                        }
                        finally
                        {
                            if (lockTaken)
                            {
                                ExitLock(lockType);
                            }
                        }
                    }
                }
                return exception;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object LookupMessage(int id)
            {
                return ResourceLookup.ResourceLookup.GetString(id);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ConcatMessages(object first, object second, object third)
            {
                return string.Concat((string)first, (string)second, (string)third);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static RuntimeTypeHandle ResolveTypeHandle(int token)
            {
                return Metadata.TypeHandleResolver.ResolveTypeHandle(token);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
            {
                return Type.GetTypeFromHandle(handle);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void ExitLock(object lockObject)
            {
                Monitor.Exit(lockObject);
            }
        }

        protected class StringCallbacks
        {
            [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterStringCallback_JaltaTra_Feature", CharSet = CharSet.Unicode)]
            public static extern void SWIGRegisterStringCallback_JaltaTra_Feature(FeatureInterop.StringCallbacks.StringCallback p0);

            private static FeatureInterop.StringCallbacks.StringCallback stringDelegate;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private static string StringDelegate(string message)
            {
                return message;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static StringCallbacks()
            {
                EnsureNativeLoaded();
                stringDelegate = new FeatureInterop.StringCallbacks.StringCallback(StringDelegate);
                SWIGRegisterStringCallback_JaltaTra_Feature(stringDelegate);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void EnsureNativeLoaded()
            {
                Bootstrap9.Bootstrapper.Touch();
            }

            public delegate string StringCallback(string message);
        }
    }
}
