/*
 * Bridges change notifications from a BindableModel to WPF's INotifyPropertyChanged. The
 * constructor binds a callback to the model, and each property name the model reports is raised
 * again as PropertyChanged. Subclasses call OnPropertyChanged for their own properties, and both
 * routes marshal to the dispatcher of the thread that created the instance, so handlers run on
 * that thread.
 */
using BCFMCore;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Threading;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ObservableBase
{
    internal class ModelPropertyNotifier : INotifyPropertyChanged
    {
        private readonly BindableModel _model;
        private PropertyChangedEventHandler _propertyChanged;
        private readonly DNETPropertyChangedCallback _callback;
        private readonly Dispatcher _dispatcher;

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Subscribing is lock-free. The code reads the current delegate, builds the
                // combined one, and stores it only if the field still holds what was read.
                // Otherwise it retries with the newer value, so concurrent subscriptions are not
                // lost.
                PropertyChangedEventHandler propertyChangedEventHandler = _propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange(ref _propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = _propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    // Unsubscribing uses the same compare-and-swap retry loop, with
                    // Delegate.Remove in place of Combine.
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange(ref _propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelPropertyNotifier(BindableModel model)
        {
            _model = model;
            // The delegate is held in a readonly field, so the callback handed to Bind stays
            // referenced for as long as this notifier lives.
            _callback = new DNETPropertyChangedCallback(OnModelPropertyChanged);
            _model.Bind(_callback);
            // Dispatcher.CurrentDispatcher belongs to the constructing thread, so instances should
            // be created on the UI thread that owns the bound controls.
            _dispatcher = Dispatcher.CurrentDispatcher;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnModelPropertyChanged(PropertyChangedArgs args)
        {
            // The name passed on is whatever the model put in args.PropertyChanged, so it matches
            // only if the model uses the view model's property names.
            OnPropertyChanged(args.PropertyChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Dispatcher.Invoke is synchronous: a caller on another thread blocks until the
            // handlers have run, and a call on the dispatcher thread runs them inline.
            _dispatcher.Invoke(delegate
            {
                // The handler list is copied to a local first, so a concurrent unsubscribe between
                // the null check and the call cannot leave a null delegate to invoke.
                PropertyChangedEventHandler propertyChanged = this._propertyChanged;
                if (propertyChanged != null)
                {
                    propertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }, DispatcherPriority.Normal);
        }
    }
}
