/*
 * Collection view model for external references, built like the internal block collection.
 * ExternCommands continues the command ids after DragableViewModelCollectionCommands.Max_, and
 * each ICommand property fetches its command once through GetCommand and caches it. An AssemblyMap
 * keyed by IntPtr stays attached to the collection until OnDispose detaches it. The bound view is
 * sorted by display name in ascending natural order.
 */
using System;
using System.Collections.Generic;

using WpfControlsDll.ViewModel;
using WpfControlsDll.Command;
using System.Windows.Input;


namespace WpfControlsDll.Manager.Block.ViewModel
{
    public class ExternCommands: DragableViewModelCollectionCommands
    {
        /// <summary>
        /// Values repeat those of BlockCommands, e.g. OpenParameters and BlockCommands.Activate are
        /// both Max_+1; each collection passes its own ids to GetCommand.
        /// </summary>
        public const int OpenParameters = DragableViewModelCollectionCommands.Max_+1;
        public const int Replace        = DragableViewModelCollectionCommands.Max_+2;
        public const int Reintegrate    = DragableViewModelCollectionCommands.Max_+3;
        public const int NavigateTo     = DragableViewModelCollectionCommands.Max_+4;
        public const int ReloadExtern   = DragableViewModelCollectionCommands.Max_+5;
    }

    public class ExternCollectionViewModel : BlockCollectionViewModelBase<ExternViewModel, IntPtr>
    {
        public DataViewModelDictionary<IntPtr, ExternViewModel> AssemblyMap { get; set; }

        public ExternCollectionViewModel (ICommandProvider commandProvider) : base (commandProvider)
        {
            AssemblyMap = new DataViewModelDictionary<IntPtr, ExternViewModel>();
            // Attached to Collection here and detached in OnDispose after the base has disposed.
            AssemblyMap.Attach(Collection);

            // The sort applies to BindingCollection, the bound view, comparing display names in
            // ascending natural order.
            BindingCollection.CustomSort = new WpfControlsDll.util.Comparer.DisplayNameComparer(new WpfControlsDll.util.Comparer.NaturalComparer(WpfControlsDll.util.Comparer.NaturalComparer.Direction.Ascending));
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            AssemblyMap.Detach();
        }

        ICommand _insertCommand;
        public ICommand InsertCommand
        {
            get
            {
                if (_insertCommand == null)
                    _insertCommand = GetCommand(1);

                return _insertCommand;
            }
        }

        ICommand _openParameters;
        public ICommand OpenParameters
        {
            get
            {
                // Run by BlockManager's button for managing external references.
                if (_openParameters == null)
                    _openParameters = GetCommand(ExternCommands.OpenParameters);

                return _openParameters;
            }
        }

        ICommand _reintegrateCommand;
        public ICommand ReintegrateCommand
        {
            get
            {
                if (_reintegrateCommand == null)
                    _reintegrateCommand = GetCommand(ExternCommands.Reintegrate);

                return _reintegrateCommand;
            }
        }

        ICommand _replaceCommand;
        public ICommand ReplaceCommand  
        {
            get
            {
                if (_replaceCommand == null)
                    _replaceCommand = GetCommand(ExternCommands.Replace);

                return _replaceCommand;
            }
        }

        ICommand _navigateToCommand;
        public ICommand NavigateToCommand
        {
            get
            {
                // Cached after the first read, like every command property here, so each read
                // returns the same instance.
                if (_navigateToCommand == null)
                    _navigateToCommand = GetCommand(ExternCommands.NavigateTo);
                return _navigateToCommand;
            }
        }

        ICommand _reload;
        public ICommand ReloadCommand
        {
            get
            {
                if (_reload == null)
                    _reload = GetCommand(ExternCommands.ReloadExtern);
                return _reload;
            }
        }

    }
}
