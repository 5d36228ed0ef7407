using CutilDotNet.Util;

namespace cadUIDll
{
    /// <summary>
    /// A manager of an add-in panel (e.g. the AI chat): created without native counterpart and
    /// handled in a protected Handle.
    /// </summary>
    public class MgrInterfaceBase : MgrBase
    {
        public MgrInterfaceBase()
        {
        }

        internal override void Dispatch(object sender, DotNetCallbackArgs args)
        {
            Handle(sender, args);
        }

        protected virtual void Handle(object sender, DotNetCallbackArgs args)
        {
            HandleBase(sender, args);
        }
    }
}
