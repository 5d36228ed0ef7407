using cadUIDotNet.Manager;
using CutilDotNet.Util;

namespace cadUIDll
{
    /// <summary>
    /// A property manager: the property panel with its tree of property rows, the OK/Cancel
    /// buttons and the data filter.
    /// </summary>
    public class MgrProperty : MgrBase
    {
        public override FormMgrBase CreateForm()
        {
            return new FormMgrProperty();
        }

        public FormMgrProperty GetFormMgrProperty()
        {
            return GetFormMgrBase() as FormMgrProperty;
        }

        internal override void Dispatch(object sender, DotNetCallbackArgs args)
        {
            Handle(sender, args);
        }

        public virtual void Handle(object sender, DotNetCallbackArgs args)
        {
            HandleBase(sender, args);
        }
    }
}
