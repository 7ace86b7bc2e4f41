namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class EmbeddedServiceLiveAgent : Metadata {
        
        private string avatarImgField;
        
        private string embeddedServiceConfigField;
        
        private EmbeddedServiceQuickAction[] embeddedServiceQuickActionsField;
        
        private bool enabledField;
        
        private EmbeddedServiceFontSize fontSizeField;
        
        private bool isOfflineCaseEnabledField;

        private bool isOfflineCaseEnabledFieldSpecified;
        
        private bool isQueuePositionEnabledField;

        private bool isQueuePositionEnabledFieldSpecified;
        
        private string liveAgentChatUrlField;
        
        private string liveAgentContentUrlField;
        
        private string liveChatButtonField;
        
        private string liveChatDeploymentField;
        
        private string masterLabelField;
        
        private string offlineCaseBackgroundImgField;
        
        private string prechatBackgroundImgField;
        
        private bool prechatEnabledField;
        
        private string prechatJsonField;
        
        private EmbeddedServiceScenario scenarioField;
        
        private string smallCompanyLogoImgField;
        
        private string waitingStateBackgroundImgField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string avatarImg {
            get {
                return this.avatarImgField;
            }
            set {
                this.avatarImgField = value;
                this.RaisePropertyChanged("avatarImg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string embeddedServiceConfig {
            get {
                return this.embeddedServiceConfigField;
            }
            set {
                this.embeddedServiceConfigField = value;
                this.RaisePropertyChanged("embeddedServiceConfig");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("embeddedServiceQuickActions", Order=2)]
        public EmbeddedServiceQuickAction[] embeddedServiceQuickActions {
            get {
                return this.embeddedServiceQuickActionsField;
            }
            set {
                this.embeddedServiceQuickActionsField = value;
                this.RaisePropertyChanged("embeddedServiceQuickActions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.RaisePropertyChanged("enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public EmbeddedServiceFontSize fontSize {
            get {
                return this.fontSizeField;
            }
            set {
                this.fontSizeField = value;
                this.RaisePropertyChanged("fontSize");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool isOfflineCaseEnabled {
            get {
                return this.isOfflineCaseEnabledField;
            }
            set {
                this.isOfflineCaseEnabledField = value;
                this.RaisePropertyChanged("isOfflineCaseEnabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isOfflineCaseEnabledSpecified {
            get {
                return this.isOfflineCaseEnabledFieldSpecified;
            }
            set {
                this.isOfflineCaseEnabledFieldSpecified = value;
                this.RaisePropertyChanged("isOfflineCaseEnabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool isQueuePositionEnabled {
            get {
                return this.isQueuePositionEnabledField;
            }
            set {
                this.isQueuePositionEnabledField = value;
                this.RaisePropertyChanged("isQueuePositionEnabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isQueuePositionEnabledSpecified {
            get {
                return this.isQueuePositionEnabledFieldSpecified;
            }
            set {
                this.isQueuePositionEnabledFieldSpecified = value;
                this.RaisePropertyChanged("isQueuePositionEnabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string liveAgentChatUrl {
            get {
                return this.liveAgentChatUrlField;
            }
            set {
                this.liveAgentChatUrlField = value;
                this.RaisePropertyChanged("liveAgentChatUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string liveAgentContentUrl {
            get {
                return this.liveAgentContentUrlField;
            }
            set {
                this.liveAgentContentUrlField = value;
                this.RaisePropertyChanged("liveAgentContentUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string liveChatButton {
            get {
                return this.liveChatButtonField;
            }
            set {
                this.liveChatButtonField = value;
                this.RaisePropertyChanged("liveChatButton");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string liveChatDeployment {
            get {
                return this.liveChatDeploymentField;
            }
            set {
                this.liveChatDeploymentField = value;
                this.RaisePropertyChanged("liveChatDeployment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string offlineCaseBackgroundImg {
            get {
                return this.offlineCaseBackgroundImgField;
            }
            set {
                this.offlineCaseBackgroundImgField = value;
                this.RaisePropertyChanged("offlineCaseBackgroundImg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string prechatBackgroundImg {
            get {
                return this.prechatBackgroundImgField;
            }
            set {
                this.prechatBackgroundImgField = value;
                this.RaisePropertyChanged("prechatBackgroundImg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool prechatEnabled {
            get {
                return this.prechatEnabledField;
            }
            set {
                this.prechatEnabledField = value;
                this.RaisePropertyChanged("prechatEnabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string prechatJson {
            get {
                return this.prechatJsonField;
            }
            set {
                this.prechatJsonField = value;
                this.RaisePropertyChanged("prechatJson");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public EmbeddedServiceScenario scenario {
            get {
                return this.scenarioField;
            }
            set {
                this.scenarioField = value;
                this.RaisePropertyChanged("scenario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string smallCompanyLogoImg {
            get {
                return this.smallCompanyLogoImgField;
            }
            set {
                this.smallCompanyLogoImgField = value;
                this.RaisePropertyChanged("smallCompanyLogoImg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string waitingStateBackgroundImg {
            get {
                return this.waitingStateBackgroundImgField;
            }
            set {
                this.waitingStateBackgroundImgField = value;
                this.RaisePropertyChanged("waitingStateBackgroundImg");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class EmbeddedServiceQuickAction : System.ComponentModel.INotifyPropertyChanged {
        
        private string embeddedServiceLiveAgentField;
        
        private int orderField;
        
        private string quickActionDefinitionField;
        
        private EmbeddedServiceQuickActionType quickActionTypeField;

        private bool quickActionTypeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string embeddedServiceLiveAgent {
            get {
                return this.embeddedServiceLiveAgentField;
            }
            set {
                this.embeddedServiceLiveAgentField = value;
                this.RaisePropertyChanged("embeddedServiceLiveAgent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
                this.RaisePropertyChanged("order");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string quickActionDefinition {
            get {
                return this.quickActionDefinitionField;
            }
            set {
                this.quickActionDefinitionField = value;
                this.RaisePropertyChanged("quickActionDefinition");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public EmbeddedServiceQuickActionType quickActionType {
            get {
                return this.quickActionTypeField;
            }
            set {
                this.quickActionTypeField = value;
                this.RaisePropertyChanged("quickActionType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quickActionTypeSpecified {
            get {
                return this.quickActionTypeFieldSpecified;
            }
            set {
                this.quickActionTypeFieldSpecified = value;
                this.RaisePropertyChanged("quickActionTypeSpecified");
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
    public class EmbeddedServiceFlowConfig : Metadata {
        
        private bool enabledField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.RaisePropertyChanged("enabled");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class EmbeddedServiceConfig : Metadata {
        
        private bool areGuestUsersAllowedField;

        private bool areGuestUsersAllowedFieldSpecified;
        
        private EmbeddedServiceAuthMethod authMethodField;

        private bool authMethodFieldSpecified;
        
        private string brandingField;
        
        private EmbeddedServiceDeploymentFeature deploymentFeatureField;
        
        private EmbeddedServiceDeploymentType deploymentTypeField;
        
        private EmbeddedServiceAppointmentSettings embeddedServiceAppointmentSettingsField;
        
        private EmbeddedServiceCustomComponent[] embeddedServiceCustomComponentsField;
        
        private EmbeddedServiceCustomLabel[] embeddedServiceCustomLabelsField;
        
        private EmbeddedServiceCustomization[] embeddedServiceCustomizationsField;
        
        private EmbeddedServiceFlowConfig embeddedServiceFlowConfigField;
        
        private EmbeddedServiceFlow[] embeddedServiceFlowsField;
        
        private EmbeddedServiceLayout[] embeddedServiceLayoutsField;
        
        private bool isEnabledField;

        private bool isEnabledFieldSpecified;
        
        private string masterLabelField;
        
        private bool shouldHideAuthDialogField;

        private bool shouldHideAuthDialogFieldSpecified;
        
        private string siteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool areGuestUsersAllowed {
            get {
                return this.areGuestUsersAllowedField;
            }
            set {
                this.areGuestUsersAllowedField = value;
                this.RaisePropertyChanged("areGuestUsersAllowed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool areGuestUsersAllowedSpecified {
            get {
                return this.areGuestUsersAllowedFieldSpecified;
            }
            set {
                this.areGuestUsersAllowedFieldSpecified = value;
                this.RaisePropertyChanged("areGuestUsersAllowedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EmbeddedServiceAuthMethod authMethod {
            get {
                return this.authMethodField;
            }
            set {
                this.authMethodField = value;
                this.RaisePropertyChanged("authMethod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authMethodSpecified {
            get {
                return this.authMethodFieldSpecified;
            }
            set {
                this.authMethodFieldSpecified = value;
                this.RaisePropertyChanged("authMethodSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string branding {
            get {
                return this.brandingField;
            }
            set {
                this.brandingField = value;
                this.RaisePropertyChanged("branding");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public EmbeddedServiceDeploymentFeature deploymentFeature {
            get {
                return this.deploymentFeatureField;
            }
            set {
                this.deploymentFeatureField = value;
                this.RaisePropertyChanged("deploymentFeature");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public EmbeddedServiceDeploymentType deploymentType {
            get {
                return this.deploymentTypeField;
            }
            set {
                this.deploymentTypeField = value;
                this.RaisePropertyChanged("deploymentType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public EmbeddedServiceAppointmentSettings embeddedServiceAppointmentSettings {
            get {
                return this.embeddedServiceAppointmentSettingsField;
            }
            set {
                this.embeddedServiceAppointmentSettingsField = value;
                this.RaisePropertyChanged("embeddedServiceAppointmentSettings");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("embeddedServiceCustomComponents", Order=6)]
        public EmbeddedServiceCustomComponent[] embeddedServiceCustomComponents {
            get {
                return this.embeddedServiceCustomComponentsField;
            }
            set {
                this.embeddedServiceCustomComponentsField = value;
                this.RaisePropertyChanged("embeddedServiceCustomComponents");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("embeddedServiceCustomLabels", Order=7)]
        public EmbeddedServiceCustomLabel[] embeddedServiceCustomLabels {
            get {
                return this.embeddedServiceCustomLabelsField;
            }
            set {
                this.embeddedServiceCustomLabelsField = value;
                this.RaisePropertyChanged("embeddedServiceCustomLabels");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("embeddedServiceCustomizations", Order=8)]
        public EmbeddedServiceCustomization[] embeddedServiceCustomizations {
            get {
                return this.embeddedServiceCustomizationsField;
            }
            set {
                this.embeddedServiceCustomizationsField = value;
                this.RaisePropertyChanged("embeddedServiceCustomizations");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public EmbeddedServiceFlowConfig embeddedServiceFlowConfig {
            get {
                return this.embeddedServiceFlowConfigField;
            }
            set {
                this.embeddedServiceFlowConfigField = value;
                this.RaisePropertyChanged("embeddedServiceFlowConfig");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("embeddedServiceFlows", Order=10)]
        public EmbeddedServiceFlow[] embeddedServiceFlows {
            get {
                return this.embeddedServiceFlowsField;
            }
            set {
                this.embeddedServiceFlowsField = value;
                this.RaisePropertyChanged("embeddedServiceFlows");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("embeddedServiceLayouts", Order=11)]
        public EmbeddedServiceLayout[] embeddedServiceLayouts {
            get {
                return this.embeddedServiceLayoutsField;
            }
            set {
                this.embeddedServiceLayoutsField = value;
                this.RaisePropertyChanged("embeddedServiceLayouts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
                this.RaisePropertyChanged("isEnabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
                this.RaisePropertyChanged("isEnabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool shouldHideAuthDialog {
            get {
                return this.shouldHideAuthDialogField;
            }
            set {
                this.shouldHideAuthDialogField = value;
                this.RaisePropertyChanged("shouldHideAuthDialog");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shouldHideAuthDialogSpecified {
            get {
                return this.shouldHideAuthDialogFieldSpecified;
            }
            set {
                this.shouldHideAuthDialogFieldSpecified = value;
                this.RaisePropertyChanged("shouldHideAuthDialogSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
                this.RaisePropertyChanged("site");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class EmbeddedServiceAppointmentSettings : System.ComponentModel.INotifyPropertyChanged {
        
        private string appointmentConfirmImgField;
        
        private bool enabledField;
        
        private string homeImgField;
        
        private string logoImgField;
        
        private bool shouldShowExistingAppointmentField;

        private bool shouldShowExistingAppointmentFieldSpecified;
        
        private bool shouldShowNewAppointmentField;

        private bool shouldShowNewAppointmentFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string appointmentConfirmImg {
            get {
                return this.appointmentConfirmImgField;
            }
            set {
                this.appointmentConfirmImgField = value;
                this.RaisePropertyChanged("appointmentConfirmImg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.RaisePropertyChanged("enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string homeImg {
            get {
                return this.homeImgField;
            }
            set {
                this.homeImgField = value;
                this.RaisePropertyChanged("homeImg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string logoImg {
            get {
                return this.logoImgField;
            }
            set {
                this.logoImgField = value;
                this.RaisePropertyChanged("logoImg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool shouldShowExistingAppointment {
            get {
                return this.shouldShowExistingAppointmentField;
            }
            set {
                this.shouldShowExistingAppointmentField = value;
                this.RaisePropertyChanged("shouldShowExistingAppointment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shouldShowExistingAppointmentSpecified {
            get {
                return this.shouldShowExistingAppointmentFieldSpecified;
            }
            set {
                this.shouldShowExistingAppointmentFieldSpecified = value;
                this.RaisePropertyChanged("shouldShowExistingAppointmentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool shouldShowNewAppointment {
            get {
                return this.shouldShowNewAppointmentField;
            }
            set {
                this.shouldShowNewAppointmentField = value;
                this.RaisePropertyChanged("shouldShowNewAppointment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shouldShowNewAppointmentSpecified {
            get {
                return this.shouldShowNewAppointmentFieldSpecified;
            }
            set {
                this.shouldShowNewAppointmentFieldSpecified = value;
                this.RaisePropertyChanged("shouldShowNewAppointmentSpecified");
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
    public class EmbeddedServiceCustomComponent : System.ComponentModel.INotifyPropertyChanged {
        
        private EmbeddedServiceComponentBundleType componentBundleTypeField;

        private bool componentBundleTypeFieldSpecified;
        
        private string customComponentField;
        
        private EmbeddedServiceCustomComponentType customComponentTypeField;

        private bool customComponentTypeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EmbeddedServiceComponentBundleType componentBundleType {
            get {
                return this.componentBundleTypeField;
            }
            set {
                this.componentBundleTypeField = value;
                this.RaisePropertyChanged("componentBundleType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool componentBundleTypeSpecified {
            get {
                return this.componentBundleTypeFieldSpecified;
            }
            set {
                this.componentBundleTypeFieldSpecified = value;
                this.RaisePropertyChanged("componentBundleTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string customComponent {
            get {
                return this.customComponentField;
            }
            set {
                this.customComponentField = value;
                this.RaisePropertyChanged("customComponent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EmbeddedServiceCustomComponentType customComponentType {
            get {
                return this.customComponentTypeField;
            }
            set {
                this.customComponentTypeField = value;
                this.RaisePropertyChanged("customComponentType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customComponentTypeSpecified {
            get {
                return this.customComponentTypeFieldSpecified;
            }
            set {
                this.customComponentTypeFieldSpecified = value;
                this.RaisePropertyChanged("customComponentTypeSpecified");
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
    public class EmbeddedServiceFlow : System.ComponentModel.INotifyPropertyChanged {
        
        private string flowField;
        
        private EmbeddedServiceFlowType flowTypeField;
        
        private bool isAuthenticationRequiredField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string flow {
            get {
                return this.flowField;
            }
            set {
                this.flowField = value;
                this.RaisePropertyChanged("flow");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EmbeddedServiceFlowType flowType {
            get {
                return this.flowTypeField;
            }
            set {
                this.flowTypeField = value;
                this.RaisePropertyChanged("flowType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isAuthenticationRequired {
            get {
                return this.isAuthenticationRequiredField;
            }
            set {
                this.isAuthenticationRequiredField = value;
                this.RaisePropertyChanged("isAuthenticationRequired");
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
    public class EmbeddedServiceLayout : System.ComponentModel.INotifyPropertyChanged {
        
        private EmbeddedServiceLayoutRule[] embeddedServiceLayoutRulesField;
        
        private string layoutField;
        
        private EmbeddedServiceLayoutType layoutTypeField;

        private bool layoutTypeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("embeddedServiceLayoutRules", Order=0)]
        public EmbeddedServiceLayoutRule[] embeddedServiceLayoutRules {
            get {
                return this.embeddedServiceLayoutRulesField;
            }
            set {
                this.embeddedServiceLayoutRulesField = value;
                this.RaisePropertyChanged("embeddedServiceLayoutRules");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string layout {
            get {
                return this.layoutField;
            }
            set {
                this.layoutField = value;
                this.RaisePropertyChanged("layout");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EmbeddedServiceLayoutType layoutType {
            get {
                return this.layoutTypeField;
            }
            set {
                this.layoutTypeField = value;
                this.RaisePropertyChanged("layoutType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool layoutTypeSpecified {
            get {
                return this.layoutTypeFieldSpecified;
            }
            set {
                this.layoutTypeFieldSpecified = value;
                this.RaisePropertyChanged("layoutTypeSpecified");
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
    public class EmbeddedServiceLayoutRule : System.ComponentModel.INotifyPropertyChanged {
        
        private string appointmentStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string appointmentStatus {
            get {
                return this.appointmentStatusField;
            }
            set {
                this.appointmentStatusField = value;
                this.RaisePropertyChanged("appointmentStatus");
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
