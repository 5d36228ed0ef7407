using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using WpfControlsDll.ViewModel;

namespace WpfControlsDll.util.Selection
{
	/// <summary>
	/// Collection view holding a selection of its own: <see cref="SelectedItems"/>, the items'
	/// Selected flags and the selection of every selector showing the view are kept the same.
	/// </summary>
	public class MultiSelectCollectionView<T> : ListCollectionView, IMultiSelectCollectionView
		where T : ViewModelBase
	{
		private readonly List<Selector> controls = new List<Selector>();
		/// <summary>
		/// The selection as it was before the last change of <see cref="SelectedItems"/>.
		/// </summary>
		private readonly List<T> lastSelection = new List<T>();
		private bool updatingControls;

		public MultiSelectCollectionView(IList list) : base(list)
		{
			SelectedItems = new ObservableCollection<T>();
			SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;

			foreach (T item in list)
				item.PropertyChanged += Item_PropertyChanged;
			if (list is INotifyCollectionChanged observable)
				observable.CollectionChanged += Source_CollectionChanged;
		}

		/// <summary>
		/// The selected items in the order they were selected.
		/// </summary>
		public ObservableCollection<T> SelectedItems { get; private set; }

		/// <summary>
		/// Raised after <see cref="SelectedItems"/> changed, with the removed and added items.
		/// </summary>
		public event SelectionChangedEventHandler SelectionChanged;

		#region IMultiSelectCollectionView
		void IMultiSelectCollectionView.AddControl(Selector selector)
		{
			controls.Add(selector);
			SetSelection(selector);
			selector.SelectionChanged += Control_SelectionChanged;
		}

		void IMultiSelectCollectionView.RemoveControl(Selector selector)
		{
			if (controls.Remove(selector))
				selector.SelectionChanged -= Control_SelectionChanged;
		}
		#endregion

		private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
				foreach (T item in e.OldItems)
					item.PropertyChanged -= Item_PropertyChanged;
			if (e.NewItems != null)
				foreach (T item in e.NewItems)
					item.PropertyChanged += Item_PropertyChanged;
		}

		/// <summary>
		/// An item selected or unselected through its flag joins or leaves the selection.
		/// </summary>
		private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			T item = sender as T;
			if (item == null || e.PropertyName != "Selected")
				return;

			if (item.Selected && !SelectedItems.Contains(item))
				SelectedItems.Add(item);
			else if (!item.Selected)
				SelectedItems.Remove(item);
		}

		private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// A Clear reports no old items, so the change is worked out from the last selection.
			List<T> removed = lastSelection.Except(SelectedItems).ToList();
			List<T> added = SelectedItems.Except(lastSelection).ToList();
			lastSelection.Clear();
			lastSelection.AddRange(SelectedItems);

			foreach (T item in removed)
				item.Selected = false;
			foreach (T item in added)
				item.Selected = true;

			if (!updatingControls)
				foreach (Selector control in controls)
					SetSelection(control);

			SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removed, added));
		}

		/// <summary>
		/// A selection made in one control goes to the view and from there to the other controls.
		/// </summary>
		private void Control_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (updatingControls || e.OriginalSource != sender)
				return;

			updatingControls = true;
			try
			{
				foreach (T item in e.RemovedItems.OfType<T>())
					SelectedItems.Remove(item);
				foreach (T item in e.AddedItems.OfType<T>())
					if (!SelectedItems.Contains(item))
						SelectedItems.Add(item);

				foreach (Selector control in controls)
					if (control != sender)
						SetSelection(control);
			}
			finally
			{
				updatingControls = false;
			}
		}

		private void SetSelection(Selector selector)
		{
			bool updating = updatingControls;
			updatingControls = true;
			try
			{
				IList selected = (selector as ListBox)?.SelectionMode == SelectionMode.Single ? null
					: (selector as ListBox)?.SelectedItems ?? (selector as MultiSelector)?.SelectedItems;
				if (selected == null)
				{
					selector.SelectedItem = SelectedItems.FirstOrDefault();
					return;
				}
				selected.Clear();
				foreach (T item in SelectedItems)
					selected.Add(item);
			}
			finally
			{
				updatingControls = updating;
			}
		}
	}
}
