/*
 * Hosts a Windows Forms control, located by its window handle, inside this WPF control and then
 * shows the expander containing it.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfControlsDll.Manager.Block
{
    /// <summary>
    /// BlockControl.xaml の相互作用ロジック
    /// </summary>
    public partial class BlockControl : UserControl
    {
        public BlockControl()
        {
            InitializeComponent();
        }

        public void SetAssemblyMgrControl(System.IntPtr handle)
        {
            // FromHandle yields null for a handle that has no Windows Forms control.
            this.assemblyMgrHost.Child = System.Windows.Forms.Control.FromHandle(handle);
            this.assemblyMgrExpander.Visibility = Visibility.Visible;
        }
    }
}
