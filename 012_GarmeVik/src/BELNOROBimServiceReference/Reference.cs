namespace GarmeVik.BELNOROBimServiceReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bim-provider.example/BIMService/V1")]
    public enum STLBComplementPropertyType {
        
        /// <remarks/>
        bidder,
        
        /// <remarks/>
        planner,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://bim-provider.example/BIMService/V1", ConfigurationName="BELNOROBimServiceReference.BIMServiceSoap")]
    public interface BIMServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetDataLanguages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMGetDataLanguagesResult GetDataLanguages(System.Guid ApplicationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetDataLanguages", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMGetDataLanguagesResult> GetDataLanguagesAsync(System.Guid ApplicationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetRegions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMGetRegionsResult GetRegions(System.Guid ApplicationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetRegions", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMGetRegionsResult> GetRegionsAsync(System.Guid ApplicationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/BeginSession", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMBeginSessionResult BeginSession(string Login, string Password, System.Guid ApplicationId, string DataLanguage);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/BeginSession", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMBeginSessionResult> BeginSessionAsync(string Login, string Password, System.Guid ApplicationId, string DataLanguage);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/EndSession", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMEndSessionResult EndSession(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/EndSession", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMEndSessionResult> EndSessionAsync(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/InitializeGui", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMInitializeGuiResult InitializeGui(System.Guid SessionId, string CallbackUrl, bool NavigateCallback);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/InitializeGui", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMInitializeGuiResult> InitializeGuiAsync(System.Guid SessionId, string CallbackUrl, bool NavigateCallback);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetCurrentRegion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMGetCurrentRegionResult GetCurrentRegion(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetCurrentRegion", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMGetCurrentRegionResult> GetCurrentRegionAsync(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/SetCurrentRegion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMSetCurrentRegionResult SetCurrentRegion(System.Guid SessionId, string RegionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/SetCurrentRegion", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMSetCurrentRegionResult> SetCurrentRegionAsync(System.Guid SessionId, string RegionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiHome", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMPresetGuiHomeResult PresetGuiHome(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiHome", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMPresetGuiHomeResult> PresetGuiHomeAsync(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMPresetGuiSearchResult PresetGuiSearch(System.Guid SessionId, string Phrase);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiSearch", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMPresetGuiSearchResult> PresetGuiSearchAsync(System.Guid SessionId, string Phrase);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiTaxonomy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMPresetGuiTaxonomyResult PresetGuiTaxonomy(System.Guid SessionId, string Type, string Value);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiTaxonomy", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMPresetGuiTaxonomyResult> PresetGuiTaxonomyAsync(System.Guid SessionId, string Type, string Value);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiShop", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMPresetGuiShopResult PresetGuiShop(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiShop", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMPresetGuiShopResult> PresetGuiShopAsync(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiBIMKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMPresetGuiBIMKeyResult PresetGuiBIMKey(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/PresetGuiBIMKey", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMPresetGuiBIMKeyResult> PresetGuiBIMKeyAsync(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetCurrentBIMKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMGetCurrentBIMKeyResult GetCurrentBIMKey(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetCurrentBIMKey", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMGetCurrentBIMKeyResult> GetCurrentBIMKeyAsync(System.Guid SessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetBIMElementDescription", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMGetBIMElementDescriptionResult GetBIMElementDescription(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetBIMElementDescription", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMGetBIMElementDescriptionResult> GetBIMElementDescriptionAsync(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetBIMElementTaxonomies", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMGetBIMElementTaxonomiesResult GetBIMElementTaxonomies(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetBIMElementTaxonomies", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMGetBIMElementTaxonomiesResult> GetBIMElementTaxonomiesAsync(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetBIMElementWorkItemsPricing", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMGetBIMElementWorkItemsPricingResult GetBIMElementWorkItemsPricing(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetBIMElementWorkItemsPricing", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMGetBIMElementWorkItemsPricingResult> GetBIMElementWorkItemsPricingAsync(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetDINSPECFeatures", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMGetDINSPECFeaturesResult GetDINSPECFeatures(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/GetDINSPECFeatures", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMGetDINSPECFeaturesResult> GetDINSPECFeaturesAsync(System.Guid SessionId, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/SetDINSPECFeatures", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMSetDINSPECFeaturesResult SetDINSPECFeatures(System.Guid SessionId, DINSPECFeatureSet DINSPECFeatureSet, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/SetDINSPECFeatures", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMSetDINSPECFeaturesResult> SetDINSPECFeaturesAsync(System.Guid SessionId, DINSPECFeatureSet DINSPECFeatureSet, string BIMKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/IsBIMKeyUpdateAvailable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMIsBIMKeyUpdateAvailableResult IsBIMKeyUpdateAvailable(System.Guid sessionId, string bimKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/IsBIMKeyUpdateAvailable", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMIsBIMKeyUpdateAvailableResult> IsBIMKeyUpdateAvailableAsync(System.Guid sessionId, string bimKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/UpdateBIMKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(BIMElementWorkItemBase))]
        BIMUpdateBIMKeyResult UpdateBIMKey(System.Guid sessionId, string bimKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://bim-provider.example/BIMService/V1/UpdateBIMKey", ReplyAction="*")]
        System.Threading.Tasks.Task<BIMUpdateBIMKeyResult> UpdateBIMKeyAsync(System.Guid sessionId, string bimKey);
    }
}
