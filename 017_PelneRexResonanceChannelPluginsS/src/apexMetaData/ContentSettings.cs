namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ContentSettings : Metadata {
        
        private bool enableCMSC2CConnectionsField;

        private bool enableCMSC2CConnectionsFieldSpecified;
        
        private bool enableChatterFileLinkField;

        private bool enableChatterFileLinkFieldSpecified;
        
        private bool enableContentField;

        private bool enableContentFieldSpecified;
        
        private bool enableContentAutoAssignField;

        private bool enableContentAutoAssignFieldSpecified;
        
        private bool enableContentDistForPortalUsersField;

        private bool enableContentDistForPortalUsersFieldSpecified;
        
        private bool enableContentDistPwOptionsBit1Field;

        private bool enableContentDistPwOptionsBit1FieldSpecified;
        
        private bool enableContentDistPwOptionsBit2Field;

        private bool enableContentDistPwOptionsBit2FieldSpecified;
        
        private bool enableContentDistributionField;

        private bool enableContentDistributionFieldSpecified;
        
        private bool enableContentSupportMultiLanguageField;

        private bool enableContentSupportMultiLanguageFieldSpecified;
        
        private bool enableContentWorkspaceAccessField;

        private bool enableContentWorkspaceAccessFieldSpecified;
        
        private bool enableDeleteFileInContentPacksField;

        private bool enableDeleteFileInContentPacksFieldSpecified;
        
        private bool enableFileShareSetByRecordField;

        private bool enableFileShareSetByRecordFieldSpecified;
        
        private bool enableFilesUsrShareNetRestrictedField;

        private bool enableFilesUsrShareNetRestrictedFieldSpecified;
        
        private bool enableJPGPreviewsField;

        private bool enableJPGPreviewsFieldSpecified;
        
        private bool enableLibraryManagedFilesField;

        private bool enableLibraryManagedFilesFieldSpecified;
        
        private bool enableShowChatterFilesInContentField;

        private bool enableShowChatterFilesInContentFieldSpecified;
        
        private bool enableSiteGuestUserToUploadFilesField;

        private bool enableSiteGuestUserToUploadFilesFieldSpecified;
        
        private bool enableUploadFilesOnAttachmentsField;

        private bool enableUploadFilesOnAttachmentsFieldSpecified;
        
        private bool setValidContentTypeForAtchDocDownloadField;

        private bool setValidContentTypeForAtchDocDownloadFieldSpecified;
        
        private bool skipContentAssetTriggersField;

        private bool skipContentAssetTriggersFieldSpecified;
        
        private bool skipContentAssetTriggersOnDeployField;

        private bool skipContentAssetTriggersOnDeployFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableCMSC2CConnections {
            get {
                return this.enableCMSC2CConnectionsField;
            }
            set {
                this.enableCMSC2CConnectionsField = value;
                this.RaisePropertyChanged("enableCMSC2CConnections");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCMSC2CConnectionsSpecified {
            get {
                return this.enableCMSC2CConnectionsFieldSpecified;
            }
            set {
                this.enableCMSC2CConnectionsFieldSpecified = value;
                this.RaisePropertyChanged("enableCMSC2CConnectionsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableChatterFileLink {
            get {
                return this.enableChatterFileLinkField;
            }
            set {
                this.enableChatterFileLinkField = value;
                this.RaisePropertyChanged("enableChatterFileLink");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableChatterFileLinkSpecified {
            get {
                return this.enableChatterFileLinkFieldSpecified;
            }
            set {
                this.enableChatterFileLinkFieldSpecified = value;
                this.RaisePropertyChanged("enableChatterFileLinkSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableContent {
            get {
                return this.enableContentField;
            }
            set {
                this.enableContentField = value;
                this.RaisePropertyChanged("enableContent");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableContentSpecified {
            get {
                return this.enableContentFieldSpecified;
            }
            set {
                this.enableContentFieldSpecified = value;
                this.RaisePropertyChanged("enableContentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableContentAutoAssign {
            get {
                return this.enableContentAutoAssignField;
            }
            set {
                this.enableContentAutoAssignField = value;
                this.RaisePropertyChanged("enableContentAutoAssign");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableContentAutoAssignSpecified {
            get {
                return this.enableContentAutoAssignFieldSpecified;
            }
            set {
                this.enableContentAutoAssignFieldSpecified = value;
                this.RaisePropertyChanged("enableContentAutoAssignSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableContentDistForPortalUsers {
            get {
                return this.enableContentDistForPortalUsersField;
            }
            set {
                this.enableContentDistForPortalUsersField = value;
                this.RaisePropertyChanged("enableContentDistForPortalUsers");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableContentDistForPortalUsersSpecified {
            get {
                return this.enableContentDistForPortalUsersFieldSpecified;
            }
            set {
                this.enableContentDistForPortalUsersFieldSpecified = value;
                this.RaisePropertyChanged("enableContentDistForPortalUsersSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableContentDistPwOptionsBit1 {
            get {
                return this.enableContentDistPwOptionsBit1Field;
            }
            set {
                this.enableContentDistPwOptionsBit1Field = value;
                this.RaisePropertyChanged("enableContentDistPwOptionsBit1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableContentDistPwOptionsBit1Specified {
            get {
                return this.enableContentDistPwOptionsBit1FieldSpecified;
            }
            set {
                this.enableContentDistPwOptionsBit1FieldSpecified = value;
                this.RaisePropertyChanged("enableContentDistPwOptionsBit1Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableContentDistPwOptionsBit2 {
            get {
                return this.enableContentDistPwOptionsBit2Field;
            }
            set {
                this.enableContentDistPwOptionsBit2Field = value;
                this.RaisePropertyChanged("enableContentDistPwOptionsBit2");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableContentDistPwOptionsBit2Specified {
            get {
                return this.enableContentDistPwOptionsBit2FieldSpecified;
            }
            set {
                this.enableContentDistPwOptionsBit2FieldSpecified = value;
                this.RaisePropertyChanged("enableContentDistPwOptionsBit2Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableContentDistribution {
            get {
                return this.enableContentDistributionField;
            }
            set {
                this.enableContentDistributionField = value;
                this.RaisePropertyChanged("enableContentDistribution");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableContentDistributionSpecified {
            get {
                return this.enableContentDistributionFieldSpecified;
            }
            set {
                this.enableContentDistributionFieldSpecified = value;
                this.RaisePropertyChanged("enableContentDistributionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool enableContentSupportMultiLanguage {
            get {
                return this.enableContentSupportMultiLanguageField;
            }
            set {
                this.enableContentSupportMultiLanguageField = value;
                this.RaisePropertyChanged("enableContentSupportMultiLanguage");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableContentSupportMultiLanguageSpecified {
            get {
                return this.enableContentSupportMultiLanguageFieldSpecified;
            }
            set {
                this.enableContentSupportMultiLanguageFieldSpecified = value;
                this.RaisePropertyChanged("enableContentSupportMultiLanguageSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enableContentWorkspaceAccess {
            get {
                return this.enableContentWorkspaceAccessField;
            }
            set {
                this.enableContentWorkspaceAccessField = value;
                this.RaisePropertyChanged("enableContentWorkspaceAccess");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableContentWorkspaceAccessSpecified {
            get {
                return this.enableContentWorkspaceAccessFieldSpecified;
            }
            set {
                this.enableContentWorkspaceAccessFieldSpecified = value;
                this.RaisePropertyChanged("enableContentWorkspaceAccessSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool enableDeleteFileInContentPacks {
            get {
                return this.enableDeleteFileInContentPacksField;
            }
            set {
                this.enableDeleteFileInContentPacksField = value;
                this.RaisePropertyChanged("enableDeleteFileInContentPacks");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDeleteFileInContentPacksSpecified {
            get {
                return this.enableDeleteFileInContentPacksFieldSpecified;
            }
            set {
                this.enableDeleteFileInContentPacksFieldSpecified = value;
                this.RaisePropertyChanged("enableDeleteFileInContentPacksSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool enableFileShareSetByRecord {
            get {
                return this.enableFileShareSetByRecordField;
            }
            set {
                this.enableFileShareSetByRecordField = value;
                this.RaisePropertyChanged("enableFileShareSetByRecord");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFileShareSetByRecordSpecified {
            get {
                return this.enableFileShareSetByRecordFieldSpecified;
            }
            set {
                this.enableFileShareSetByRecordFieldSpecified = value;
                this.RaisePropertyChanged("enableFileShareSetByRecordSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool enableFilesUsrShareNetRestricted {
            get {
                return this.enableFilesUsrShareNetRestrictedField;
            }
            set {
                this.enableFilesUsrShareNetRestrictedField = value;
                this.RaisePropertyChanged("enableFilesUsrShareNetRestricted");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFilesUsrShareNetRestrictedSpecified {
            get {
                return this.enableFilesUsrShareNetRestrictedFieldSpecified;
            }
            set {
                this.enableFilesUsrShareNetRestrictedFieldSpecified = value;
                this.RaisePropertyChanged("enableFilesUsrShareNetRestrictedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool enableJPGPreviews {
            get {
                return this.enableJPGPreviewsField;
            }
            set {
                this.enableJPGPreviewsField = value;
                this.RaisePropertyChanged("enableJPGPreviews");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableJPGPreviewsSpecified {
            get {
                return this.enableJPGPreviewsFieldSpecified;
            }
            set {
                this.enableJPGPreviewsFieldSpecified = value;
                this.RaisePropertyChanged("enableJPGPreviewsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool enableLibraryManagedFiles {
            get {
                return this.enableLibraryManagedFilesField;
            }
            set {
                this.enableLibraryManagedFilesField = value;
                this.RaisePropertyChanged("enableLibraryManagedFiles");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLibraryManagedFilesSpecified {
            get {
                return this.enableLibraryManagedFilesFieldSpecified;
            }
            set {
                this.enableLibraryManagedFilesFieldSpecified = value;
                this.RaisePropertyChanged("enableLibraryManagedFilesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool enableShowChatterFilesInContent {
            get {
                return this.enableShowChatterFilesInContentField;
            }
            set {
                this.enableShowChatterFilesInContentField = value;
                this.RaisePropertyChanged("enableShowChatterFilesInContent");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableShowChatterFilesInContentSpecified {
            get {
                return this.enableShowChatterFilesInContentFieldSpecified;
            }
            set {
                this.enableShowChatterFilesInContentFieldSpecified = value;
                this.RaisePropertyChanged("enableShowChatterFilesInContentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool enableSiteGuestUserToUploadFiles {
            get {
                return this.enableSiteGuestUserToUploadFilesField;
            }
            set {
                this.enableSiteGuestUserToUploadFilesField = value;
                this.RaisePropertyChanged("enableSiteGuestUserToUploadFiles");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSiteGuestUserToUploadFilesSpecified {
            get {
                return this.enableSiteGuestUserToUploadFilesFieldSpecified;
            }
            set {
                this.enableSiteGuestUserToUploadFilesFieldSpecified = value;
                this.RaisePropertyChanged("enableSiteGuestUserToUploadFilesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool enableUploadFilesOnAttachments {
            get {
                return this.enableUploadFilesOnAttachmentsField;
            }
            set {
                this.enableUploadFilesOnAttachmentsField = value;
                this.RaisePropertyChanged("enableUploadFilesOnAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableUploadFilesOnAttachmentsSpecified {
            get {
                return this.enableUploadFilesOnAttachmentsFieldSpecified;
            }
            set {
                this.enableUploadFilesOnAttachmentsFieldSpecified = value;
                this.RaisePropertyChanged("enableUploadFilesOnAttachmentsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool setValidContentTypeForAtchDocDownload {
            get {
                return this.setValidContentTypeForAtchDocDownloadField;
            }
            set {
                this.setValidContentTypeForAtchDocDownloadField = value;
                this.RaisePropertyChanged("setValidContentTypeForAtchDocDownload");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool setValidContentTypeForAtchDocDownloadSpecified {
            get {
                return this.setValidContentTypeForAtchDocDownloadFieldSpecified;
            }
            set {
                this.setValidContentTypeForAtchDocDownloadFieldSpecified = value;
                this.RaisePropertyChanged("setValidContentTypeForAtchDocDownloadSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool skipContentAssetTriggers {
            get {
                return this.skipContentAssetTriggersField;
            }
            set {
                this.skipContentAssetTriggersField = value;
                this.RaisePropertyChanged("skipContentAssetTriggers");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skipContentAssetTriggersSpecified {
            get {
                return this.skipContentAssetTriggersFieldSpecified;
            }
            set {
                this.skipContentAssetTriggersFieldSpecified = value;
                this.RaisePropertyChanged("skipContentAssetTriggersSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool skipContentAssetTriggersOnDeploy {
            get {
                return this.skipContentAssetTriggersOnDeployField;
            }
            set {
                this.skipContentAssetTriggersOnDeployField = value;
                this.RaisePropertyChanged("skipContentAssetTriggersOnDeploy");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skipContentAssetTriggersOnDeploySpecified {
            get {
                return this.skipContentAssetTriggersOnDeployFieldSpecified;
            }
            set {
                this.skipContentAssetTriggersOnDeployFieldSpecified = value;
                this.RaisePropertyChanged("skipContentAssetTriggersOnDeploySpecified");
            }
        }
    }
}
