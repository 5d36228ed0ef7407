using System.Collections.Generic;
using cadUIDotNet.Manager;
using CutilDotNet.Util;
using utilUIDotNet.Controls.Basic;

namespace cadUIDll
{
    /// <summary>
    /// A quantity analysis manager: the native analysis object of the CAD program, the panel and
    /// the element trees that show the analysis (see MgrElementTreeAnalysisBase).
    /// </summary>
    public unsafe class MgrAnalysisBase : MgrBase
    {
        private readonly CcmMgrAnalysisBase* ccmMgrAnalysisBase;
        private readonly List<MgrElementTreeAnalysisBase> elementTrees = new List<MgrElementTreeAnalysisBase>();

        public MgrAnalysisBase(CcmMgrAnalysisBase* ccmMgrAnalysisBase)
        {
            this.ccmMgrAnalysisBase = ccmMgrAnalysisBase;
        }

        internal void AddElementTree(MgrElementTreeAnalysisBase elementTree)
        {
            elementTrees.Add(elementTree);
        }

        internal override void Dispatch(object sender, DotNetCallbackArgs args)
        {
            Handle(sender, args);
        }

        public virtual void Handle(object sender, DotNetCallbackArgs args)
        {
            HandleBase(sender, args);
        }

        /// <summary>Whether the CAD program offers the object-state command for the analysis.</summary>
        protected bool ShowObjectState()
        {
            return ccmMgrAnalysisBase != null && ccmMgrAnalysisBase->showObjectState != 0;
        }

        /// <summary>
        /// Hands a tool-strip command of the panel (a button or an item of a drop-down list) to the
        /// CAD program's analysis object, which runs it, and marks the callback handled.
        /// </summary>
        protected void HandleExecuteToolStripDropDownItem(FormMgrBase form, ControlToolStrip.ControlToolStripItemEventArgs args)
        {
            if (ccmMgrAnalysisBase == null || form != GetFormMgrBase())
                return;
            ccmMgrAnalysisBase->executedGroup = args.Group;
            ccmMgrAnalysisBase->executedCommand = args.Command;
            args.Handled = true;
        }

        /// <summary>Empties the element trees of the analysis.</summary>
        public override int Clear()
        {
            foreach (MgrElementTreeAnalysisBase elementTree in elementTrees)
                elementTree.Clear();
            return 0;
        }
    }
}
