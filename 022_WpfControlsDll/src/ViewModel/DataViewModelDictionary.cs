/*
 * Keeps a lookup from each view model's Data to the view model in step with an
 * ObservableCollection by mirroring its change events. Attach does not copy items already in the
 * collection, so only later changes and Reset rebuilds fill the dictionary. Dispose calls Detach
 * to unsubscribe.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace WpfControlsDll.ViewModel
{
	public class DataViewModelDictionary<Data,DataViewModel> : Dictionary<Data,DataViewModel>, IDisposable
		where DataViewModel : IDataViewModel<Data>
	{
		ObservableCollection<DataViewModel> _collection;
		#region Konstruktor
		public DataViewModelDictionary()
		{
		}
		#endregion
		
		/// <summary>
		/// The collection must not be null, since its event is subscribed right away.
		/// </summary>
		public void Attach( ObservableCollection<DataViewModel> collection)
		{
			_collection = collection;
			_collection.CollectionChanged += _collection_CollectionChanged;
		}
		
		public void Detach()
		{
			if( _collection == null )
				return;
			
			_collection.CollectionChanged -= _collection_CollectionChanged;
			_collection = null;
		}
		
		void _collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch( e.Action )
			{
				case NotifyCollectionChangedAction.Add:
					// Dictionary.Add throws ArgumentException when two view models share the same
					// Data value, while Remove of a missing key just does nothing.
					if( e.NewItems != null )
						foreach( DataViewModel vm in e.NewItems )
							base.Add(vm.Data, vm);
					// Move needs no change to the lookup.
					break;
					
				case NotifyCollectionChangedAction.Remove:
					if( e.OldItems != null )
						foreach( DataViewModel vm in e.OldItems )
							base.Remove(vm.Data);
					break;
					
				case NotifyCollectionChangedAction.Replace:
					if( e.OldItems != null )
						foreach( DataViewModel vm in e.OldItems )
							base.Remove(vm.Data);
					if( e.NewItems != null )
						foreach( DataViewModel vm in e.NewItems )
							base.Add(vm.Data, vm);
					break;
					
				// A reset gives no item lists, so the lookup is rebuilt from the collection as it
				// stands after the change.
				case NotifyCollectionChangedAction.Reset:
					base.Clear();
					if( _collection != null )
						foreach( DataViewModel vm in _collection )
							base.Add(vm.Data, vm);
					break;
			}
		}
		
		#region IDisposable implementation
		public void Dispose()
		{
			OnDispose();
		}
		protected virtual void OnDispose()
		{
			Detach();
		}
		
		#endregion
	}
}
