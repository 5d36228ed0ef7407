using System.Collections.Generic;
using CutilDotNet.Util;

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

        /// <summary>Empties the element trees of the analysis.</summary>
        public override int Clear()
        {
            foreach (MgrElementTreeAnalysisBase elementTree in elementTrees)
                elementTree.Clear();
            return 0;
        }
    }
}
