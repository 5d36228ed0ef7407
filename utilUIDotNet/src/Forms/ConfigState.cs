using System;

namespace utilUIDotNet.Forms
{
    /// <summary>
    /// What a form keeps between its openings and which window buttons it shows.
    /// </summary>
    [Flags]
    public enum ConfigState
    {
        /// <summary>Nothing is kept.</summary>
        Normal = 0,
        /// <summary>LoadUIConfig runs when the form loads and SaveUIConfig when it closes.</summary>
        LOADSAVE = 1,
        /// <summary>The window position and size are kept in the registry.</summary>
        REGISTRY_POSITION = 2,
        /// <summary>The window position is kept from one opening to the next, as with REGISTRY_POSITION.</summary>
        FIRST_CALL = 4,
        Maximizable = 8,
        Minimizable = 16,
        /// <summary>Settings and position are kept under the form's own registry key.</summary>
        configRegKey = LOADSAVE | REGISTRY_POSITION,
    }
}
