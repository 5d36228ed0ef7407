/*
 * Adapts PropertyChangedCallback to a delegate: each OnModelPropertyChanged call passes its
 * arguments unchanged to the PropertyUpdated delegate given at construction.
 */
namespace BCFMCore
{
    public class DNETPropertyChangedCallback : PropertyChangedCallback
    {
        public DNETPropertyChangedCallback(PropertyUpdated callback)
        {
            _callback = callback;
        }

        private readonly PropertyUpdated _callback;

        public override void OnModelPropertyChanged(PropertyChangedArgs eventArgs)
        {
            // A null delegate makes this call throw NullReferenceException.
            _callback(eventArgs);
        }
    }
}
