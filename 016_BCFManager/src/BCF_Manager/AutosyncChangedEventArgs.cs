/*
 * Carries a boolean Enabled flag, set once in the constructor, to event handlers.
 */
using System;

namespace BCF_Manager
{
    public class AutosyncChangedEventArgs : EventArgs
    {
        public bool Enabled { get; private set; }

        public AutosyncChangedEventArgs(bool enabled)
        {
            Enabled = enabled;
        }
    }
}
