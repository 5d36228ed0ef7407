// The service reference's data types and client, written from the contract in Reference.cs
// (SOAP 1.1, XmlSerializer) and the members its callers use.
namespace GarmeVik.BELNOROBimServiceReference {
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMSession {
        /// <summary>
        /// Order=0 makes this the first child element of the session type. Its Guid is the same
        /// type as the SessionId argument taken by EndSession and the other session calls.
        /// </summary>
        [XmlElement(Order=0)]
        public System.Guid Id { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public abstract class BIMElementWorkItemBase {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class DINSPECFeatureSet {
        /// <summary>
        /// XmlSerializer writes members in ascending Order, so this element comes before
        /// FeatureValues.
        /// </summary>
        [XmlElement(Order=0)]
        public System.Guid ElementId { get; set; }
        /// <summary>
        /// Serialized as a wrapper element with one child per entry. The item type is abstract, so
        /// each entry is one of the domain or numeric subclasses listed by XmlInclude and carries
        /// an xsi:type attribute naming it. A null array is left out of the message.
        /// </summary>
        [XmlArray(Order=1)]
        public DINSPECFeatureValueIdentification[] FeatureValues { get; set; }
    }

    /// <remarks/>
    [XmlInclude(typeof(DINSPECDomainFeatureValueIdentification))]
    [XmlInclude(typeof(DINSPECNumericFeatureValueIdentification))]
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public abstract class DINSPECFeatureValueIdentification {
        /// <summary>
        /// Both subclasses inherit this property. XmlSerializer writes base-class members before
        /// derived ones, so FeatureId comes before ValueId or Value even though those also carry
        /// Order=0.
        /// </summary>
        [XmlElement(Order=0)]
        public System.Guid FeatureId { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class DINSPECDomainFeatureValueIdentification : DINSPECFeatureValueIdentification {
        /// <summary>
        /// Identifies the chosen value by a Guid; the numeric subclass carries a decimal instead.
        /// </summary>
        [XmlElement(Order=0)]
        public System.Guid ValueId { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class DINSPECNumericFeatureValueIdentification : DINSPECFeatureValueIdentification {
        /// <summary>
        /// decimal keeps the number exact through the XML text form, which XmlSerializer writes and
        /// reads without regard to culture. For example, 2.5 always travels as "2.5".
        /// </summary>
        [XmlElement(Order=0)]
        public decimal Value { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMBeginSessionResult {
        /// <summary>
        /// Stays null if the response holds no Session element, because XmlSerializer leaves the
        /// property of an absent element at its default.
        /// </summary>
        [XmlElement(Order=0)]
        public BIMSession Session { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMEndSessionResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMGetBIMElementDescriptionResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMGetBIMElementTaxonomiesResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMGetBIMElementWorkItemsPricingResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMGetCurrentBIMKeyResult {
        /// <summary>
        /// The key comes back as a string, the same type that every BIMKey parameter of the client
        /// takes.
        /// </summary>
        [XmlElement(Order=0)]
        public string BIMKey { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMGetCurrentRegionResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMGetDINSPECFeaturesResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMGetDataLanguagesResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMGetRegionsResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMInitializeGuiResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMIsBIMKeyUpdateAvailableResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMPresetGuiBIMKeyResult {
        /// <summary>
        /// Like the home preset below, this result carries only a URL string for the GUI.
        /// </summary>
        [XmlElement(Order=0)]
        public string GuiUrl { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMPresetGuiHomeResult {
        /// <summary>
        /// Null when the response has no GuiUrl element.
        /// </summary>
        [XmlElement(Order=0)]
        public string GuiUrl { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMPresetGuiSearchResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMPresetGuiShopResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMPresetGuiTaxonomyResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMSetCurrentRegionResult {
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMSetDINSPECFeaturesResult {
        /// <summary>
        /// Setting features returns a key string in the same form as the one GetCurrentBIMKey
        /// returns.
        /// </summary>
        [XmlElement(Order=0)]
        public string BIMKey { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://bim-provider.example/BIMService/V1")]
    public class BIMUpdateBIMKeyResult {
    }

    /// <summary>
    /// Joins the service contract with IClientChannel, so a channel of this type can make the calls
    /// and can also be opened, closed or aborted.
    /// </summary>
    public interface BIMServiceSoapChannel : BIMServiceSoap, System.ServiceModel.IClientChannel {
    }

    public partial class BIMServiceSoapClient : System.ServiceModel.ClientBase<BIMServiceSoap>, BIMServiceSoap {

        /// <summary>
        /// Binding and address both come from the caller, so this constructor reads no endpoint
        /// from configuration. ClientBase creates the underlying channel the first time Channel is
        /// used.
        /// </summary>
        public BIMServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Takes an application Guid instead of a session; GetRegions and BeginSession are the
        /// other calls that do the same.
        /// </summary>
        public BIMGetDataLanguagesResult GetDataLanguages(System.Guid ApplicationId) {
            return base.Channel.GetDataLanguages(ApplicationId);
        }

        /// <summary>
        /// Each Async method returns the channel's Task without awaiting it. The Task completes
        /// with the same result type as the matching synchronous call.
        /// </summary>
        public System.Threading.Tasks.Task<BIMGetDataLanguagesResult> GetDataLanguagesAsync(System.Guid ApplicationId) {
            return base.Channel.GetDataLanguagesAsync(ApplicationId);
        }

        /// <summary>
        /// Needs no session, like GetDataLanguages, and is keyed by the same ApplicationId.
        /// </summary>
        public BIMGetRegionsResult GetRegions(System.Guid ApplicationId) {
            return base.Channel.GetRegions(ApplicationId);
        }

        public System.Threading.Tasks.Task<BIMGetRegionsResult> GetRegionsAsync(System.Guid ApplicationId) {
            return base.Channel.GetRegionsAsync(ApplicationId);
        }

        /// <summary>
        /// Login, password, application Guid and data language go to the service as string and Guid
        /// parameters. The session Guid is then read from the result's Session.Id.
        /// </summary>
        public BIMBeginSessionResult BeginSession(string Login, string Password, System.Guid ApplicationId, string DataLanguage) {
            return base.Channel.BeginSession(Login, Password, ApplicationId, DataLanguage);
        }

        public System.Threading.Tasks.Task<BIMBeginSessionResult> BeginSessionAsync(string Login, string Password, System.Guid ApplicationId, string DataLanguage) {
            return base.Channel.BeginSessionAsync(Login, Password, ApplicationId, DataLanguage);
        }

        /// <summary>
        /// Takes the Guid from BeginSessionResult.Session.Id; nothing in this client keeps or
        /// clears that Guid after the call.
        /// </summary>
        public BIMEndSessionResult EndSession(System.Guid SessionId) {
            return base.Channel.EndSession(SessionId);
        }

        public System.Threading.Tasks.Task<BIMEndSessionResult> EndSessionAsync(System.Guid SessionId) {
            return base.Channel.EndSessionAsync(SessionId);
        }

        /// <summary>
        /// CallbackUrl and NavigateCallback are passed on unchanged, and the bool is sent as an
        /// xs:boolean.
        /// </summary>
        public BIMInitializeGuiResult InitializeGui(System.Guid SessionId, string CallbackUrl, bool NavigateCallback) {
            return base.Channel.InitializeGui(SessionId, CallbackUrl, NavigateCallback);
        }

        public System.Threading.Tasks.Task<BIMInitializeGuiResult> InitializeGuiAsync(System.Guid SessionId, string CallbackUrl, bool NavigateCallback) {
            return base.Channel.InitializeGuiAsync(SessionId, CallbackUrl, NavigateCallback);
        }

        /// <summary>
        /// Reads the session's current region; SetCurrentRegion below changes it by a string
        /// RegionId.
        /// </summary>
        public BIMGetCurrentRegionResult GetCurrentRegion(System.Guid SessionId) {
            return base.Channel.GetCurrentRegion(SessionId);
        }

        public System.Threading.Tasks.Task<BIMGetCurrentRegionResult> GetCurrentRegionAsync(System.Guid SessionId) {
            return base.Channel.GetCurrentRegionAsync(SessionId);
        }

        /// <summary>
        /// RegionId is a string and is passed as given, together with the session Guid.
        /// </summary>
        public BIMSetCurrentRegionResult SetCurrentRegion(System.Guid SessionId, string RegionId) {
            return base.Channel.SetCurrentRegion(SessionId, RegionId);
        }

        public System.Threading.Tasks.Task<BIMSetCurrentRegionResult> SetCurrentRegionAsync(System.Guid SessionId, string RegionId) {
            return base.Channel.SetCurrentRegionAsync(SessionId, RegionId);
        }

        /// <summary>
        /// Its result carries the GUI address as the GuiUrl string.
        /// </summary>
        public BIMPresetGuiHomeResult PresetGuiHome(System.Guid SessionId) {
            return base.Channel.PresetGuiHome(SessionId);
        }

        public System.Threading.Tasks.Task<BIMPresetGuiHomeResult> PresetGuiHomeAsync(System.Guid SessionId) {
            return base.Channel.PresetGuiHomeAsync(SessionId);
        }

        /// <summary>
        /// Phrase is sent as given; this client does not trim or check it.
        /// </summary>
        public BIMPresetGuiSearchResult PresetGuiSearch(System.Guid SessionId, string Phrase) {
            return base.Channel.PresetGuiSearch(SessionId, Phrase);
        }

        public System.Threading.Tasks.Task<BIMPresetGuiSearchResult> PresetGuiSearchAsync(System.Guid SessionId, string Phrase) {
            return base.Channel.PresetGuiSearchAsync(SessionId, Phrase);
        }

        /// <summary>
        /// Type and Value are two free strings, passed through in this order.
        /// </summary>
        public BIMPresetGuiTaxonomyResult PresetGuiTaxonomy(System.Guid SessionId, string Type, string Value) {
            return base.Channel.PresetGuiTaxonomy(SessionId, Type, Value);
        }

        public System.Threading.Tasks.Task<BIMPresetGuiTaxonomyResult> PresetGuiTaxonomyAsync(System.Guid SessionId, string Type, string Value) {
            return base.Channel.PresetGuiTaxonomyAsync(SessionId, Type, Value);
        }

        /// <summary>
        /// Takes only the session Guid, like PresetGuiHome.
        /// </summary>
        public BIMPresetGuiShopResult PresetGuiShop(System.Guid SessionId) {
            return base.Channel.PresetGuiShop(SessionId);
        }

        public System.Threading.Tasks.Task<BIMPresetGuiShopResult> PresetGuiShopAsync(System.Guid SessionId) {
            return base.Channel.PresetGuiShopAsync(SessionId);
        }

        /// <summary>
        /// As with PresetGuiHome, the result's GuiUrl holds the address string, here for the given
        /// BIMKey.
        /// </summary>
        public BIMPresetGuiBIMKeyResult PresetGuiBIMKey(System.Guid SessionId, string BIMKey) {
            return base.Channel.PresetGuiBIMKey(SessionId, BIMKey);
        }

        public System.Threading.Tasks.Task<BIMPresetGuiBIMKeyResult> PresetGuiBIMKeyAsync(System.Guid SessionId, string BIMKey) {
            return base.Channel.PresetGuiBIMKeyAsync(SessionId, BIMKey);
        }

        /// <summary>
        /// Reads the session's current key into BIMGetCurrentBIMKeyResult.BIMKey.
        /// </summary>
        public BIMGetCurrentBIMKeyResult GetCurrentBIMKey(System.Guid SessionId) {
            return base.Channel.GetCurrentBIMKey(SessionId);
        }

        public System.Threading.Tasks.Task<BIMGetCurrentBIMKeyResult> GetCurrentBIMKeyAsync(System.Guid SessionId) {
            return base.Channel.GetCurrentBIMKeyAsync(SessionId);
        }

        /// <summary>
        /// This call and the next three reads all take the session Guid and a BIMKey string, passed
        /// in that order.
        /// </summary>
        public BIMGetBIMElementDescriptionResult GetBIMElementDescription(System.Guid SessionId, string BIMKey) {
            return base.Channel.GetBIMElementDescription(SessionId, BIMKey);
        }

        public System.Threading.Tasks.Task<BIMGetBIMElementDescriptionResult> GetBIMElementDescriptionAsync(System.Guid SessionId, string BIMKey) {
            return base.Channel.GetBIMElementDescriptionAsync(SessionId, BIMKey);
        }

        public BIMGetBIMElementTaxonomiesResult GetBIMElementTaxonomies(System.Guid SessionId, string BIMKey) {
            return base.Channel.GetBIMElementTaxonomies(SessionId, BIMKey);
        }

        public System.Threading.Tasks.Task<BIMGetBIMElementTaxonomiesResult> GetBIMElementTaxonomiesAsync(System.Guid SessionId, string BIMKey) {
            return base.Channel.GetBIMElementTaxonomiesAsync(SessionId, BIMKey);
        }

        public BIMGetBIMElementWorkItemsPricingResult GetBIMElementWorkItemsPricing(System.Guid SessionId, string BIMKey) {
            return base.Channel.GetBIMElementWorkItemsPricing(SessionId, BIMKey);
        }

        public System.Threading.Tasks.Task<BIMGetBIMElementWorkItemsPricingResult> GetBIMElementWorkItemsPricingAsync(System.Guid SessionId, string BIMKey) {
            return base.Channel.GetBIMElementWorkItemsPricingAsync(SessionId, BIMKey);
        }

        public BIMGetDINSPECFeaturesResult GetDINSPECFeatures(System.Guid SessionId, string BIMKey) {
            return base.Channel.GetDINSPECFeatures(SessionId, BIMKey);
        }

        public System.Threading.Tasks.Task<BIMGetDINSPECFeaturesResult> GetDINSPECFeaturesAsync(System.Guid SessionId, string BIMKey) {
            return base.Channel.GetDINSPECFeaturesAsync(SessionId, BIMKey);
        }

        /// <summary>
        /// The feature set is serialized with each entry's xsi:type, so domain and numeric values
        /// travel together in one array. The BIMKey from the response is returned to the caller.
        /// </summary>
        public BIMSetDINSPECFeaturesResult SetDINSPECFeatures(System.Guid SessionId, DINSPECFeatureSet DINSPECFeatureSet, string BIMKey) {
            return base.Channel.SetDINSPECFeatures(SessionId, DINSPECFeatureSet, BIMKey);
        }

        public System.Threading.Tasks.Task<BIMSetDINSPECFeaturesResult> SetDINSPECFeaturesAsync(System.Guid SessionId, DINSPECFeatureSet DINSPECFeatureSet, string BIMKey) {
            return base.Channel.SetDINSPECFeaturesAsync(SessionId, DINSPECFeatureSet, BIMKey);
        }

        /// <summary>
        /// These last two take sessionId and bimKey in camel case, unlike the other operations. At
        /// this layer only the C# names differ, and both values are passed in the same order.
        /// </summary>
        public BIMIsBIMKeyUpdateAvailableResult IsBIMKeyUpdateAvailable(System.Guid sessionId, string bimKey) {
            return base.Channel.IsBIMKeyUpdateAvailable(sessionId, bimKey);
        }

        public System.Threading.Tasks.Task<BIMIsBIMKeyUpdateAvailableResult> IsBIMKeyUpdateAvailableAsync(System.Guid sessionId, string bimKey) {
            return base.Channel.IsBIMKeyUpdateAvailableAsync(sessionId, bimKey);
        }

        /// <summary>
        /// Takes the same arguments as IsBIMKeyUpdateAvailable; nothing in the client links the two
        /// calls.
        /// </summary>
        public BIMUpdateBIMKeyResult UpdateBIMKey(System.Guid sessionId, string bimKey) {
            return base.Channel.UpdateBIMKey(sessionId, bimKey);
        }

        public System.Threading.Tasks.Task<BIMUpdateBIMKeyResult> UpdateBIMKeyAsync(System.Guid sessionId, string bimKey) {
            return base.Channel.UpdateBIMKeyAsync(sessionId, bimKey);
        }
    }
}
