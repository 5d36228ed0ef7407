// Stand-in of the CAD program: how it opens the block picker of 022_WpfControlsDll.
using System.Linq;
using System.Windows.Forms;
using System.Windows.Interop;
using WpfControlsDll.Manager.Block;
using WpfControlsDll.Manager.Block.ViewModel;

namespace CadHost
{
    static class WpfControlsDllEntries
    {
        /// <summary>The view models of the block manager with the stand-in's commands and three blocks.</summary>
        internal static BlockManagerViewModel NewBlockManagerViewModel()
        {
            var host = new BlockCommandHost();
            var viewModel = new BlockManagerViewModel(host);
            host.Manager = viewModel;
            for (int i = 0; i < 3; i++)
                viewModel.ExecuteCommand(viewModel.BlockCollection.NewCommand);
            return viewModel;
        }

        [Entry("022 WpfControlsDll", "BlockPicker")]
        static void BlockPicker(Form owner)
        {
            BlockCollectionViewModel blocks = NewBlockManagerViewModel().BlockCollection;
            var dialog = new BlockListDetail { DataContext = blocks };
            new WindowInteropHelper(dialog).Owner = owner.Handle;
            if (dialog.ShowDialog())
                MessageBox.Show(owner, string.Join("\n", blocks.SelectedViewModels.Select(b => b.DisplayName)), "Block");
        }
    }
}
