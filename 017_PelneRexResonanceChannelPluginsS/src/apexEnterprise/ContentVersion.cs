namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class ContentVersion : sObject {
        
        private QueryResult authorizationFormConsentsField;
        
        private string checksumField;
        
        private ContentBody contentBodyField;
        
        private string contentBodyIdField;
        
        private ContentDocument contentDocumentField;
        
        private string contentDocumentIdField;
        
        private string contentLocationField;
        
        private User contentModifiedByField;
        
        private string contentModifiedByIdField;
        
        private System.Nullable<System.DateTime> contentModifiedDateField;

        private bool contentModifiedDateFieldSpecified;
        
        private System.Nullable<int> contentSizeField;

        private bool contentSizeFieldSpecified;
        
        private string contentUrlField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;
        
        private string descriptionField;
        
        private ExternalDataSource externalDataSourceField;
        
        private string externalDataSourceIdField;
        
        private string externalDocumentInfo1Field;
        
        private string externalDocumentInfo2Field;
        
        private System.Nullable<int> featuredContentBoostField;

        private bool featuredContentBoostFieldSpecified;
        
        private System.Nullable<System.DateTime> featuredContentDateField;

        private bool featuredContentDateFieldSpecified;
        
        private string fileExtensionField;
        
        private string fileTypeField;
        
        private sObject firstPublishLocationField;
        
        private string firstPublishLocationIdField;
        
        private QueryResult historiesField;
        
        private System.Nullable<bool> isAssetEnabledField;

        private bool isAssetEnabledFieldSpecified;
        
        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;
        
        private System.Nullable<bool> isLatestField;

        private bool isLatestFieldSpecified;
        
        private System.Nullable<bool> isMajorVersionField;

        private bool isMajorVersionFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;
        
        private System.Nullable<int> negativeRatingCountField;

        private bool negativeRatingCountFieldSpecified;
        
        private string originField;
        
        private User ownerField;
        
        private string ownerIdField;
        
        private string pathOnClientField;
        
        private System.Nullable<int> positiveRatingCountField;

        private bool positiveRatingCountFieldSpecified;
        
        private string publishStatusField;
        
        private System.Nullable<int> ratingCountField;

        private bool ratingCountFieldSpecified;
        
        private string reasonForChangeField;
        
        private string sharingOptionField;
        
        private string sharingPrivacyField;
        
        private System.Nullable<System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;
        
        private string tagCsvField;
        
        private string textPreviewField;
        
        private string titleField;
        
        private byte[] versionDataField;
        
        private string versionNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public QueryResult AuthorizationFormConsents {
            get {
                return this.authorizationFormConsentsField;
            }
            set {
                this.authorizationFormConsentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public ContentBody ContentBody {
            get {
                return this.contentBodyField;
            }
            set {
                this.contentBodyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string ContentBodyId {
            get {
                return this.contentBodyIdField;
            }
            set {
                this.contentBodyIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public ContentDocument ContentDocument {
            get {
                return this.contentDocumentField;
            }
            set {
                this.contentDocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string ContentDocumentId {
            get {
                return this.contentDocumentIdField;
            }
            set {
                this.contentDocumentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ContentLocation {
            get {
                return this.contentLocationField;
            }
            set {
                this.contentLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public User ContentModifiedBy {
            get {
                return this.contentModifiedByField;
            }
            set {
                this.contentModifiedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string ContentModifiedById {
            get {
                return this.contentModifiedByIdField;
            }
            set {
                this.contentModifiedByIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> ContentModifiedDate {
            get {
                return this.contentModifiedDateField;
            }
            set {
                this.contentModifiedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContentModifiedDateSpecified {
            get {
                return this.contentModifiedDateFieldSpecified;
            }
            set {
                this.contentModifiedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> ContentSize {
            get {
                return this.contentSizeField;
            }
            set {
                this.contentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContentSizeSpecified {
            get {
                return this.contentSizeFieldSpecified;
            }
            set {
                this.contentSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string ContentUrl {
            get {
                return this.contentUrlField;
            }
            set {
                this.contentUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public ExternalDataSource ExternalDataSource {
            get {
                return this.externalDataSourceField;
            }
            set {
                this.externalDataSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string ExternalDataSourceId {
            get {
                return this.externalDataSourceIdField;
            }
            set {
                this.externalDataSourceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string ExternalDocumentInfo1 {
            get {
                return this.externalDocumentInfo1Field;
            }
            set {
                this.externalDocumentInfo1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string ExternalDocumentInfo2 {
            get {
                return this.externalDocumentInfo2Field;
            }
            set {
                this.externalDocumentInfo2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<int> FeaturedContentBoost {
            get {
                return this.featuredContentBoostField;
            }
            set {
                this.featuredContentBoostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeaturedContentBoostSpecified {
            get {
                return this.featuredContentBoostFieldSpecified;
            }
            set {
                this.featuredContentBoostFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=21)]
        public System.Nullable<System.DateTime> FeaturedContentDate {
            get {
                return this.featuredContentDateField;
            }
            set {
                this.featuredContentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeaturedContentDateSpecified {
            get {
                return this.featuredContentDateFieldSpecified;
            }
            set {
                this.featuredContentDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string FileExtension {
            get {
                return this.fileExtensionField;
            }
            set {
                this.fileExtensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string FileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public sObject FirstPublishLocation {
            get {
                return this.firstPublishLocationField;
            }
            set {
                this.firstPublishLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string FirstPublishLocationId {
            get {
                return this.firstPublishLocationIdField;
            }
            set {
                this.firstPublishLocationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public QueryResult Histories {
            get {
                return this.historiesField;
            }
            set {
                this.historiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> IsAssetEnabled {
            get {
                return this.isAssetEnabledField;
            }
            set {
                this.isAssetEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAssetEnabledSpecified {
            get {
                return this.isAssetEnabledFieldSpecified;
            }
            set {
                this.isAssetEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<bool> IsLatest {
            get {
                return this.isLatestField;
            }
            set {
                this.isLatestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsLatestSpecified {
            get {
                return this.isLatestFieldSpecified;
            }
            set {
                this.isLatestFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<bool> IsMajorVersion {
            get {
                return this.isMajorVersionField;
            }
            set {
                this.isMajorVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsMajorVersionSpecified {
            get {
                return this.isMajorVersionFieldSpecified;
            }
            set {
                this.isMajorVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<int> NegativeRatingCount {
            get {
                return this.negativeRatingCountField;
            }
            set {
                this.negativeRatingCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NegativeRatingCountSpecified {
            get {
                return this.negativeRatingCountFieldSpecified;
            }
            set {
                this.negativeRatingCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public User Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string PathOnClient {
            get {
                return this.pathOnClientField;
            }
            set {
                this.pathOnClientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<int> PositiveRatingCount {
            get {
                return this.positiveRatingCountField;
            }
            set {
                this.positiveRatingCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PositiveRatingCountSpecified {
            get {
                return this.positiveRatingCountFieldSpecified;
            }
            set {
                this.positiveRatingCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public string PublishStatus {
            get {
                return this.publishStatusField;
            }
            set {
                this.publishStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public System.Nullable<int> RatingCount {
            get {
                return this.ratingCountField;
            }
            set {
                this.ratingCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RatingCountSpecified {
            get {
                return this.ratingCountFieldSpecified;
            }
            set {
                this.ratingCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string ReasonForChange {
            get {
                return this.reasonForChangeField;
            }
            set {
                this.reasonForChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string SharingOption {
            get {
                return this.sharingOptionField;
            }
            set {
                this.sharingOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string SharingPrivacy {
            get {
                return this.sharingPrivacyField;
            }
            set {
                this.sharingPrivacyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string TagCsv {
            get {
                return this.tagCsvField;
            }
            set {
                this.tagCsvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public string TextPreview {
            get {
                return this.textPreviewField;
            }
            set {
                this.textPreviewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=49)]
        public byte[] VersionData {
            get {
                return this.versionDataField;
            }
            set {
                this.versionDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public string VersionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
    }
}
