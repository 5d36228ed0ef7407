using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.InteropServices;

namespace JaltaTra.Interop5
{
    [GeneratedCode("SWIG", "3.0.2")]
    internal class NativeMethods
    {
        protected static ExceptionHelper swigExceptionHelper = new ExceptionHelper();
        protected static StringCallbackHelper swigStringHelper = new StringCallbackHelper();
        protected static WideStringCallbackHelper swigWStringHelper = new WideStringCallbackHelper();

        [DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Enumeration_GetValue", CharSet = CharSet.Unicode)]
        public static extern uint CSharpBCEnumerationGetValue(HandleRef self);

        [DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Enumeration_GetLabel", CharSet = CharSet.Unicode)]
        public static extern string CSharpBCEnumerationGetLabel(HandleRef self);

        [DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Enumeration_IsActive", CharSet = CharSet.Unicode)]
        public static extern bool CSharpBCEnumerationIsActive(HandleRef self);

        [DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Enumeration_IsDefault", CharSet = CharSet.Unicode)]
        public static extern bool CSharpBCEnumerationIsDefault(HandleRef self);

        [DllImport("JaltaTra_csx", EntryPoint = "CSharp_new_BC_Enumeration", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSharpNewBCEnumeration();

        [DllImport("JaltaTra_csx", EntryPoint = "CSharp_delete_BC_Enumeration", CharSet = CharSet.Unicode)]
        public static extern void CSharpDeleteBCEnumeration(HandleRef self);

        protected class ExceptionHelper
        {
            public delegate void ExceptionCallback(string message);
            public delegate void ArgumentCallback(string message, string paramName);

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

            [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionCallbacks_JaltaTra_Enumeration", CharSet = CharSet.Unicode)]
            public static extern void SWIGRegisterExceptionCallbacksJaltaTraEnumeration(
                ExceptionCallback applicationCallback,
                ExceptionCallback arithmeticCallback,
                ExceptionCallback divideByZeroCallback,
                ExceptionCallback indexOutOfRangeCallback,
                ExceptionCallback invalidCastCallback,
                ExceptionCallback invalidOperationCallback,
                ExceptionCallback ioCallback,
                ExceptionCallback nullReferenceCallback,
                ExceptionCallback outOfMemoryCallback,
                ExceptionCallback overflowCallback,
                ExceptionCallback systemCallback);

            [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Enumeration", CharSet = CharSet.Unicode)]
            public static extern void SWIGRegisterExceptionArgumentCallbacksJaltaTraEnumeration(
                ArgumentCallback argumentCallback,
                ArgumentCallback argumentNullCallback,
                ArgumentCallback argumentOutOfRangeCallback);

            static ExceptionHelper()
            {
                SWIGRegisterExceptionCallbacksJaltaTraEnumeration(
                    applicationDelegate,
                    arithmeticDelegate,
                    divideByZeroDelegate,
                    indexOutOfRangeDelegate,
                    invalidCastDelegate,
                    invalidOperationDelegate,
                    ioDelegate,
                    nullReferenceDelegate,
                    outOfMemoryDelegate,
                    overflowDelegate,
                    systemDelegate);

                SWIGRegisterExceptionArgumentCallbacksJaltaTraEnumeration(
                    argumentDelegate,
                    argumentNullDelegate,
                    argumentOutOfRangeDelegate);
            }

            private static void SetPendingApplicationException(string message)
            {
                ExceptionState.StorePendingException(new ApplicationException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingArithmeticException(string message)
            {
                ExceptionState.StorePendingException(new ArithmeticException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingDivideByZeroException(string message)
            {
                ExceptionState.StorePendingException(new DivideByZeroException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingIndexOutOfRangeException(string message)
            {
                ExceptionState.StorePendingException(new IndexOutOfRangeException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingInvalidCastException(string message)
            {
                ExceptionState.StorePendingException(new InvalidCastException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingInvalidOperationException(string message)
            {
                ExceptionState.StorePendingException(new InvalidOperationException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingIOException(string message)
            {
                ExceptionState.StorePendingException(new IOException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingNullReferenceException(string message)
            {
                ExceptionState.StorePendingException(new NullReferenceException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingOutOfMemoryException(string message)
            {
                ExceptionState.StorePendingException(new OutOfMemoryException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingOverflowException(string message)
            {
                ExceptionState.StorePendingException(new OverflowException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingSystemException(string message)
            {
                ExceptionState.StorePendingException(new SystemException(message, ExceptionState.TakePendingException()));
            }

            private static void SetPendingArgumentException(string message, string paramName)
            {
                ExceptionState.StorePendingException(new ArgumentException(message, paramName, ExceptionState.TakePendingException()));
            }

            private static void SetPendingArgumentNullException(string message, string paramName)
            {
                Exception innerException = ExceptionState.TakePendingException();
                if (innerException != null)
                {
                    message = message + ResourceLookup.ResourceLookup.GetString(74492) + innerException.Message;
                }
                ExceptionState.StorePendingException(new ArgumentNullException(paramName, message));
            }

            private static void SetPendingArgumentOutOfRangeException(string message, string paramName)
            {
                Exception innerException = ExceptionState.TakePendingException();
                if (innerException != null)
                {
                    message = message + ResourceLookup.ResourceLookup.GetString(74492) + innerException.Message;
                }
                ExceptionState.StorePendingException(new ArgumentOutOfRangeException(paramName, message));
            }
        }

        public class ExceptionState
        {
            [ThreadStatic]
            private static Exception pendingException;

            private static int numExceptionsPending;

            public static bool Pending
            {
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

            public static void StorePendingException(Exception e)
            {
                if (pendingException != null)
                {
                    throw new ApplicationException(
                        ResourceLookup.ResourceLookup.GetString(74532) + pendingException.ToString() + ResourceLookup.ResourceLookup.GetString(74712),
                        e);
                }
                pendingException = e;

                Type lockType = Type.GetTypeFromHandle(MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554635));
                lock (lockType)
                {
                    numExceptionsPending++;
                }
            }

            public static Exception TakePendingException()
            {
                Exception e = null;
                if (numExceptionsPending > 0)
                {
                    if (pendingException != null)
                    {
                        e = pendingException;
                        pendingException = null;

                        Type lockType = Type.GetTypeFromHandle(MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554635));
                        lock (lockType)
                        {
                            numExceptionsPending--;
                        }
                    }
                }
                return e;
            }
        }

        protected class StringCallbackHelper
        {
            public delegate string StringCallback(string message);

            private static StringCallback stringDelegate = new StringCallback(CreateString);

            [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterStringCallback_JaltaTra_Enumeration", CharSet = CharSet.Unicode)]
            public static extern void SWIGRegisterStringCallbackJaltaTraEnumeration(StringCallback stringCallback);

            private static string CreateString(string cString)
            {
                return cString;
            }

            static StringCallbackHelper()
            {
                SWIGRegisterStringCallbackJaltaTraEnumeration(stringDelegate);
            }
        }

        protected class WideStringCallbackHelper
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            public delegate string WideStringCallback(IntPtr message);

            private static WideStringCallback wstringDelegate = new WideStringCallback(CreateWString);

            [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterWStringCallback_JaltaTra_Enumeration", CharSet = CharSet.Unicode)]
            public static extern void SWIGRegisterWStringCallbackJaltaTraEnumeration(WideStringCallback wstringCallback);

            private static string CreateWString([MarshalAs(UnmanagedType.LPWStr)] IntPtr cString)
            {
                return Marshal.PtrToStringUni(cString);
            }

            static WideStringCallbackHelper()
            {
                SWIGRegisterWStringCallbackJaltaTraEnumeration(wstringDelegate);
            }
        }
    }
}
