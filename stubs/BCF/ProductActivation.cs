// Stand-in for the licence service BCF_Manager signs in with (compiled into BCF_Manager).
// The service and its add-on are not in the tree. This stand-in always refuses: the product is
// not activated, the user is not a paying user and no e-mail is known.

namespace BCFLicenseManager
{
    internal enum ActivationExitCode
    {
        Success,
        NotActivated
    }

    internal class ProductActivation
    {
        internal ProductActivation(string serviceId, string activationInfo, string language)
        {
        }

        internal bool IsActivated => false;

        internal bool BCFMPaidUser => false;

        internal string UserEmail => string.Empty;

        internal ActivationExitCode ExitCode => ActivationExitCode.NotActivated;
    }
}
