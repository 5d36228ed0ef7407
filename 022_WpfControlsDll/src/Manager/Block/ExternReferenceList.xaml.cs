/*
 * Specializes BlockListControl for extern references by handing the base class this view's extList
 * element as the ListControl it works with.
 */
using System.Windows.Controls;

namespace WpfControlsDll.Manager.Block
{
    /// <summary>
    /// ExternReferenceList.xaml の相互作用ロジック
    /// </summary>
    public partial class ExternReferenceList : BlockListControl
    {
        public ExternReferenceList()
        {
            this.InitializeComponent();
        }

        protected override ItemsControl ListControl
        {
            get
            {
                return (this.extList);
            }
        }
    }
}
