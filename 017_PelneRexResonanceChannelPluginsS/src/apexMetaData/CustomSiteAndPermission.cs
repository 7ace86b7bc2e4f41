namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CustomSite : Metadata {
        
        private bool activeField;
        
        private bool allowHomePageField;
        
        private bool allowStandardAnswersPagesField;

        private bool allowStandardAnswersPagesFieldSpecified;
        
        private bool allowStandardIdeasPagesField;
        
        private bool allowStandardLookupsField;
        
        private bool allowStandardPortalPagesField;
        
        private bool allowStandardSearchField;
        
        private string analyticsTrackingCodeField;
        
        private string authorizationRequiredPageField;
        
        private string bandwidthExceededPageField;
        
        private bool browserXssProtectionField;
        
        private bool cachePublicVisualforcePagesInProxyServersField;

        private bool cachePublicVisualforcePagesInProxyServersFieldSpecified;
        
        private string changePasswordPageField;
        
        private string chatterAnswersForgotPasswordConfirmPageField;
        
        private string chatterAnswersForgotPasswordPageField;
        
        private string chatterAnswersHelpPageField;
        
        private string chatterAnswersLoginPageField;
        
        private string chatterAnswersRegistrationPageField;
        
        private SiteClickjackProtectionLevel clickjackProtectionLevelField;
        
        private bool contentSniffingProtectionField;
        
        private SiteWebAddress[] customWebAddressesField;
        
        private string descriptionField;
        
        private bool enableAuraRequestsField;

        private bool enableAuraRequestsFieldSpecified;
        
        private string favoriteIconField;
        
        private string fileNotFoundPageField;
        
        private string forgotPasswordPageField;
        
        private string genericErrorPageField;
        
        private string guestProfileField;
        
        private string inMaintenancePageField;
        
        private string inactiveIndexPageField;
        
        private string indexPageField;
        
        private string masterLabelField;
        
        private string myProfilePageField;
        
        private string portalField;
        
        private bool redirectToCustomDomainField;

        private bool redirectToCustomDomainFieldSpecified;
        
        private bool referrerPolicyOriginWhenCrossOriginField;
        
        private string robotsTxtPageField;
        
        private string selfRegPageField;
        
        private string serverIsDownField;
        
        private string siteAdminField;
        
        private string siteGuestRecordDefaultOwnerField;
        
        private SiteIframeWhiteListUrl[] siteIframeWhiteListUrlsField;
        
        private SiteRedirectMapping[] siteRedirectMappingsField;
        
        private string siteTemplateField;
        
        private SiteType siteTypeField;
        
        private string subdomainField;
        
        private string urlPathPrefixField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool allowHomePage {
            get {
                return this.allowHomePageField;
            }
            set {
                this.allowHomePageField = value;
                this.RaisePropertyChanged("allowHomePage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool allowStandardAnswersPages {
            get {
                return this.allowStandardAnswersPagesField;
            }
            set {
                this.allowStandardAnswersPagesField = value;
                this.RaisePropertyChanged("allowStandardAnswersPages");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowStandardAnswersPagesSpecified {
            get {
                return this.allowStandardAnswersPagesFieldSpecified;
            }
            set {
                this.allowStandardAnswersPagesFieldSpecified = value;
                this.RaisePropertyChanged("allowStandardAnswersPagesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool allowStandardIdeasPages {
            get {
                return this.allowStandardIdeasPagesField;
            }
            set {
                this.allowStandardIdeasPagesField = value;
                this.RaisePropertyChanged("allowStandardIdeasPages");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool allowStandardLookups {
            get {
                return this.allowStandardLookupsField;
            }
            set {
                this.allowStandardLookupsField = value;
                this.RaisePropertyChanged("allowStandardLookups");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool allowStandardPortalPages {
            get {
                return this.allowStandardPortalPagesField;
            }
            set {
                this.allowStandardPortalPagesField = value;
                this.RaisePropertyChanged("allowStandardPortalPages");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool allowStandardSearch {
            get {
                return this.allowStandardSearchField;
            }
            set {
                this.allowStandardSearchField = value;
                this.RaisePropertyChanged("allowStandardSearch");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string analyticsTrackingCode {
            get {
                return this.analyticsTrackingCodeField;
            }
            set {
                this.analyticsTrackingCodeField = value;
                this.RaisePropertyChanged("analyticsTrackingCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string authorizationRequiredPage {
            get {
                return this.authorizationRequiredPageField;
            }
            set {
                this.authorizationRequiredPageField = value;
                this.RaisePropertyChanged("authorizationRequiredPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string bandwidthExceededPage {
            get {
                return this.bandwidthExceededPageField;
            }
            set {
                this.bandwidthExceededPageField = value;
                this.RaisePropertyChanged("bandwidthExceededPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool browserXssProtection {
            get {
                return this.browserXssProtectionField;
            }
            set {
                this.browserXssProtectionField = value;
                this.RaisePropertyChanged("browserXssProtection");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool cachePublicVisualforcePagesInProxyServers {
            get {
                return this.cachePublicVisualforcePagesInProxyServersField;
            }
            set {
                this.cachePublicVisualforcePagesInProxyServersField = value;
                this.RaisePropertyChanged("cachePublicVisualforcePagesInProxyServers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cachePublicVisualforcePagesInProxyServersSpecified {
            get {
                return this.cachePublicVisualforcePagesInProxyServersFieldSpecified;
            }
            set {
                this.cachePublicVisualforcePagesInProxyServersFieldSpecified = value;
                this.RaisePropertyChanged("cachePublicVisualforcePagesInProxyServersSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string changePasswordPage {
            get {
                return this.changePasswordPageField;
            }
            set {
                this.changePasswordPageField = value;
                this.RaisePropertyChanged("changePasswordPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string chatterAnswersForgotPasswordConfirmPage {
            get {
                return this.chatterAnswersForgotPasswordConfirmPageField;
            }
            set {
                this.chatterAnswersForgotPasswordConfirmPageField = value;
                this.RaisePropertyChanged("chatterAnswersForgotPasswordConfirmPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string chatterAnswersForgotPasswordPage {
            get {
                return this.chatterAnswersForgotPasswordPageField;
            }
            set {
                this.chatterAnswersForgotPasswordPageField = value;
                this.RaisePropertyChanged("chatterAnswersForgotPasswordPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string chatterAnswersHelpPage {
            get {
                return this.chatterAnswersHelpPageField;
            }
            set {
                this.chatterAnswersHelpPageField = value;
                this.RaisePropertyChanged("chatterAnswersHelpPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string chatterAnswersLoginPage {
            get {
                return this.chatterAnswersLoginPageField;
            }
            set {
                this.chatterAnswersLoginPageField = value;
                this.RaisePropertyChanged("chatterAnswersLoginPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string chatterAnswersRegistrationPage {
            get {
                return this.chatterAnswersRegistrationPageField;
            }
            set {
                this.chatterAnswersRegistrationPageField = value;
                this.RaisePropertyChanged("chatterAnswersRegistrationPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public SiteClickjackProtectionLevel clickjackProtectionLevel {
            get {
                return this.clickjackProtectionLevelField;
            }
            set {
                this.clickjackProtectionLevelField = value;
                this.RaisePropertyChanged("clickjackProtectionLevel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool contentSniffingProtection {
            get {
                return this.contentSniffingProtectionField;
            }
            set {
                this.contentSniffingProtectionField = value;
                this.RaisePropertyChanged("contentSniffingProtection");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("customWebAddresses", Order=20)]
        public SiteWebAddress[] customWebAddresses {
            get {
                return this.customWebAddressesField;
            }
            set {
                this.customWebAddressesField = value;
                this.RaisePropertyChanged("customWebAddresses");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool enableAuraRequests {
            get {
                return this.enableAuraRequestsField;
            }
            set {
                this.enableAuraRequestsField = value;
                this.RaisePropertyChanged("enableAuraRequests");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAuraRequestsSpecified {
            get {
                return this.enableAuraRequestsFieldSpecified;
            }
            set {
                this.enableAuraRequestsFieldSpecified = value;
                this.RaisePropertyChanged("enableAuraRequestsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string favoriteIcon {
            get {
                return this.favoriteIconField;
            }
            set {
                this.favoriteIconField = value;
                this.RaisePropertyChanged("favoriteIcon");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string fileNotFoundPage {
            get {
                return this.fileNotFoundPageField;
            }
            set {
                this.fileNotFoundPageField = value;
                this.RaisePropertyChanged("fileNotFoundPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string forgotPasswordPage {
            get {
                return this.forgotPasswordPageField;
            }
            set {
                this.forgotPasswordPageField = value;
                this.RaisePropertyChanged("forgotPasswordPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string genericErrorPage {
            get {
                return this.genericErrorPageField;
            }
            set {
                this.genericErrorPageField = value;
                this.RaisePropertyChanged("genericErrorPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string guestProfile {
            get {
                return this.guestProfileField;
            }
            set {
                this.guestProfileField = value;
                this.RaisePropertyChanged("guestProfile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string inMaintenancePage {
            get {
                return this.inMaintenancePageField;
            }
            set {
                this.inMaintenancePageField = value;
                this.RaisePropertyChanged("inMaintenancePage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string inactiveIndexPage {
            get {
                return this.inactiveIndexPageField;
            }
            set {
                this.inactiveIndexPageField = value;
                this.RaisePropertyChanged("inactiveIndexPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string indexPage {
            get {
                return this.indexPageField;
            }
            set {
                this.indexPageField = value;
                this.RaisePropertyChanged("indexPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string myProfilePage {
            get {
                return this.myProfilePageField;
            }
            set {
                this.myProfilePageField = value;
                this.RaisePropertyChanged("myProfilePage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string portal {
            get {
                return this.portalField;
            }
            set {
                this.portalField = value;
                this.RaisePropertyChanged("portal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public bool redirectToCustomDomain {
            get {
                return this.redirectToCustomDomainField;
            }
            set {
                this.redirectToCustomDomainField = value;
                this.RaisePropertyChanged("redirectToCustomDomain");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redirectToCustomDomainSpecified {
            get {
                return this.redirectToCustomDomainFieldSpecified;
            }
            set {
                this.redirectToCustomDomainFieldSpecified = value;
                this.RaisePropertyChanged("redirectToCustomDomainSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public bool referrerPolicyOriginWhenCrossOrigin {
            get {
                return this.referrerPolicyOriginWhenCrossOriginField;
            }
            set {
                this.referrerPolicyOriginWhenCrossOriginField = value;
                this.RaisePropertyChanged("referrerPolicyOriginWhenCrossOrigin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string robotsTxtPage {
            get {
                return this.robotsTxtPageField;
            }
            set {
                this.robotsTxtPageField = value;
                this.RaisePropertyChanged("robotsTxtPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string selfRegPage {
            get {
                return this.selfRegPageField;
            }
            set {
                this.selfRegPageField = value;
                this.RaisePropertyChanged("selfRegPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string serverIsDown {
            get {
                return this.serverIsDownField;
            }
            set {
                this.serverIsDownField = value;
                this.RaisePropertyChanged("serverIsDown");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string siteAdmin {
            get {
                return this.siteAdminField;
            }
            set {
                this.siteAdminField = value;
                this.RaisePropertyChanged("siteAdmin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string siteGuestRecordDefaultOwner {
            get {
                return this.siteGuestRecordDefaultOwnerField;
            }
            set {
                this.siteGuestRecordDefaultOwnerField = value;
                this.RaisePropertyChanged("siteGuestRecordDefaultOwner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("siteIframeWhiteListUrls", Order=41)]
        public SiteIframeWhiteListUrl[] siteIframeWhiteListUrls {
            get {
                return this.siteIframeWhiteListUrlsField;
            }
            set {
                this.siteIframeWhiteListUrlsField = value;
                this.RaisePropertyChanged("siteIframeWhiteListUrls");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("siteRedirectMappings", Order=42)]
        public SiteRedirectMapping[] siteRedirectMappings {
            get {
                return this.siteRedirectMappingsField;
            }
            set {
                this.siteRedirectMappingsField = value;
                this.RaisePropertyChanged("siteRedirectMappings");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string siteTemplate {
            get {
                return this.siteTemplateField;
            }
            set {
                this.siteTemplateField = value;
                this.RaisePropertyChanged("siteTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public SiteType siteType {
            get {
                return this.siteTypeField;
            }
            set {
                this.siteTypeField = value;
                this.RaisePropertyChanged("siteType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string subdomain {
            get {
                return this.subdomainField;
            }
            set {
                this.subdomainField = value;
                this.RaisePropertyChanged("subdomain");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string urlPathPrefix {
            get {
                return this.urlPathPrefixField;
            }
            set {
                this.urlPathPrefixField = value;
                this.RaisePropertyChanged("urlPathPrefix");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class SiteWebAddress : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string certificateField;
        
        private string domainNameField;
        
        private bool primaryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
                this.RaisePropertyChanged("certificate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
                this.RaisePropertyChanged("domainName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool primary {
            get {
                return this.primaryField;
            }
            set {
                this.primaryField = value;
                this.RaisePropertyChanged("primary");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class SiteIframeWhiteListUrl : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string urlField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
                this.RaisePropertyChanged("url");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class SiteRedirectMapping : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SiteRedirect actionField;
        
        private bool isActiveField;

        private bool isActiveFieldSpecified;
        
        private string sourceField;
        
        private string targetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SiteRedirect action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
                this.RaisePropertyChanged("action");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
                this.RaisePropertyChanged("isActive");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
                this.RaisePropertyChanged("isActiveSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
                this.RaisePropertyChanged("source");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
                this.RaisePropertyChanged("target");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CustomPermission : Metadata {
        
        private string connectedAppField;
        
        private string descriptionField;
        
        private bool isLicensedField;
        
        private string labelField;
        
        private CustomPermissionDependencyRequired[] requiredPermissionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string connectedApp {
            get {
                return this.connectedAppField;
            }
            set {
                this.connectedAppField = value;
                this.RaisePropertyChanged("connectedApp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isLicensed {
            get {
                return this.isLicensedField;
            }
            set {
                this.isLicensedField = value;
                this.RaisePropertyChanged("isLicensed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("requiredPermission", Order=4)]
        public CustomPermissionDependencyRequired[] requiredPermission {
            get {
                return this.requiredPermissionField;
            }
            set {
                this.requiredPermissionField = value;
                this.RaisePropertyChanged("requiredPermission");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CustomPermissionDependencyRequired : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string customPermissionField;
        
        private bool dependencyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string customPermission {
            get {
                return this.customPermissionField;
            }
            set {
                this.customPermissionField = value;
                this.RaisePropertyChanged("customPermission");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool dependency {
            get {
                return this.dependencyField;
            }
            set {
                this.dependencyField = value;
                this.RaisePropertyChanged("dependency");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
