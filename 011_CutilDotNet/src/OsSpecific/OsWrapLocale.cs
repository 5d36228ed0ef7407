using System;

namespace CutilDotNet.OsSpecific
{
    /// <summary>
    /// A Class that allows the Dispose pattern to set and restore process locale
    /// Use thoughtfully
    /// </summary>

    public class OsWrapLocale : IDisposable
    {
        /// <summary>
        /// Stays at its default when no BackupLocale handler exists, and is still passed to
        /// RestoreLocale.
        /// </summary>
        private IntPtr localeObject;


        /// <summary>
        /// Raised on construction to back up the current locale and set a safe one
        /// </summary>
        public static event BackupLocaleEventHandler BackupLocale;
        /// <summary>
        /// Restores Calls from BackupLocale event
        /// </summary>
        public static event RestoreLocaleEventHandler RestoreLocale;

        //Assign the Handlers to Delegates
        public delegate IntPtr BackupLocaleEventHandler();
        /// <summary>
        /// Both events are static, so their handlers serve every instance.
        /// </summary>
        public delegate void RestoreLocaleEventHandler(IntPtr localeObject);

        //Constructor
        public OsWrapLocale()
        {
            //Raise the Handler's Event if it exists
            if (BackupLocale != null)
            {
                // With several BackupLocale handlers subscribed, only the last handler's return
                // value is kept.
                localeObject = BackupLocale();
            }
        }
        //Finalizer
        ~OsWrapLocale()
        {
            // Without a Dispose call, the restore runs here on the finalizer thread, whenever the
            // garbage collector chooses.
            Dispose();
        }
        //Implementation of Dispose - restore the locale and suppress the finalizer
        public void Dispose()
        {
            //Raise the Handler's Event if it exists
            if (RestoreLocale != null)
            {
                RestoreLocale(localeObject);
            }

            //No need to finalize, since we already are
            GC.SuppressFinalize(this);
        }
    }
}
