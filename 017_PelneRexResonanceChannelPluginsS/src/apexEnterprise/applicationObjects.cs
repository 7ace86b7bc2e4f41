namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class WorkTypeGroupMemberFeed : sObject {
        
        private FeedComment bestCommentField;
        
        private string bestCommentIdField;
        
        private string bodyField;

        private int? commentCountField;

        private bool commentCountFieldSpecified;

        private sObject createdByField;
        
        private string createdByIdField;

        private System.DateTime? createdDateField;

        private bool createdDateFieldSpecified;

        private QueryResult feedAttachmentsField;
        
        private QueryResult feedCommentsField;
        
        private QueryResult feedLikesField;
        
        private QueryResult feedSignalsField;
        
        private QueryResult feedTrackedChangesField;
        
        private sObject insertedByField;
        
        private string insertedByIdField;

        private bool? isDeletedField;

        private bool isDeletedFieldSpecified;

        private bool? isRichTextField;

        private bool isRichTextFieldSpecified;

        private System.DateTime? lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        private int? likeCountField;

        private bool likeCountFieldSpecified;

        private string linkUrlField;
        
        private WorkTypeGroupMember parentField;
        
        private string parentIdField;
        
        private string relatedRecordIdField;

        private System.DateTime? systemModstampField;

        private bool systemModstampFieldSpecified;

        private string titleField;
        
        private string typeField;

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=0)]
        public FeedComment BestComment {
            get {
                return this.bestCommentField;
            }
            set {
                this.bestCommentField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=1)]
        public string BestCommentId {
            get {
                return this.bestCommentIdField;
            }
            set {
                this.bestCommentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=2)]
        public string Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=3)]
        public int? CommentCount {
            get {
                return this.commentCountField;
            }
            set {
                this.commentCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CommentCountSpecified {
            get {
                return this.commentCountFieldSpecified;
            }
            set {
                this.commentCountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=4)]
        public sObject CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=5)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=6)]
        public System.DateTime? CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=7)]
        public QueryResult FeedAttachments {
            get {
                return this.feedAttachmentsField;
            }
            set {
                this.feedAttachmentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=8)]
        public QueryResult FeedComments {
            get {
                return this.feedCommentsField;
            }
            set {
                this.feedCommentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=9)]
        public QueryResult FeedLikes {
            get {
                return this.feedLikesField;
            }
            set {
                this.feedLikesField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=10)]
        public QueryResult FeedSignals {
            get {
                return this.feedSignalsField;
            }
            set {
                this.feedSignalsField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=11)]
        public QueryResult FeedTrackedChanges {
            get {
                return this.feedTrackedChangesField;
            }
            set {
                this.feedTrackedChangesField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=12)]
        public sObject InsertedBy {
            get {
                return this.insertedByField;
            }
            set {
                this.insertedByField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=13)]
        public string InsertedById {
            get {
                return this.insertedByIdField;
            }
            set {
                this.insertedByIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=14)]
        public bool? IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=15)]
        public bool? IsRichText {
            get {
                return this.isRichTextField;
            }
            set {
                this.isRichTextField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsRichTextSpecified {
            get {
                return this.isRichTextFieldSpecified;
            }
            set {
                this.isRichTextFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=16)]
        public System.DateTime? LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=17)]
        public int? LikeCount {
            get {
                return this.likeCountField;
            }
            set {
                this.likeCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool LikeCountSpecified {
            get {
                return this.likeCountFieldSpecified;
            }
            set {
                this.likeCountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=18)]
        public string LinkUrl {
            get {
                return this.linkUrlField;
            }
            set {
                this.linkUrlField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=19)]
        public WorkTypeGroupMember Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=20)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=21)]
        public string RelatedRecordId {
            get {
                return this.relatedRecordIdField;
            }
            set {
                this.relatedRecordIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=22)]
        public System.DateTime? SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=23)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=24)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class FeedComment : sObject {
        
        private string commentBodyField;
        
        private string commentTypeField;
        
        private sObject createdByField;
        
        private string createdByIdField;

        private System.DateTime? createdDateField;

        private bool createdDateFieldSpecified;

        private QueryResult feedAttachmentsField;
        
        private string feedItemIdField;
        
        private QueryResult feedRevisionsField;
        
        private QueryResult feedThreadedCommentsField;

        private bool? hasEntityLinksField;

        private bool hasEntityLinksFieldSpecified;

        private User insertedByField;
        
        private string insertedByIdField;

        private bool? isDeletedField;

        private bool isDeletedFieldSpecified;

        private bool? isRichTextField;

        private bool isRichTextFieldSpecified;

        private bool? isVerifiedField;

        private bool isVerifiedFieldSpecified;

        private string lastEditByIdField;

        private System.DateTime? lastEditDateField;

        private bool lastEditDateFieldSpecified;

        private string parentIdField;
        
        private string relatedRecordIdField;

        private int? revisionField;

        private bool revisionFieldSpecified;

        private string statusField;

        private System.DateTime? systemModstampField;

        private bool systemModstampFieldSpecified;

        private int? threadChildrenCountField;

        private bool threadChildrenCountFieldSpecified;

        private System.DateTime? threadLastUpdatedDateField;

        private bool threadLastUpdatedDateFieldSpecified;

        private int? threadLevelField;

        private bool threadLevelFieldSpecified;

        private FeedComment threadParentField;
        
        private string threadParentIdField;
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=0)]
        public string CommentBody {
            get {
                return this.commentBodyField;
            }
            set {
                this.commentBodyField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=1)]
        public string CommentType {
            get {
                return this.commentTypeField;
            }
            set {
                this.commentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=2)]
        public sObject CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=3)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=4)]
        public System.DateTime? CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=5)]
        public QueryResult FeedAttachments {
            get {
                return this.feedAttachmentsField;
            }
            set {
                this.feedAttachmentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=6)]
        public string FeedItemId {
            get {
                return this.feedItemIdField;
            }
            set {
                this.feedItemIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=7)]
        public QueryResult FeedRevisions {
            get {
                return this.feedRevisionsField;
            }
            set {
                this.feedRevisionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=8)]
        public QueryResult FeedThreadedComments {
            get {
                return this.feedThreadedCommentsField;
            }
            set {
                this.feedThreadedCommentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=9)]
        public bool? HasEntityLinks {
            get {
                return this.hasEntityLinksField;
            }
            set {
                this.hasEntityLinksField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool HasEntityLinksSpecified {
            get {
                return this.hasEntityLinksFieldSpecified;
            }
            set {
                this.hasEntityLinksFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=10)]
        public User InsertedBy {
            get {
                return this.insertedByField;
            }
            set {
                this.insertedByField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=11)]
        public string InsertedById {
            get {
                return this.insertedByIdField;
            }
            set {
                this.insertedByIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=12)]
        public bool? IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=13)]
        public bool? IsRichText {
            get {
                return this.isRichTextField;
            }
            set {
                this.isRichTextField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsRichTextSpecified {
            get {
                return this.isRichTextFieldSpecified;
            }
            set {
                this.isRichTextFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=14)]
        public bool? IsVerified {
            get {
                return this.isVerifiedField;
            }
            set {
                this.isVerifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsVerifiedSpecified {
            get {
                return this.isVerifiedFieldSpecified;
            }
            set {
                this.isVerifiedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=15)]
        public string LastEditById {
            get {
                return this.lastEditByIdField;
            }
            set {
                this.lastEditByIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=16)]
        public System.DateTime? LastEditDate {
            get {
                return this.lastEditDateField;
            }
            set {
                this.lastEditDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool LastEditDateSpecified {
            get {
                return this.lastEditDateFieldSpecified;
            }
            set {
                this.lastEditDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=17)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=18)]
        public string RelatedRecordId {
            get {
                return this.relatedRecordIdField;
            }
            set {
                this.relatedRecordIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=19)]
        public int? Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool RevisionSpecified {
            get {
                return this.revisionFieldSpecified;
            }
            set {
                this.revisionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=20)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=21)]
        public System.DateTime? SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=22)]
        public int? ThreadChildrenCount {
            get {
                return this.threadChildrenCountField;
            }
            set {
                this.threadChildrenCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ThreadChildrenCountSpecified {
            get {
                return this.threadChildrenCountFieldSpecified;
            }
            set {
                this.threadChildrenCountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=23)]
        public System.DateTime? ThreadLastUpdatedDate {
            get {
                return this.threadLastUpdatedDateField;
            }
            set {
                this.threadLastUpdatedDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ThreadLastUpdatedDateSpecified {
            get {
                return this.threadLastUpdatedDateFieldSpecified;
            }
            set {
                this.threadLastUpdatedDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=24)]
        public int? ThreadLevel {
            get {
                return this.threadLevelField;
            }
            set {
                this.threadLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ThreadLevelSpecified {
            get {
                return this.threadLevelFieldSpecified;
            }
            set {
                this.threadLevelFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=25)]
        public FeedComment ThreadParent {
            get {
                return this.threadParentField;
            }
            set {
                this.threadParentField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=26)]
        public string ThreadParentId {
            get {
                return this.threadParentIdField;
            }
            set {
                this.threadParentIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class WorkTypeGroupHistory : sObject {
        
        private sObject createdByField;
        
        private string createdByIdField;

        private System.DateTime? createdDateField;

        private bool createdDateFieldSpecified;
        
        private string dataTypeField;
        
        private string fieldField;

        private bool? isDeletedField;

        private bool isDeletedFieldSpecified;
        
        private object newValueField;
        
        private object oldValueField;
        
        private WorkTypeGroup workTypeGroupField;
        
        private string workTypeGroupIdField;
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=0)]
        public sObject CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=1)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=2)]
        public System.DateTime? CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=3)]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=4)]
        public string Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=5)]
        public bool? IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=6)]
        public object NewValue {
            get {
                return this.newValueField;
            }
            set {
                this.newValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=7)]
        public object OldValue {
            get {
                return this.oldValueField;
            }
            set {
                this.oldValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=8)]
        public WorkTypeGroup WorkTypeGroup {
            get {
                return this.workTypeGroupField;
            }
            set {
                this.workTypeGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=9)]
        public string WorkTypeGroupId {
            get {
                return this.workTypeGroupIdField;
            }
            set {
                this.workTypeGroupIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class WorkTypeGroupFeed : sObject {
        
        private FeedComment bestCommentField;
        
        private string bestCommentIdField;
        
        private string bodyField;

        private int? commentCountField;

        private bool commentCountFieldSpecified;

        private sObject createdByField;
        
        private string createdByIdField;

        private System.DateTime? createdDateField;

        private bool createdDateFieldSpecified;

        private QueryResult feedAttachmentsField;
        
        private QueryResult feedCommentsField;
        
        private QueryResult feedLikesField;
        
        private QueryResult feedSignalsField;
        
        private QueryResult feedTrackedChangesField;
        
        private sObject insertedByField;
        
        private string insertedByIdField;

        private bool? isDeletedField;

        private bool isDeletedFieldSpecified;

        private bool? isRichTextField;

        private bool isRichTextFieldSpecified;

        private System.DateTime? lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        private int? likeCountField;

        private bool likeCountFieldSpecified;

        private string linkUrlField;
        
        private WorkTypeGroup parentField;
        
        private string parentIdField;
        
        private string relatedRecordIdField;

        private System.DateTime? systemModstampField;

        private bool systemModstampFieldSpecified;

        private string titleField;
        
        private string typeField;

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=0)]
        public FeedComment BestComment {
            get {
                return this.bestCommentField;
            }
            set {
                this.bestCommentField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=1)]
        public string BestCommentId {
            get {
                return this.bestCommentIdField;
            }
            set {
                this.bestCommentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=2)]
        public string Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=3)]
        public int? CommentCount {
            get {
                return this.commentCountField;
            }
            set {
                this.commentCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CommentCountSpecified {
            get {
                return this.commentCountFieldSpecified;
            }
            set {
                this.commentCountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=4)]
        public sObject CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=5)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=6)]
        public System.DateTime? CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=7)]
        public QueryResult FeedAttachments {
            get {
                return this.feedAttachmentsField;
            }
            set {
                this.feedAttachmentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=8)]
        public QueryResult FeedComments {
            get {
                return this.feedCommentsField;
            }
            set {
                this.feedCommentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=9)]
        public QueryResult FeedLikes {
            get {
                return this.feedLikesField;
            }
            set {
                this.feedLikesField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=10)]
        public QueryResult FeedSignals {
            get {
                return this.feedSignalsField;
            }
            set {
                this.feedSignalsField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=11)]
        public QueryResult FeedTrackedChanges {
            get {
                return this.feedTrackedChangesField;
            }
            set {
                this.feedTrackedChangesField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=12)]
        public sObject InsertedBy {
            get {
                return this.insertedByField;
            }
            set {
                this.insertedByField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=13)]
        public string InsertedById {
            get {
                return this.insertedByIdField;
            }
            set {
                this.insertedByIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=14)]
        public bool? IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=15)]
        public bool? IsRichText {
            get {
                return this.isRichTextField;
            }
            set {
                this.isRichTextField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsRichTextSpecified {
            get {
                return this.isRichTextFieldSpecified;
            }
            set {
                this.isRichTextFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=16)]
        public System.DateTime? LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=17)]
        public int? LikeCount {
            get {
                return this.likeCountField;
            }
            set {
                this.likeCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool LikeCountSpecified {
            get {
                return this.likeCountFieldSpecified;
            }
            set {
                this.likeCountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=18)]
        public string LinkUrl {
            get {
                return this.linkUrlField;
            }
            set {
                this.linkUrlField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=19)]
        public WorkTypeGroup Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=20)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=21)]
        public string RelatedRecordId {
            get {
                return this.relatedRecordIdField;
            }
            set {
                this.relatedRecordIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=22)]
        public System.DateTime? SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=23)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order=24)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
