namespace ArCpi
{
    partial class CpiProgressBar
    {
        /// <summary>
        /// Starts the CAD program's progress meter over count steps.
        /// </summary>
        public unsafe CpiProgressBar(int count)
        {
            @lock = new object();
            mNativeClass = CiProgress.Create(count);
        }

        /// <summary>
        /// One step further; called from the parallel workers.
        /// </summary>
        public unsafe void Progress()
        {
            lock (@lock)
            {
                if (mNativeClass != null)
                    mNativeClass->Step();
            }
        }

        unsafe void DestroyClass()
        {
            lock (@lock)
            {
                if (mNativeClass != null)
                    CiProgress.Destroy(mNativeClass);
                mNativeClass = null;
            }
        }
    }
}
