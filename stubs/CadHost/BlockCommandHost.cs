// Stand-in of the CAD program's side of the block manager (022_WpfControlsDll): the commands it
// hands the view models (ICommandProvider), acting on the view models as the program acts on its
// block table. Commands that need a drawing the stand-in does not have are not executable.
using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using WpfControlsDll.Command;
using WpfControlsDll.Manager.Block.ViewModel;
using WpfControlsDll.ViewModel;

namespace CadHost
{
    class BlockCommandHost : ICommandProvider
    {
        int nextHandle = 1;

        /// <summary>The manager whose toolbar toggles the automatic reload.</summary>
        public BlockManagerViewModel Manager { get; set; }

        public ICommand GetCommand(object requestObj, object commandIdentifier)
        {
            int command = (int)commandIdentifier;
            if (requestObj is BlockCollectionViewModel blocks)
            {
                switch (command)
                {
                    case BlockCommands.New:
                        return new RelayCommand(p => blocks.Collection.Add(new BlockViewModel("Block " + nextHandle, this) { Data = (IntPtr)nextHandle++ }));
                    case BlockCommands.Delete:
                        return new RelayCommand(p => { foreach (BlockViewModel b in blocks.SelectedViewModels.ToList()) blocks.Collection.Remove(b); },
                            p => blocks.SelectedViewModels.Count > 0);
                    case BlockCommands.Rename:
                        // the new name is already in the view model; the stand-in keeps no other
                        return new RelayCommand(p => { });
                    case BlockCommands.Activate:
                        return new RelayCommand(p =>
                        {
                            BlockViewModel active = p as BlockViewModel ?? blocks.SelectedItem;
                            foreach (BlockViewModel b in blocks.Collection)
                                b.Act = b == active;
                        });
                    case BlockCommands.Deactivate:
                        return new RelayCommand(p => { foreach (BlockViewModel b in blocks.Collection) b.Act = false; });
                    case BlockCommands.SetAutoReloadBlock:
                        return new RelayCommand(p => Manager.AutoReloadBlock = (bool)p);
                }
            }
            else if (requestObj is ExternCollectionViewModel externs && command == DragableViewModelCollectionCommands.New)
            {
                return new RelayCommand(p =>
                {
                    using (var dialog = new System.Windows.Forms.OpenFileDialog())
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            externs.Collection.Add(new ExternViewModel(Path.GetFileNameWithoutExtension(dialog.FileName), this)
                                { Data = (IntPtr)nextHandle++, Status = BlockViewModelBase.ReferenceStatus.UpToDate });
                });
            }
            return new RelayCommand(p => { }, p => false);
        }
    }
}
