/*
 * Holds view models of type T in an ObservableCollection, with a MultiSelectCollectionView over it
 * that keeps the selection. When items leave the collection, they are also taken out of the
 * selection. Renaming is tracked with each item's RenameActive flag and the EditingViewModels
 * list. New, Delete and Rename commands come from the command provider through GetCommand, while
 * the StartRename, CommitRename and AbortRename commands are local RelayCommands. All command
 * properties are created on first read and cached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using WpfControlsDll.Command;
using WpfControlsDll.util.Selection;
using System.Windows.Input;
using System.Collections;
using System.Collections.Specialized;

namespace WpfControlsDll.ViewModel
{
	public class ViewModelCollection<T> : ViewModelBase
		where T : ViewModelBase
	{
		#region Properties

		private List<T>  _editingViewModels;
		public List<T> EditingViewModels
		{
			get { return _editingViewModels; }
			set { _editingViewModels = value; }
		}

		private ObservableCollection<T>  _elemente;
		public ObservableCollection<T> Collection
		{
			get { return _elemente; }
			set { _elemente = value; }
		}


		private MultiSelectCollectionView<T>  _bindingCollection;
		public MultiSelectCollectionView<T> BindingCollection
		{
			get { return _bindingCollection; }
			set { _bindingCollection = value; }
		}

		#endregion

		public ViewModelCollection(ICommandProvider commandProvider) : base(commandProvider)
		{
			Collection = new ObservableCollection<T>();
			EditingViewModels = new List<T>();
			// The view is built over the same collection instance, so replacing Collection through
			// its setter later leaves the view and the change handler on the old one.
			BindingCollection = new MultiSelectCollectionView<T>(Collection);

			Collection.CollectionChanged += CollectionChanged;
		}

		#region CollectionChanged

		private void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch( e.Action )
			{
			case NotifyCollectionChangedAction.Remove:
				if( e.OldItems != null )
				{
					Unselect(e.OldItems.Cast<T>().ToList());
				}
				break;
			case NotifyCollectionChangedAction.Replace:
			case NotifyCollectionChangedAction.Reset:
				// Replace and Reset do not reliably name the lost items, so the selection is
				// checked against the collection. ToList takes a snapshot first, because removing
				// from the selection while enumerating it would throw.
				Unselect(SelectedViewModels.Where(vm => !Collection.Contains(vm)).ToList());
				break;
			}
		}
		#endregion

		#region Abhaengige Eigenschaften

		/// <summary>
		/// Returns the first selected item, or null when nothing is selected.
		/// </summary>
		public T SelectedItem
		{
			get
			{ 
				if( BindingCollection.SelectedItems.Count > 0 )
					return BindingCollection.SelectedItems[0];
				
				return null;
			}
		}

		/// <summary>
		/// Die selektierten ViewModels
		/// </summary>
		public IList<T> SelectedViewModels
		{
			get { return BindingCollection.SelectedItems; }
		}
		#endregion
		
		public virtual void EditItem( T vm )
		{
			BindingCollection.EditItem(vm);
		}

		public virtual void CommitEditItem()
		{
			BindingCollection.CommitEdit();
		}
		
		public virtual void CancelEditItem()
		{
			BindingCollection.CancelEdit();
		}
		
		#region Commands

		ICommand _newCommand;
		public ICommand NewCommand
		{
			get
			{
				if( _newCommand == null )
					_newCommand = GetCommand((int)eCmd.New);
				return _newCommand;
			}
		}

		ICommand _deleteCommand;
		public ICommand DeleteCommand
		{
			get
			{
				if( _deleteCommand == null )
					_deleteCommand = GetCommand((int)eCmd.Delete);
				return _deleteCommand;
			}
		}

		ICommand _startRenameCommand;
		public virtual ICommand StartRenameCommand
		{
			get
			{
				if( _startRenameCommand == null )
					_startRenameCommand = new RelayCommand(param => { if( param == null && SelectedViewModels.Count == 1 ) param = SelectedViewModels[0];
					                                           StartRename(param); },
					                                  								obj => ExecutePredicate(RenameCommand, obj));
				return _startRenameCommand;
			}
		}
		
		ICommand _commitRenameCommand;
		public virtual ICommand CommitRenameCommand
		{
			get
			{
				if( _commitRenameCommand == null )
					_commitRenameCommand = new RelayCommand(param => EndRename(param, true));
				return _commitRenameCommand;
			}
		}
		
		ICommand _abortRenameCommand;
		public virtual ICommand AbortRenameCommand
		{
			get
			{
				if( _abortRenameCommand == null )
					_abortRenameCommand = new RelayCommand(param => EndRename(param, false));
				return _abortRenameCommand;
			}
		}

		ICommand _renameCommand;
		public virtual ICommand RenameCommand
		{
			get
			{
				if( _renameCommand == null )
					_renameCommand = GetCommand((int)eCmd.Rename);
				return _renameCommand;
			}
		}
		#endregion

		#region Command Impl
		
		public void UnselectAll()
		{
			SelectedViewModels.Clear();
		}
		
		private void Unselect( System.Collections.IList list)
		{
			foreach( T vm in list )
				SelectedViewModels.Remove(vm);
		}
		
		private void Select( System.Collections.IList list)
		{
			foreach( T vm in list )
				SelectedViewModels.Add(vm);
		}
		
		/// <summary>
		/// Only acts on a T whose rename is active, so a second commit for the same item does
		/// nothing. This makes the repeated commits from selection changes and mouse clicks
		/// harmless.
		/// </summary>
		private void EndRename( object o, bool commit )
		{
			var vm = o as T;
			if( vm == null )
				return;
			
			if( vm.RenameActive )
			{
				if( commit )
				{
					// The flag is cleared before RenameCommand runs, so that command sees the item
					// out of edit mode.
					vm.RenameActive = false;
					ExecuteCommand(RenameCommand, o);
				}
				else
				{
					vm.AbortEditing();
				}
				
				EditingViewModels.Remove(vm);
			}
		}
		
		private void EndRename( System.Collections.IList c, bool commit )
		{
			foreach( T b in c )
				EndRename(b, commit);
		}
		
		/// <summary>
		/// A null or non-T argument is ignored. Otherwise the item joins EditingViewModels before
		/// its flag is set.
		/// </summary>
		private void StartRename( object o)
		{
			var vm = o as T;
			if( vm == null )
				return;
			
			EditingViewModels.Add(vm);
			vm.RenameActive = true;
		}

		#endregion
	}
}
