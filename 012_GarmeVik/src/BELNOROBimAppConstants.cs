/*
 * Holds the fixed values the service client reads: the application identity and language sent when
 * a session opens, the binding name, the default endpoint, and the help and about pages.
 */
using System;

namespace GarmeVik
{
    public class BELNOROBimAppConstants
    {
        public static Guid ApplicationGuid = new Guid("00000000-0000-0000-0000-000000000000");
        public const string DefaultLanguage = "deu";
        public const string ServiceName = "BIMServiceSoap";
        /// <summary>
        /// Host setting (appSettings) that overrides ServiceAddress.
        /// </summary>
        public const string ServiceAddressSetting = "BELNOROBimServiceAddress";
        /// <summary>
        /// Used only when the host's appSettings has no entry under ServiceAddressSetting; an https
        /// scheme turns on transport security.
        /// </summary>
        public const string ServiceAddress = "https://bim.api.belnoro-online.de/Service/V2/BIMService.asmx";
        public const string UrlHelp = "https://www.belnoro-bim.de/Public/Tutorial.aspx?ref=PELVOLIN";
        public const string UrlAbout = "https://www.belnoro-bim.de/?ref=PELVOLIN";
    }
}
