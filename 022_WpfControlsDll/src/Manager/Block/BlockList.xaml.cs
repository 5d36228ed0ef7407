/*
 * Code-behind for a block list that turns mouse and keyboard input on the list into commands on
 * the BlockCollectionViewModel taken from the DataContext. Every handler that runs a command reads
 * the view model through the ViewModel property, so the DataContext must be a
 * BlockCollectionViewModel when input arrives. Renaming follows one cycle: F2 starts it, Return
 * commits it, Escape aborts it, and losing the selection or pressing the mouse commits it. The
 * ReadOnly property turns off the context menu and makes the double-click and key handlers return
 * early.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using WpfControlsDll.Manager.Block.ViewModel;
using WpfControlsDll.util;
using WpfControlsDll.Controls.Basic;
using WpfControlsDll.ViewModel;

namespace WpfControlsDll.Manager.Block
{
	/// <summary>
	/// Interaction logic for BlockList.xaml
	/// </summary>
	public partial class BlockList : BlockListControl
	{
		DragDropManager<ListViewItem> dragDrop;

		#region Properties

		#region ReadOnly
		/// <summary>
		/// The change callback passes the new value to ReadOnlyChanged and ignores senders that are
		/// not a BlockList and values that are not bool.
		/// </summary>
		public static readonly DependencyProperty ReadOnlyProperty =
			DependencyProperty.Register("ReadOnly", typeof(bool), typeof(BlockList),
			                            new FrameworkPropertyMetadata((o, e) =>
			                                                          {
			                                                          	BlockList list = o as BlockList;
			                                                          	if( list == null )
			                                                          		return;
			                                                          	
			                                                          	bool? value = e.NewValue as bool?;
			                                                          	
			                                                          	if( !value.HasValue )
			                                                          		return;
			                                                          	
			                                                          	list.ReadOnlyChanged(value.Value);
			                                                          }));

		public bool ReadOnly
		{
			get { return (bool)GetValue(ReadOnlyProperty); }
			set { SetValue(ReadOnlyProperty, value); }
		}
		#endregion

		#region List
		protected override ItemsControl ListControl
		{
			get { return blockList; }
		}
		#endregion
		#endregion
		
		#region Konstruktor/Destruktor
		public BlockList()
		{
			InitializeComponent();

			// WPF does not run the change callback for the default value false, so the enabled
			// context menu is set up here by hand.
			ReadOnlyChanged(false);
		}
		
		void ReadOnlyChanged(bool value)
		{
			if( value )
				AttachedContextMenu.SetEnabled(blockList, false);
			else
				AttachedContextMenu.SetEnabled(blockList, true);
		}
		#endregion
		
		#region DragDrop
		void BlockControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			dragDrop = new DragDropManager<ListViewItem>(blockList, e.NewValue as BlockCollectionViewModel);
			dragDrop.UseOriginalDragImageSize = true;
		}
		#endregion

		BlockCollectionViewModel ViewModel
		{
			get { return DataContext as BlockCollectionViewModel; }
		}
		#region Events: MouseDoubleClick/KeyUp

		/// <summary>
		/// Double-clicking a selected BlockViewModel flips its Act state through ActivateCommand or
		/// DeactivateCommand, and the event is consumed only when such a block was selected.
		/// </summary>
		void blockList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if( ReadOnly )
				return;
			
			BlockViewModel block = blockList.SelectedItem as BlockViewModel;
			
			if( block != null )
			{
				if( !block.Act )
				{
					ViewModel.ExecuteCommand	(ViewModel.ActivateCommand, block);
				}
				else
				{
					ViewModel.ExecuteCommand	(ViewModel.DeactivateCommand, block);
				}
				e.Handled = true;
			}
		}

		#region BlockList_KeyUp
		void blockList_KeyUp(object sender, KeyEventArgs e)
		{
			if( ReadOnly )
				return;
			
			BlockViewModelBase block = blockList.SelectedItem as BlockViewModelBase;
			
			// The event is marked handled up front and released in the default branch, so only
			// Escape, Return and F2 are consumed. The selected block may be null here and is
			// passed on as it is.
			e.Handled = true;
			
			switch( e.Key )
			{
				case Key.Escape:
					ViewModel.ExecuteCommand(ViewModel.AbortRenameCommand, block);

					// Grauer Rand entfernen - Workaround?
					blockList.SelectedItems.Clear();
					break;

				case Key.Return:
					ViewModel.ExecuteCommand(ViewModel.CommitRenameCommand, block);
					break;

				case Key.F2:
					ViewModel.ExecuteCommand(ViewModel.StartRenameCommand, block);
					break;

				default:
					e.Handled = false;
					break;
			}
		}
		#endregion
		/// <summary>
		/// Each item leaving the selection gets a CommitRenameCommand, so moving to another item
		/// finishes an open rename.
		/// </summary>
		void blockList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Beim Unselect wird evtl. aktuelle Editiervorgang abgeschlossen
			foreach( ViewModelBase vm in e.RemovedItems )
			{
				ViewModel.ExecuteCommand(ViewModel.CommitRenameCommand, vm);	
			}
		}
		
		void blockList_MouseDown(object sender, MouseButtonEventArgs e)
		{
			BlockViewModel block = blockList.SelectedItem as BlockViewModel;

			if( block != null )
			{
				ViewModel.ExecuteCommand(ViewModel.CommitRenameCommand, block);
			}
			// Bei Mouseclick wird der gerade editierende Block abgeschlossen
		}

		void blockList_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if( e.ChangedButton != MouseButton.Middle )
				return;
			
			// The click may land on a child element inside the row, so the code walks up from the
			// original source to the ListViewItem that holds it.
			var item = WpfControlsDll.util.TreeHelper.FindAnchestor<ListViewItem>(e.OriginalSource as DependencyObject);
			if( item != null )
			{
				// Abbruch, wenn das Item nicht BlockControl ist
				BlockViewModel block = item.DataContext as BlockViewModel;
				if( block != null )
				{
					// Clearing the selection first leaves the middle-clicked block as the only
					// selected one when ActivateCommand runs. Its parameter is the bool from the
					// middle-button state check.
					ViewModel.UnselectAll();
					block.Selected = true;
					ViewModel.ExecuteCommand(ViewModel.ActivateCommand, e.MiddleButton == MouseButtonState.Pressed);
				}
			}
			
		}

		#endregion
	}
}
