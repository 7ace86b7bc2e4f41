namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class SharingSettings : Metadata {
        
        private bool deferGroupMembershipField;
        
        private bool deferGroupMembershipFieldSpecified;
        
        private bool deferSharingRulesField;
        
        private bool deferSharingRulesFieldSpecified;
        
        private bool enableAccountRoleOptimizationField;
        
        private bool enableAccountRoleOptimizationFieldSpecified;
        
        private bool enableAssetSharingField;
        
        private bool enableAssetSharingFieldSpecified;
        
        private bool enableCaseRuntimeChildImpField;
        
        private bool enableCaseRuntimeChildImpFieldSpecified;
        
        private bool enableCommunityUserVisibilityField;
        
        private bool enableCommunityUserVisibilityFieldSpecified;
        
        private bool enableExternalSharingModelField;
        
        private bool enableExternalSharingModelFieldSpecified;
        
        private bool enableManagerGroupsField;
        
        private bool enableManagerGroupsFieldSpecified;
        
        private bool enableManualUserRecordSharingField;
        
        private bool enableManualUserRecordSharingFieldSpecified;
        
        private bool enablePartnerSuperUserAccessField;
        
        private bool enablePartnerSuperUserAccessFieldSpecified;
        
        private bool enablePortalUserCaseSharingField;
        
        private bool enablePortalUserCaseSharingFieldSpecified;
        
        private bool enablePortalUserVisibilityField;
        
        private bool enablePortalUserVisibilityFieldSpecified;
        
        private bool enableRemoveTMGroupMembershipField;
        
        private bool enableRemoveTMGroupMembershipFieldSpecified;
        
        private bool enableRestrictAccessLookupRecordsField;
        
        private bool enableRestrictAccessLookupRecordsFieldSpecified;
        
        private bool enableSecureGuestAccessField;
        
        private bool enableSecureGuestAccessFieldSpecified;
        
        private bool enableShareObjectReportTypesField;
        
        private bool enableShareObjectReportTypesFieldSpecified;
        
        private bool enableStandardReportVisibilityField;
        
        private bool enableStandardReportVisibilityFieldSpecified;
        
        private bool enableTerritoryForecastManagerField;
        
        private bool enableTerritoryForecastManagerFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool deferGroupMembership {
            get {
                return this.deferGroupMembershipField;
            }
            set {
                this.deferGroupMembershipField = value;
                this.RaisePropertyChanged("deferGroupMembership");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deferGroupMembershipSpecified {
            get {
                return this.deferGroupMembershipFieldSpecified;
            }
            set {
                this.deferGroupMembershipFieldSpecified = value;
                this.RaisePropertyChanged("deferGroupMembershipSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool deferSharingRules {
            get {
                return this.deferSharingRulesField;
            }
            set {
                this.deferSharingRulesField = value;
                this.RaisePropertyChanged("deferSharingRules");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deferSharingRulesSpecified {
            get {
                return this.deferSharingRulesFieldSpecified;
            }
            set {
                this.deferSharingRulesFieldSpecified = value;
                this.RaisePropertyChanged("deferSharingRulesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableAccountRoleOptimization {
            get {
                return this.enableAccountRoleOptimizationField;
            }
            set {
                this.enableAccountRoleOptimizationField = value;
                this.RaisePropertyChanged("enableAccountRoleOptimization");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAccountRoleOptimizationSpecified {
            get {
                return this.enableAccountRoleOptimizationFieldSpecified;
            }
            set {
                this.enableAccountRoleOptimizationFieldSpecified = value;
                this.RaisePropertyChanged("enableAccountRoleOptimizationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableAssetSharing {
            get {
                return this.enableAssetSharingField;
            }
            set {
                this.enableAssetSharingField = value;
                this.RaisePropertyChanged("enableAssetSharing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAssetSharingSpecified {
            get {
                return this.enableAssetSharingFieldSpecified;
            }
            set {
                this.enableAssetSharingFieldSpecified = value;
                this.RaisePropertyChanged("enableAssetSharingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableCaseRuntimeChildImp {
            get {
                return this.enableCaseRuntimeChildImpField;
            }
            set {
                this.enableCaseRuntimeChildImpField = value;
                this.RaisePropertyChanged("enableCaseRuntimeChildImp");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCaseRuntimeChildImpSpecified {
            get {
                return this.enableCaseRuntimeChildImpFieldSpecified;
            }
            set {
                this.enableCaseRuntimeChildImpFieldSpecified = value;
                this.RaisePropertyChanged("enableCaseRuntimeChildImpSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableCommunityUserVisibility {
            get {
                return this.enableCommunityUserVisibilityField;
            }
            set {
                this.enableCommunityUserVisibilityField = value;
                this.RaisePropertyChanged("enableCommunityUserVisibility");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCommunityUserVisibilitySpecified {
            get {
                return this.enableCommunityUserVisibilityFieldSpecified;
            }
            set {
                this.enableCommunityUserVisibilityFieldSpecified = value;
                this.RaisePropertyChanged("enableCommunityUserVisibilitySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableExternalSharingModel {
            get {
                return this.enableExternalSharingModelField;
            }
            set {
                this.enableExternalSharingModelField = value;
                this.RaisePropertyChanged("enableExternalSharingModel");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableExternalSharingModelSpecified {
            get {
                return this.enableExternalSharingModelFieldSpecified;
            }
            set {
                this.enableExternalSharingModelFieldSpecified = value;
                this.RaisePropertyChanged("enableExternalSharingModelSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableManagerGroups {
            get {
                return this.enableManagerGroupsField;
            }
            set {
                this.enableManagerGroupsField = value;
                this.RaisePropertyChanged("enableManagerGroups");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableManagerGroupsSpecified {
            get {
                return this.enableManagerGroupsFieldSpecified;
            }
            set {
                this.enableManagerGroupsFieldSpecified = value;
                this.RaisePropertyChanged("enableManagerGroupsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool enableManualUserRecordSharing {
            get {
                return this.enableManualUserRecordSharingField;
            }
            set {
                this.enableManualUserRecordSharingField = value;
                this.RaisePropertyChanged("enableManualUserRecordSharing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableManualUserRecordSharingSpecified {
            get {
                return this.enableManualUserRecordSharingFieldSpecified;
            }
            set {
                this.enableManualUserRecordSharingFieldSpecified = value;
                this.RaisePropertyChanged("enableManualUserRecordSharingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enablePartnerSuperUserAccess {
            get {
                return this.enablePartnerSuperUserAccessField;
            }
            set {
                this.enablePartnerSuperUserAccessField = value;
                this.RaisePropertyChanged("enablePartnerSuperUserAccess");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePartnerSuperUserAccessSpecified {
            get {
                return this.enablePartnerSuperUserAccessFieldSpecified;
            }
            set {
                this.enablePartnerSuperUserAccessFieldSpecified = value;
                this.RaisePropertyChanged("enablePartnerSuperUserAccessSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool enablePortalUserCaseSharing {
            get {
                return this.enablePortalUserCaseSharingField;
            }
            set {
                this.enablePortalUserCaseSharingField = value;
                this.RaisePropertyChanged("enablePortalUserCaseSharing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePortalUserCaseSharingSpecified {
            get {
                return this.enablePortalUserCaseSharingFieldSpecified;
            }
            set {
                this.enablePortalUserCaseSharingFieldSpecified = value;
                this.RaisePropertyChanged("enablePortalUserCaseSharingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool enablePortalUserVisibility {
            get {
                return this.enablePortalUserVisibilityField;
            }
            set {
                this.enablePortalUserVisibilityField = value;
                this.RaisePropertyChanged("enablePortalUserVisibility");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePortalUserVisibilitySpecified {
            get {
                return this.enablePortalUserVisibilityFieldSpecified;
            }
            set {
                this.enablePortalUserVisibilityFieldSpecified = value;
                this.RaisePropertyChanged("enablePortalUserVisibilitySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool enableRemoveTMGroupMembership {
            get {
                return this.enableRemoveTMGroupMembershipField;
            }
            set {
                this.enableRemoveTMGroupMembershipField = value;
                this.RaisePropertyChanged("enableRemoveTMGroupMembership");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRemoveTMGroupMembershipSpecified {
            get {
                return this.enableRemoveTMGroupMembershipFieldSpecified;
            }
            set {
                this.enableRemoveTMGroupMembershipFieldSpecified = value;
                this.RaisePropertyChanged("enableRemoveTMGroupMembershipSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool enableRestrictAccessLookupRecords {
            get {
                return this.enableRestrictAccessLookupRecordsField;
            }
            set {
                this.enableRestrictAccessLookupRecordsField = value;
                this.RaisePropertyChanged("enableRestrictAccessLookupRecords");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRestrictAccessLookupRecordsSpecified {
            get {
                return this.enableRestrictAccessLookupRecordsFieldSpecified;
            }
            set {
                this.enableRestrictAccessLookupRecordsFieldSpecified = value;
                this.RaisePropertyChanged("enableRestrictAccessLookupRecordsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool enableSecureGuestAccess {
            get {
                return this.enableSecureGuestAccessField;
            }
            set {
                this.enableSecureGuestAccessField = value;
                this.RaisePropertyChanged("enableSecureGuestAccess");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSecureGuestAccessSpecified {
            get {
                return this.enableSecureGuestAccessFieldSpecified;
            }
            set {
                this.enableSecureGuestAccessFieldSpecified = value;
                this.RaisePropertyChanged("enableSecureGuestAccessSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool enableShareObjectReportTypes {
            get {
                return this.enableShareObjectReportTypesField;
            }
            set {
                this.enableShareObjectReportTypesField = value;
                this.RaisePropertyChanged("enableShareObjectReportTypes");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableShareObjectReportTypesSpecified {
            get {
                return this.enableShareObjectReportTypesFieldSpecified;
            }
            set {
                this.enableShareObjectReportTypesFieldSpecified = value;
                this.RaisePropertyChanged("enableShareObjectReportTypesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool enableStandardReportVisibility {
            get {
                return this.enableStandardReportVisibilityField;
            }
            set {
                this.enableStandardReportVisibilityField = value;
                this.RaisePropertyChanged("enableStandardReportVisibility");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableStandardReportVisibilitySpecified {
            get {
                return this.enableStandardReportVisibilityFieldSpecified;
            }
            set {
                this.enableStandardReportVisibilityFieldSpecified = value;
                this.RaisePropertyChanged("enableStandardReportVisibilitySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool enableTerritoryForecastManager {
            get {
                return this.enableTerritoryForecastManagerField;
            }
            set {
                this.enableTerritoryForecastManagerField = value;
                this.RaisePropertyChanged("enableTerritoryForecastManager");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTerritoryForecastManagerSpecified {
            get {
                return this.enableTerritoryForecastManagerFieldSpecified;
            }
            set {
                this.enableTerritoryForecastManagerFieldSpecified = value;
                this.RaisePropertyChanged("enableTerritoryForecastManagerSpecified");
            }
        }
    }
}
