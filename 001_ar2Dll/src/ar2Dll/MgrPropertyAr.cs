using cadUIDll;
using cadUIDotNet.Manager;
using CutilDotNet.Util;

namespace ar2Dll
{
    /// <summary>
    /// The AR property manager: the property panel of the program's selection, whose callbacks
    /// (tool strip, data filter) go to the AR property page it shows.
    /// </summary>
    public class MgrPropertyAr : MgrProperty
    {
        private unsafe readonly MgrPropertySelectionIter* selectionIter_;
        private PropertyArDataBase propertyArDataBase_;

        public unsafe MgrPropertyAr(MgrPropertySelectionIter* selectionIter)
        {
            selectionIter_ = selectionIter;
        }

        /// <summary>The program's walk over the selected objects.</summary>
        public unsafe void* GetSelectionIter()
        {
            return selectionIter_;
        }

        public void SetPropertyArData(PropertyArDataBase propertyArDataBase)
        {
            propertyArDataBase_ = propertyArDataBase;
        }

        public override void Handle(object sender, DotNetCallbackArgs args)
        {
            propertyArDataBase_?.Handle(sender, args);
            base.Handle(sender, args);
        }
    }
}
