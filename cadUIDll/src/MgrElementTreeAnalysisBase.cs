/*
 * Binds a tree control to an analysis manager. The constructor registers the tree with a non-null
 * manager, so the manager's Clear reaches this tree's Clear, which empties the control's rows.
 */
using utilUIDotNet.UserControls;

namespace cadUIDll
{
    /// <summary>An element tree of an analysis panel, bound to its analysis manager.</summary>
    public class MgrElementTreeAnalysisBase
    {
        private readonly MgrAnalysisBase mgrAnalysisBase;
        private readonly UserControlElementTree userControlElementTree;

        public MgrElementTreeAnalysisBase(MgrAnalysisBase mgrAnalysisBase, UserControlElementTree userControlElementTree)
        {
            this.mgrAnalysisBase = mgrAnalysisBase;
            this.userControlElementTree = userControlElementTree;
            // With a null manager the tree is not registered, and no manager's Clear reaches it.
            mgrAnalysisBase?.AddElementTree(this);
        }

        public MgrAnalysisBase GetMgrBase()
        {
            return mgrAnalysisBase;
        }

        public UserControlElementTree GetUserControlElementTree()
        {
            return userControlElementTree;
        }

        /// <summary>Removes all rows of the tree.</summary>
        public virtual void Clear()
        {
            // A tree built without a control has nothing to clear.
            userControlElementTree?.Items.Clear();
        }
    }
}
