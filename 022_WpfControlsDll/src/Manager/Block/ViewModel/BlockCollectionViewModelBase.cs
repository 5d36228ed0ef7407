/*
 * Gives a view-model collection five drag-and-drop commands. Each is asked from the base
 * collection's GetCommand by its id in DragableViewModelCollectionCommands on first read and kept
 * in a field, so later reads return the same command. The ids continue after eCmd.Max_ (Rename,
 * 3): DragStart 4, DragEnter 5, DragOver 6, Drop 7, DragLeave 8.
 */
using System.Windows.Input;

using WpfControlsDll.ViewModel;
using WpfControlsDll.util;

namespace WpfControlsDll.Manager.Block.ViewModel
{
    /// <summary>
    /// Collection of references keyed by TKey whose items can be dragged; the drag-and-drop
    /// commands come from the command provider like all others.
    /// </summary>
    public abstract class BlockCollectionViewModelBase<TVM, TKey> : ViewModelCollection<TVM>, IDragDropHandler
        where TVM : DataViewModel<TKey>
    {
        /// <summary>
        /// The provider goes to the base collection, whose GetCommand the five properties below
        /// use.
        /// </summary>
        protected BlockCollectionViewModelBase(WpfControlsDll.Command.ICommandProvider commandProvider) : base(commandProvider)
        {
        }

        ICommand _dragStart;
        public ICommand DragStart
        {
            get
            {
                // The field stays null while GetCommand returns null, so each read asks again
                // until a command comes back.
                if (_dragStart == null)
                    _dragStart = GetCommand(DragableViewModelCollectionCommands.DragStart);
                return _dragStart;
            }
        }

        ICommand _dragEnter;
        public ICommand DragEnter
        {
            get
            {
                if (_dragEnter == null)
                    _dragEnter = GetCommand(DragableViewModelCollectionCommands.DragEnter);
                return _dragEnter;
            }
        }

        ICommand _dragOver;
        public ICommand DragOver
        {
            get
            {
                if (_dragOver == null)
                    _dragOver = GetCommand(DragableViewModelCollectionCommands.DragOver);
                return _dragOver;
            }
        }

        ICommand _drop;
        public ICommand Drop
        {
            get
            {
                if (_drop == null)
                    _drop = GetCommand(DragableViewModelCollectionCommands.Drop);
                return _drop;
            }
        }

        ICommand _dragLeave;
        public ICommand DragLeave
        {
            get
            {
                // DragLeave, id 8, is also DragableViewModelCollectionCommands.Max_, the id that
                // derived command lists continue from.
                if (_dragLeave == null)
                    _dragLeave = GetCommand(DragableViewModelCollectionCommands.DragLeave);
                return _dragLeave;
            }
        }
    }
}
