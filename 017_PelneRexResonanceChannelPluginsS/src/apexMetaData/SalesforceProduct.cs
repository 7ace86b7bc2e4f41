using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;


#region Type=CommunitiesSettings.cs
#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CommunitiesSettings : Metadata {
        private bool applyLoginPageTypeToEmbeddedLoginField;
        private bool applyLoginPageTypeToEmbeddedLoginFieldSpecified;
        private bool blockEmbeddedLoginUnknownURLRedirectField;
        private bool blockEmbeddedLoginUnknownURLRedirectFieldSpecified;
        private bool canModerateAllFeedPostsField;
        private bool canModerateAllFeedPostsFieldSpecified;
        private bool canModerateInternalFeedPostsField;
        private bool canModerateInternalFeedPostsFieldSpecified;
        private bool embeddedVisualforcePagesField;
        private bool embeddedVisualforcePagesFieldSpecified;
        private bool enableCommunityWorkspacesField;
        private bool enableCommunityWorkspacesFieldSpecified;
        private bool enableCspContactVisibilityPrefField;
        private bool enableCspContactVisibilityPrefFieldSpecified;
        private bool enableCspNotesOnAccConPrefField;
        private bool enableCspNotesOnAccConPrefFieldSpecified;
        private bool enableEnablePRMField;
        private bool enableEnablePRMFieldSpecified;
        private bool enableExternalAccHierPrefField;
        private bool enableExternalAccHierPrefFieldSpecified;
        private bool enableGuestPermDisOptOutCrucField;
        private bool enableGuestPermDisOptOutCrucFieldSpecified;
        private bool enableGuestRecordReassignOrgPrefField;
        private bool enableGuestRecordReassignOrgPrefFieldSpecified;
        private bool enableGuestSecurityOptOutCrucField;
        private bool enableGuestSecurityOptOutCrucFieldSpecified;
        private bool enableGuvSecurityOptOutPrefField;
        private bool enableGuvSecurityOptOutPrefFieldSpecified;
        private bool enableInviteChatterGuestEnabledField;
        private bool enableInviteChatterGuestEnabledFieldSpecified;
        private bool enableNetPortalUserReportOptsField;
        private bool enableNetPortalUserReportOptsFieldSpecified;
        private bool enableNetworksEnabledField;
        private bool enableNetworksEnabledFieldSpecified;
        private bool enableOotbProfExtUserOpsEnableField;
        private bool enableOotbProfExtUserOpsEnableFieldSpecified;
        private bool enablePRMAccRelPrefField;
        private bool enablePRMAccRelPrefFieldSpecified;
        private bool enablePowerCustomerCaseStatusField;
        private bool enablePowerCustomerCaseStatusFieldSpecified;
        private bool enablePreventBadgeGuestAccessField;
        private bool enablePreventBadgeGuestAccessFieldSpecified;
        private bool enableRelaxPartnerAccountFieldPrefField;
        private bool enableRelaxPartnerAccountFieldPrefFieldSpecified;
        private bool enableUnsupportedBrowserModalPrefField;
        private bool enableUnsupportedBrowserModalPrefFieldSpecified;
        private bool enableUsernameUniqForOrgPrefField;
        private bool enableUsernameUniqForOrgPrefFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool applyLoginPageTypeToEmbeddedLogin {
            get {
                return this.applyLoginPageTypeToEmbeddedLoginField;
            }
            set {
                this.applyLoginPageTypeToEmbeddedLoginField = value;
                RaisePropertyChanged("applyLoginPageTypeToEmbeddedLogin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applyLoginPageTypeToEmbeddedLoginSpecified {
            get {
                return this.applyLoginPageTypeToEmbeddedLoginFieldSpecified;
            }
            set {
                this.applyLoginPageTypeToEmbeddedLoginFieldSpecified = value;
                RaisePropertyChanged("applyLoginPageTypeToEmbeddedLoginSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool blockEmbeddedLoginUnknownURLRedirect {
            get {
                return this.blockEmbeddedLoginUnknownURLRedirectField;
            }
            set {
                this.blockEmbeddedLoginUnknownURLRedirectField = value;
                RaisePropertyChanged("blockEmbeddedLoginUnknownURLRedirect");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockEmbeddedLoginUnknownURLRedirectSpecified {
            get {
                return this.blockEmbeddedLoginUnknownURLRedirectFieldSpecified;
            }
            set {
                this.blockEmbeddedLoginUnknownURLRedirectFieldSpecified = value;
                RaisePropertyChanged("blockEmbeddedLoginUnknownURLRedirectSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool canModerateAllFeedPosts {
            get {
                return this.canModerateAllFeedPostsField;
            }
            set {
                this.canModerateAllFeedPostsField = value;
                RaisePropertyChanged("canModerateAllFeedPosts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canModerateAllFeedPostsSpecified {
            get {
                return this.canModerateAllFeedPostsFieldSpecified;
            }
            set {
                this.canModerateAllFeedPostsFieldSpecified = value;
                RaisePropertyChanged("canModerateAllFeedPostsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool canModerateInternalFeedPosts {
            get {
                return this.canModerateInternalFeedPostsField;
            }
            set {
                this.canModerateInternalFeedPostsField = value;
                RaisePropertyChanged("canModerateInternalFeedPosts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canModerateInternalFeedPostsSpecified {
            get {
                return this.canModerateInternalFeedPostsFieldSpecified;
            }
            set {
                this.canModerateInternalFeedPostsFieldSpecified = value;
                RaisePropertyChanged("canModerateInternalFeedPostsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool embeddedVisualforcePages {
            get {
                return this.embeddedVisualforcePagesField;
            }
            set {
                this.embeddedVisualforcePagesField = value;
                RaisePropertyChanged("embeddedVisualforcePages");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool embeddedVisualforcePagesSpecified {
            get {
                return this.embeddedVisualforcePagesFieldSpecified;
            }
            set {
                this.embeddedVisualforcePagesFieldSpecified = value;
                RaisePropertyChanged("embeddedVisualforcePagesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableCommunityWorkspaces {
            get {
                return this.enableCommunityWorkspacesField;
            }
            set {
                this.enableCommunityWorkspacesField = value;
                RaisePropertyChanged("enableCommunityWorkspaces");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCommunityWorkspacesSpecified {
            get {
                return this.enableCommunityWorkspacesFieldSpecified;
            }
            set {
                this.enableCommunityWorkspacesFieldSpecified = value;
                RaisePropertyChanged("enableCommunityWorkspacesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableCspContactVisibilityPref {
            get {
                return this.enableCspContactVisibilityPrefField;
            }
            set {
                this.enableCspContactVisibilityPrefField = value;
                RaisePropertyChanged("enableCspContactVisibilityPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCspContactVisibilityPrefSpecified {
            get {
                return this.enableCspContactVisibilityPrefFieldSpecified;
            }
            set {
                this.enableCspContactVisibilityPrefFieldSpecified = value;
                RaisePropertyChanged("enableCspContactVisibilityPrefSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableCspNotesOnAccConPref {
            get {
                return this.enableCspNotesOnAccConPrefField;
            }
            set {
                this.enableCspNotesOnAccConPrefField = value;
                RaisePropertyChanged("enableCspNotesOnAccConPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCspNotesOnAccConPrefSpecified {
            get {
                return this.enableCspNotesOnAccConPrefFieldSpecified;
            }
            set {
                this.enableCspNotesOnAccConPrefFieldSpecified = value;
                RaisePropertyChanged("enableCspNotesOnAccConPrefSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool enableEnablePRM {
            get {
                return this.enableEnablePRMField;
            }
            set {
                this.enableEnablePRMField = value;
                RaisePropertyChanged("enableEnablePRM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEnablePRMSpecified {
            get {
                return this.enableEnablePRMFieldSpecified;
            }
            set {
                this.enableEnablePRMFieldSpecified = value;
                RaisePropertyChanged("enableEnablePRMSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enableExternalAccHierPref {
            get {
                return this.enableExternalAccHierPrefField;
            }
            set {
                this.enableExternalAccHierPrefField = value;
                RaisePropertyChanged("enableExternalAccHierPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableExternalAccHierPrefSpecified {
            get {
                return this.enableExternalAccHierPrefFieldSpecified;
            }
            set {
                this.enableExternalAccHierPrefFieldSpecified = value;
                RaisePropertyChanged("enableExternalAccHierPrefSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool enableGuestPermDisOptOutCruc {
            get {
                return this.enableGuestPermDisOptOutCrucField;
            }
            set {
                this.enableGuestPermDisOptOutCrucField = value;
                RaisePropertyChanged("enableGuestPermDisOptOutCruc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuestPermDisOptOutCrucSpecified {
            get {
                return this.enableGuestPermDisOptOutCrucFieldSpecified;
            }
            set {
                this.enableGuestPermDisOptOutCrucFieldSpecified = value;
                RaisePropertyChanged("enableGuestPermDisOptOutCrucSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool enableGuestRecordReassignOrgPref {
            get {
                return this.enableGuestRecordReassignOrgPrefField;
            }
            set {
                this.enableGuestRecordReassignOrgPrefField = value;
                RaisePropertyChanged("enableGuestRecordReassignOrgPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuestRecordReassignOrgPrefSpecified {
            get {
                return this.enableGuestRecordReassignOrgPrefFieldSpecified;
            }
            set {
                this.enableGuestRecordReassignOrgPrefFieldSpecified = value;
                RaisePropertyChanged("enableGuestRecordReassignOrgPrefSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool enableGuestSecurityOptOutCruc {
            get {
                return this.enableGuestSecurityOptOutCrucField;
            }
            set {
                this.enableGuestSecurityOptOutCrucField = value;
                RaisePropertyChanged("enableGuestSecurityOptOutCruc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuestSecurityOptOutCrucSpecified {
            get {
                return this.enableGuestSecurityOptOutCrucFieldSpecified;
            }
            set {
                this.enableGuestSecurityOptOutCrucFieldSpecified = value;
                RaisePropertyChanged("enableGuestSecurityOptOutCrucSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool enableGuvSecurityOptOutPref {
            get {
                return this.enableGuvSecurityOptOutPrefField;
            }
            set {
                this.enableGuvSecurityOptOutPrefField = value;
                RaisePropertyChanged("enableGuvSecurityOptOutPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuvSecurityOptOutPrefSpecified {
            get {
                return this.enableGuvSecurityOptOutPrefFieldSpecified;
            }
            set {
                this.enableGuvSecurityOptOutPrefFieldSpecified = value;
                RaisePropertyChanged("enableGuvSecurityOptOutPrefSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool enableInviteChatterGuestEnabled {
            get {
                return this.enableInviteChatterGuestEnabledField;
            }
            set {
                this.enableInviteChatterGuestEnabledField = value;
                RaisePropertyChanged("enableInviteChatterGuestEnabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableInviteChatterGuestEnabledSpecified {
            get {
                return this.enableInviteChatterGuestEnabledFieldSpecified;
            }
            set {
                this.enableInviteChatterGuestEnabledFieldSpecified = value;
                RaisePropertyChanged("enableInviteChatterGuestEnabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool enableNetPortalUserReportOpts {
            get {
                return this.enableNetPortalUserReportOptsField;
            }
            set {
                this.enableNetPortalUserReportOptsField = value;
                RaisePropertyChanged("enableNetPortalUserReportOpts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNetPortalUserReportOptsSpecified {
            get {
                return this.enableNetPortalUserReportOptsFieldSpecified;
            }
            set {
                this.enableNetPortalUserReportOptsFieldSpecified = value;
                RaisePropertyChanged("enableNetPortalUserReportOptsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool enableNetworksEnabled {
            get {
                return this.enableNetworksEnabledField;
            }
            set {
                this.enableNetworksEnabledField = value;
                RaisePropertyChanged("enableNetworksEnabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNetworksEnabledSpecified {
            get {
                return this.enableNetworksEnabledFieldSpecified;
            }
            set {
                this.enableNetworksEnabledFieldSpecified = value;
                RaisePropertyChanged("enableNetworksEnabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool enableOotbProfExtUserOpsEnable {
            get {
                return this.enableOotbProfExtUserOpsEnableField;
            }
            set {
                this.enableOotbProfExtUserOpsEnableField = value;
                RaisePropertyChanged("enableOotbProfExtUserOpsEnable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOotbProfExtUserOpsEnableSpecified {
            get {
                return this.enableOotbProfExtUserOpsEnableFieldSpecified;
            }
            set {
                this.enableOotbProfExtUserOpsEnableFieldSpecified = value;
                RaisePropertyChanged("enableOotbProfExtUserOpsEnableSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool enablePRMAccRelPref {
            get {
                return this.enablePRMAccRelPrefField;
            }
            set {
                this.enablePRMAccRelPrefField = value;
                RaisePropertyChanged("enablePRMAccRelPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePRMAccRelPrefSpecified {
            get {
                return this.enablePRMAccRelPrefFieldSpecified;
            }
            set {
                this.enablePRMAccRelPrefFieldSpecified = value;
                RaisePropertyChanged("enablePRMAccRelPrefSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool enablePowerCustomerCaseStatus {
            get {
                return this.enablePowerCustomerCaseStatusField;
            }
            set {
                this.enablePowerCustomerCaseStatusField = value;
                RaisePropertyChanged("enablePowerCustomerCaseStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePowerCustomerCaseStatusSpecified {
            get {
                return this.enablePowerCustomerCaseStatusFieldSpecified;
            }
            set {
                this.enablePowerCustomerCaseStatusFieldSpecified = value;
                RaisePropertyChanged("enablePowerCustomerCaseStatusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool enablePreventBadgeGuestAccess {
            get {
                return this.enablePreventBadgeGuestAccessField;
            }
            set {
                this.enablePreventBadgeGuestAccessField = value;
                RaisePropertyChanged("enablePreventBadgeGuestAccess");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePreventBadgeGuestAccessSpecified {
            get {
                return this.enablePreventBadgeGuestAccessFieldSpecified;
            }
            set {
                this.enablePreventBadgeGuestAccessFieldSpecified = value;
                RaisePropertyChanged("enablePreventBadgeGuestAccessSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool enableRelaxPartnerAccountFieldPref {
            get {
                return this.enableRelaxPartnerAccountFieldPrefField;
            }
            set {
                this.enableRelaxPartnerAccountFieldPrefField = value;
                RaisePropertyChanged("enableRelaxPartnerAccountFieldPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRelaxPartnerAccountFieldPrefSpecified {
            get {
                return this.enableRelaxPartnerAccountFieldPrefFieldSpecified;
            }
            set {
                this.enableRelaxPartnerAccountFieldPrefFieldSpecified = value;
                RaisePropertyChanged("enableRelaxPartnerAccountFieldPrefSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool enableUnsupportedBrowserModalPref {
            get {
                return this.enableUnsupportedBrowserModalPrefField;
            }
            set {
                this.enableUnsupportedBrowserModalPrefField = value;
                RaisePropertyChanged("enableUnsupportedBrowserModalPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableUnsupportedBrowserModalPrefSpecified {
            get {
                return this.enableUnsupportedBrowserModalPrefFieldSpecified;
            }
            set {
                this.enableUnsupportedBrowserModalPrefFieldSpecified = value;
                RaisePropertyChanged("enableUnsupportedBrowserModalPrefSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool enableUsernameUniqForOrgPref {
            get {
                return this.enableUsernameUniqForOrgPrefField;
            }
            set {
                this.enableUsernameUniqForOrgPrefField = value;
                RaisePropertyChanged("enableUsernameUniqForOrgPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableUsernameUniqForOrgPrefSpecified {
            get {
                return this.enableUsernameUniqForOrgPrefFieldSpecified;
            }
            set {
                this.enableUsernameUniqForOrgPrefFieldSpecified = value;
                RaisePropertyChanged("enableUsernameUniqForOrgPrefSpecified");
            }
        }
    }
}

#pragma warning restore 1591
#endregion


#region Type=CommerceSettings.cs
#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CommerceSettings : Metadata {
        private bool commerceEnabledField;
        private bool commerceEnabledFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool commerceEnabled {
            get {
                return this.commerceEnabledField;
            }
            set {
                this.commerceEnabledField = value;
                RaisePropertyChanged("commerceEnabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commerceEnabledSpecified {
            get {
                return this.commerceEnabledFieldSpecified;
            }
            set {
                this.commerceEnabledFieldSpecified = value;
                RaisePropertyChanged("commerceEnabledSpecified");
            }
        }
    }
}

#pragma warning restore 1591
#endregion


#region Type=CommandAction.cs
#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CommandAction : Metadata {
        private string actionTypeField;
        private string descriptionField;
        private CommandActionIntent[] intentsField;
        private string labelField;
        private CommandActionParam[] parametersField;
        private CommandActionResponse[] responseTemplatesField;
        private string targetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string actionType {
            get {
                return this.actionTypeField;
            }
            set {
                this.actionTypeField = value;
                RaisePropertyChanged("actionType");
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
                RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("intents", Order=2)]
        public CommandActionIntent[] intents {
            get {
                return this.intentsField;
            }
            set {
                this.intentsField = value;
                RaisePropertyChanged("intents");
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
                RaisePropertyChanged("label");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameters", Order=4)]
        public CommandActionParam[] parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
                RaisePropertyChanged("parameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("responseTemplates", Order=5)]
        public CommandActionResponse[] responseTemplates {
            get {
                return this.responseTemplatesField;
            }
            set {
                this.responseTemplatesField = value;
                RaisePropertyChanged("responseTemplates");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
                RaisePropertyChanged("target");
            }
        }
    }
}

#pragma warning restore 1591
#endregion


#region Type=CommandActionIntent.cs
#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CommandActionIntent : System.ComponentModel.INotifyPropertyChanged {
        private string phraseField;
        private CommandActionResponse[] responseTemplatesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string phrase {
            get {
                return this.phraseField;
            }
            set {
                this.phraseField = value;
                RaisePropertyChanged("phrase");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("responseTemplates", Order=1)]
        public CommandActionResponse[] responseTemplates {
            get {
                return this.responseTemplatesField;
            }
            set {
                this.responseTemplatesField = value;
                RaisePropertyChanged("responseTemplates");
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

#pragma warning restore 1591
#endregion


#region Type=CommandActionResponse.cs
#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CommandActionResponse : System.ComponentModel.INotifyPropertyChanged {
        private string templateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
                RaisePropertyChanged("template");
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

#pragma warning restore 1591
#endregion


#region Type=CommandActionParam.cs
#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CommandActionParam : System.ComponentModel.INotifyPropertyChanged {
        private string defaultValueField;
        private string descriptionField;
        private string nameField;
        private bool requiredField;
        private bool requiredFieldSpecified;
        private string typeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string defaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
                RaisePropertyChanged("defaultValue");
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
                RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                RaisePropertyChanged("name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool @required {
            get {
                return this.requiredField;
            }
            set {
                this.requiredField = value;
                RaisePropertyChanged("required");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiredSpecified {
            get {
                return this.requiredFieldSpecified;
            }
            set {
                this.requiredFieldSpecified = value;
                RaisePropertyChanged("requiredSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                RaisePropertyChanged("type");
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

#pragma warning restore 1591
#endregion


#region Type=CleanDataService.cs
#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CleanDataService : Metadata {
        private CleanRule[] cleanRulesField;
        private string descriptionField;
        private string masterLabelField;
        private string matchEngineField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cleanRules", Order=0)]
        public CleanRule[] cleanRules {
            get {
                return this.cleanRulesField;
            }
            set {
                this.cleanRulesField = value;
                RaisePropertyChanged("cleanRules");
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
                RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                RaisePropertyChanged("masterLabel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string matchEngine {
            get {
                return this.matchEngineField;
            }
            set {
                this.matchEngineField = value;
                RaisePropertyChanged("matchEngine");
            }
        }
    }
}

#pragma warning restore 1591
#endregion
