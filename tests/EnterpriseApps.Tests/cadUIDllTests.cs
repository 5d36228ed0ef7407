using System.Linq;
using System.Windows.Forms;
using cadUIDll;
using cadUIDotNet.Manager;
using CutilDotNet.Util;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;
using Xunit;

namespace EnterpriseApps.Tests
{
    public class cadUIDllTests
    {
        class Chat : MgrInterfaceBase
        {
            public DotNetCallbackArgs Last;
            public override FormMgrBase CreateForm() => new FormMgrBase();
            protected override void Handle(object sender, DotNetCallbackArgs args) { Last = args; base.Handle(sender, args); }
        }

        unsafe class Analysis : MgrAnalysisBase
        {
            public int Closed;
            public Analysis(CcmMgrAnalysisBase* ccm) : base(ccm) { }
            public override FormMgrBase CreateForm() => new FormMgrAnalysisBase();
            public override void Handle(object sender, DotNetCallbackArgs args)
            {
                if (args is ControlToolStrip.ControlToolStripItemEventArgs item)
                    HandleExecuteToolStripDropDownItem((FormMgrBase)sender, item);
                base.Handle(sender, args);
            }
            protected override void OnClosed() { Closed++; Clear(); }
            public bool ObjectState => ShowObjectState();
        }

        [Fact]
        public void ManagerOpensItsPanelOnceAndGetsItsToolStripClicks()
        {
            using (var mgr = new Chat())
            {
                FormMgrBase form = mgr.Open();
                Assert.Same(form, mgr.Open());
                form.AddToolStripButton(0, 4, null, "Hilfe", "Hilfe", -1, false);
                form.ShowToolStripGroup(0);
                form.Show();
                form.Controls.OfType<ControlToolStrip>().First().Items[0].PerformClick();
                Assert.Equal(4, ((ControlToolStrip.ControlToolStripItemEventArgs)mgr.Last).Command);
            }
        }

        [Fact]
        public unsafe void AnalysisManagerHandsCommandsToTheProgramAndEmptiesItsTreesWhenClosed()
        {
            var ccm = new CcmMgrAnalysisBase { showObjectState = 1 };
            using (var mgr = new Analysis(&ccm))
            {
                var form = mgr.Open();
                var tree = new UserControlElementTree();
                tree.Items.Add(new UserControlElementTreeItemData());
                new MgrElementTreeAnalysisBase(mgr, tree);
                Assert.True(mgr.ObjectState);

                form.AddToolStripButton(2, 7, null, "Zustand", "Zustand", -1, false);
                form.ShowToolStripGroup(2);
                form.Show();
                form.Controls.OfType<ControlToolStrip>().First().Items[0].PerformClick();
                Assert.Equal(2, ccm.executedGroup);
                Assert.Equal(7, ccm.executedCommand);

                form.Hide();
                Assert.Equal(1, mgr.Closed);
                Assert.Empty(tree.Items);
            }
        }
    }
}
