/*
 * Enumerates connection setup modes: unknown, passive, active, and a marker for unsupported
 * setups.
 */
namespace ConnectionSetups
{
    internal enum ConnectionSetupType
    {
        connectionSetupTypeUnknown       	=0,
        connectionSetupTypePassive       	=1,
        connectionSetupTypeActive        	=2,
        connectionSetupTypeNotSupported  	=3
    };
}
