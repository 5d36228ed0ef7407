/*
 * Counts revisions from zero, and only Inc changes Version, raising it by one per call.
 */
using System;
using System.Windows.Forms;

namespace arDotNet.Provider.Cad
{
    public class DataRevision
    {
        public int Version { get; private set; }
        
        public DataRevision()
        {
            Version = 0;
        }

        public void Inc()
        {
            Version++;
        }
    }
}
