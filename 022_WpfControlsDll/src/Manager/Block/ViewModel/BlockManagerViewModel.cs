/*
 * View models behind the block manager: a collection of internal blocks, a collection of external
 * references and an AutoReloadBlock flag that raises change notification. BlockCommands extends
 * the drag-capable collection's command ids past DragableViewModelCollectionCommands.Max_. Each
 * ICommand property of BlockCollectionViewModel fetches its command once through GetCommand with
 * one of these ids and caches it. Both collections receive the same ICommandProvider, and
 * BlockCollectionViewModel keeps an AssemblyMap attached to its collection until OnDispose
 * detaches it.
 */
using System;

using WpfControlsDll.ViewModel;
using WpfControlsDll.Command;
using System.Windows.Input;
using System.Windows;

namespace WpfControlsDll.Manager.Block.ViewModel
{
    /// <summary>
    /// Ids start just after the base's Max_, e.g. Activate is Max_+1 and SetAutoReloadBlock is
    /// Max_+10.
    /// </summary>
    public class BlockCommands : DragableViewModelCollectionCommands
    {
        public const int Activate           = DragableViewModelCollectionCommands.Max_+1;
        public const int Deactivate         = DragableViewModelCollectionCommands.Max_+2;
        public const int Insert             = DragableViewModelCollectionCommands.Max_+3;
        public const int OpenAssemblyMgr    = DragableViewModelCollectionCommands.Max_+4;
        public const int ImportBlock        = DragableViewModelCollectionCommands.Max_+5;
        public const int ExportBlock        = DragableViewModelCollectionCommands.Max_+6;
        public const int DefineBlock        = DragableViewModelCollectionCommands.Max_+7;
        public const int ChangeReferencePoint = DragableViewModelCollectionCommands.Max_+8;
        public const int ReloadBlock        = DragableViewModelCollectionCommands.Max_+9;
        public const int SetAutoReloadBlock = DragableViewModelCollectionCommands.Max_+10;
    }

    public class BlockCollectionViewModel : BlockCollectionViewModelBase<BlockViewModel, IntPtr>
    {

        /// <summary>
        /// Keyed by IntPtr; attached to Collection in the constructor and detached in OnDispose
        /// after the base has disposed.
        /// </summary>
        public DataViewModelDictionary<IntPtr, BlockViewModel> AssemblyMap           { get; set; }

        public BlockCollectionViewModel (ICommandProvider commandProvider) : base (commandProvider)
        {
            AssemblyMap = new DataViewModelDictionary<IntPtr, BlockViewModel>();
            AssemblyMap.Attach(Collection);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            AssemblyMap.Detach();
        }

        /// <summary>
        /// Each command is created on first read and the same instance is returned afterwards, so
        /// bindings and the ExecuteCommand calls in BlockManager share one object.
        /// </summary>
        ICommand _activateCommand;
        public ICommand ActivateCommand
        {
            get
            {
                if (_activateCommand == null)
                    _activateCommand = GetCommand(BlockCommands.Activate);
                return _activateCommand;
            }
        }

        ICommand _deactivateCommand;
        public ICommand DeactivateCommand
        {
            get
            {
                if (_deactivateCommand == null)
                    _deactivateCommand = GetCommand(BlockCommands.Deactivate);
                return _deactivateCommand;
            }
        }

        ICommand _insertCommand;
        public ICommand InsertCommand
        {
            get
            {
                if (_insertCommand == null)
                    _insertCommand = GetCommand(BlockCommands.Insert);

                return _insertCommand;
            }
        }

        ICommand _importBlockCommand;
        public ICommand ImportBlockCommand
        {
            get
            {
                if (_importBlockCommand == null)
                    _importBlockCommand = GetCommand(BlockCommands.ImportBlock);

                return _importBlockCommand;
            }
        }

        ICommand _exportBlockCommand;
        public ICommand ExportBlockCommand
        {
            get
            {
                if (_exportBlockCommand == null)
                    _exportBlockCommand = GetCommand(BlockCommands.ExportBlock);

                return _exportBlockCommand;
            }
        }

        ICommand _defineBlockCommand;
        /// <summary>
        /// The property name differs from its id: DefineCommand maps to BlockCommands.DefineBlock.
        /// </summary>
        public ICommand DefineCommand
        {
            get
            {
                if (_defineBlockCommand == null)
                    _defineBlockCommand = GetCommand(BlockCommands.DefineBlock);

                return _defineBlockCommand;
            }
        }

        ICommand _changeReferencePointCommand;
        public ICommand ChangeReferencePointCommand  
        {
            get
            {
                if (_changeReferencePointCommand == null)
                    _changeReferencePointCommand = GetCommand(BlockCommands.ChangeReferencePoint);

                return _changeReferencePointCommand;
            }
        }

        ICommand _reloadCommand;
        public ICommand ReloadCommand
        {
            get
            {
                if (_reloadCommand == null)
                    _reloadCommand = GetCommand(BlockCommands.ReloadBlock);

                return _reloadCommand;
            }
        }

        /// <summary>
        /// BlockManager runs this with the auto-reload toggle's Checked value as the parameter.
        /// </summary>
        ICommand _setAutoReloadBlockCommand;
        public ICommand SetAutoReloadBlockCommand
        {
            get
            {
                if (_setAutoReloadBlockCommand == null)
                    _setAutoReloadBlockCommand = GetCommand(BlockCommands.SetAutoReloadBlock);

                return _setAutoReloadBlockCommand;
            }
        }
    }

    public class BlockManagerViewModel : ViewModelBase
    {
        public BlockCollectionViewModel             BlockCollection         { get; private set; }
        public ExternCollectionViewModel            ExternCollection        { get; private set; }
        /// <summary>
        /// Starts true; the setter raises PropertyChanged only on a real change, which BlockManager
        /// uses to sync its toggle button.
        /// </summary>
        private bool                                _autoReloadBlock = true;
        public bool                                 AutoReloadBlock
        {
            get
            {
                return _autoReloadBlock;
            }
            set
            {
                if (value != _autoReloadBlock)
                {
                    _autoReloadBlock = value;
                    OnPropertyChanged("AutoReloadBlock");
                }
            }
        } 

        /// <summary>
        /// Both collections share the provider given here, so their GetCommand calls resolve
        /// through the same source.
        /// </summary>
        public BlockManagerViewModel            (ICommandProvider commandProvider) : base (commandProvider)
        {
            BlockCollection = new BlockCollectionViewModel(commandProvider);
            ExternCollection = new ExternCollectionViewModel(commandProvider);
        }

        
        protected override void OnDispose()
        {
            base.OnDispose();
            // References are cleared after base disposal; reading BlockCollection or
            // ExternCollection afterwards yields null.
            BlockCollection = null;
            ExternCollection = null;
        }

    }
}
