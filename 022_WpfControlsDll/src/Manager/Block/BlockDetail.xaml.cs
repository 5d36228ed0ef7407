/*
 * Shows the details of one block view model through the Block dependency property. Whenever Block
 * is assigned, whether from code or a binding, the change callback hands the new value to the
 * inner layout as its data context.
 */
using System.Windows;
using System.Windows.Controls;
using WpfControlsDll.Manager.Block.ViewModel;

namespace WpfControlsDll.Manager.Block
{
    /// <summary>
    /// BlockDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class BlockDetail : UserControl
    {
        public BlockDetail()
        {
            this.InitializeComponent();
        }

        public BlockViewModel Block
        {
            get => (BlockViewModel)GetValue(BlockProperty);
            set => SetValue(BlockProperty, value);
        }

        public static DependencyProperty BlockProperty = DependencyProperty.Register
        (
            "Block",
            typeof(BlockViewModel),
            typeof(BlockDetail),
            new PropertyMetadata((s, e) =>
            {
                if (s is BlockDetail control)
                {
                    // Only the layout root's DataContext is replaced, so bindings inside it follow
                    // the new view model and the UserControl's own DataContext is left untouched.
                    control.layoutRoot.DataContext = e.NewValue;
                }
            })
        );
    }
}
