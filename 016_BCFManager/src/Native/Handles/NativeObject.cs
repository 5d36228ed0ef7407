using System;
using System.Runtime.InteropServices;
using ComponentInterop;

namespace Native.Handles
{
    /// <summary>
    /// Proxy of the native BC_Component: one IFC component a viewpoint links, with its colour and
    /// its visible and selected flags.
    /// </summary>
    internal class NativeObject : Native.Sessions.NativeSession
    {
        private HandleRef swigCPtr;

        internal NativeObject(IntPtr cPtr, bool cMemoryOwn) : base(ComponentNativeMethods.CSharp_BC_Component_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public override void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        ComponentNativeMethods.CSharp_delete_BC_Component(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        /// <summary>The component's IFC GUID.</summary>
        public string GetName()
        {
            return ComponentNativeMethods.CSharp_BC_Component_GetIfcGuid(swigCPtr);
        }

        /// <summary>The colour the component is shown in; empty when it keeps its own.</summary>
        public string GetDescription()
        {
            return ComponentNativeMethods.CSharp_BC_Component_GetColor(swigCPtr);
        }

        /// <summary>Whether the component is visible in the viewpoint.</summary>
        public bool IsLocked()
        {
            return ComponentNativeMethods.CSharp_BC_Component_GetVisible(swigCPtr);
        }

        /// <summary>Whether the component is selected in the viewpoint.</summary>
        public bool IsVisible()
        {
            return ComponentNativeMethods.CSharp_BC_Component_GetSelected(swigCPtr);
        }
    }
}
