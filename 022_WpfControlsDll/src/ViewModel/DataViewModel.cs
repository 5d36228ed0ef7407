/*
 * Holds a single value of type E on top of the base view model, raising a property-changed
 * notification for Data only when the new value differs by object.Equals, and carrying that value
 * over when state is copied to another view model of the same element type.
 */
using System;
using System.Runtime.CompilerServices;
using WpfControlsDll.Command;

namespace WpfControlsDll.ViewModel
{
    public abstract class DataViewModel<E> : ViewModelBase, IDataViewModel<E>
    {
        private E data;

        public DataViewModel(ICommandProvider commandProvider)
        : this("", commandProvider)
        {
        }

        public DataViewModel(string displayName, ICommandProvider commandProvider)
        : base(displayName, commandProvider)
        {
        }

        public E Data
        {
            get
            {
                return data;
            }

            set
            {
                if (!object.Equals(data, value))
                {
                    data = value;
                    OnPropertyChanged(nameof(Data));
                }
            }
        }

        protected override void CopyTo(ViewModelBase dest)
        {
            base.CopyTo(dest);

            // A destination of any other kind receives only the base state.
            if(dest is DataViewModel<E> dataViewModel)
            {
                dataViewModel.Data = Data;
            }
        }
    }
}
