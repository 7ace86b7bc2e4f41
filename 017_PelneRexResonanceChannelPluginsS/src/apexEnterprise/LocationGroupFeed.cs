namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LocationGroupFeed : sObject
    {

        private FeedComment bestCommentField;

        private string bestCommentIdField;

        private string bodyField;

        private System.Nullable<int> commentCountField;

        private bool commentCountFieldSpecified;

        private sObject createdByField;

        private string createdByIdField;

        private System.Nullable<System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;

        private QueryResult feedAttachmentsField;

        private QueryResult feedCommentsField;

        private QueryResult feedLikesField;

        private QueryResult feedSignalsField;

        private QueryResult feedTrackedChangesField;

        private sObject insertedByField;

        private string insertedByIdField;

        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;

        private System.Nullable<bool> isRichTextField;

        private bool isRichTextFieldSpecified;

        private System.Nullable<System.DateTime> lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        private System.Nullable<int> likeCountField;

        private bool likeCountFieldSpecified;

        private string linkUrlField;

        private LocationGroup parentField;

        private string parentIdField;

        private string relatedRecordIdField;

        private System.Nullable<System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;

        private string titleField;

        private string typeField;

        [XmlElement(IsNullable = true, Order = 0)]
        public FeedComment BestComment
        {
            get
            {
                return this.bestCommentField;
            }
            set
            {
                this.bestCommentField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 1)]
        public string BestCommentId
        {
            get
            {
                return this.bestCommentIdField;
            }
            set
            {
                this.bestCommentIdField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 2)]
        public string Body
        {
            get
            {
                return this.bodyField;
            }
            set
            {
                this.bodyField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 3)]
        public System.Nullable<int> CommentCount
        {
            get
            {
                return this.commentCountField;
            }
            set
            {
                this.commentCountField = value;
            }
        }

        [XmlIgnore]
        public bool CommentCountSpecified
        {
            get
            {
                return this.commentCountFieldSpecified;
            }
            set
            {
                this.commentCountFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 4)]
        public sObject CreatedBy
        {
            get
            {
                return this.createdByField;
            }
            set
            {
                this.createdByField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 5)]
        public string CreatedById
        {
            get
            {
                return this.createdByIdField;
            }
            set
            {
                this.createdByIdField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 6)]
        public System.Nullable<System.DateTime> CreatedDate
        {
            get
            {
                return this.createdDateField;
            }
            set
            {
                this.createdDateField = value;
            }
        }

        [XmlIgnore]
        public bool CreatedDateSpecified
        {
            get
            {
                return this.createdDateFieldSpecified;
            }
            set
            {
                this.createdDateFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 7)]
        public QueryResult FeedAttachments
        {
            get
            {
                return this.feedAttachmentsField;
            }
            set
            {
                this.feedAttachmentsField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 8)]
        public QueryResult FeedComments
        {
            get
            {
                return this.feedCommentsField;
            }
            set
            {
                this.feedCommentsField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 9)]
        public QueryResult FeedLikes
        {
            get
            {
                return this.feedLikesField;
            }
            set
            {
                this.feedLikesField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 10)]
        public QueryResult FeedSignals
        {
            get
            {
                return this.feedSignalsField;
            }
            set
            {
                this.feedSignalsField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 11)]
        public QueryResult FeedTrackedChanges
        {
            get
            {
                return this.feedTrackedChangesField;
            }
            set
            {
                this.feedTrackedChangesField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 12)]
        public sObject InsertedBy
        {
            get
            {
                return this.insertedByField;
            }
            set
            {
                this.insertedByField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 13)]
        public string InsertedById
        {
            get
            {
                return this.insertedByIdField;
            }
            set
            {
                this.insertedByIdField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 14)]
        public System.Nullable<bool> IsDeleted
        {
            get
            {
                return this.isDeletedField;
            }
            set
            {
                this.isDeletedField = value;
            }
        }

        [XmlIgnore]
        public bool IsDeletedSpecified
        {
            get
            {
                return this.isDeletedFieldSpecified;
            }
            set
            {
                this.isDeletedFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 15)]
        public System.Nullable<bool> IsRichText
        {
            get
            {
                return this.isRichTextField;
            }
            set
            {
                this.isRichTextField = value;
            }
        }

        [XmlIgnore]
        public bool IsRichTextSpecified
        {
            get
            {
                return this.isRichTextFieldSpecified;
            }
            set
            {
                this.isRichTextFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 16)]
        public System.Nullable<System.DateTime> LastModifiedDate
        {
            get
            {
                return this.lastModifiedDateField;
            }
            set
            {
                this.lastModifiedDateField = value;
            }
        }

        [XmlIgnore]
        public bool LastModifiedDateSpecified
        {
            get
            {
                return this.lastModifiedDateFieldSpecified;
            }
            set
            {
                this.lastModifiedDateFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 17)]
        public System.Nullable<int> LikeCount
        {
            get
            {
                return this.likeCountField;
            }
            set
            {
                this.likeCountField = value;
            }
        }

        [XmlIgnore]
        public bool LikeCountSpecified
        {
            get
            {
                return this.likeCountFieldSpecified;
            }
            set
            {
                this.likeCountFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 18)]
        public string LinkUrl
        {
            get
            {
                return this.linkUrlField;
            }
            set
            {
                this.linkUrlField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 19)]
        public LocationGroup Parent
        {
            get
            {
                return this.parentField;
            }
            set
            {
                this.parentField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 20)]
        public string ParentId
        {
            get
            {
                return this.parentIdField;
            }
            set
            {
                this.parentIdField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 21)]
        public string RelatedRecordId
        {
            get
            {
                return this.relatedRecordIdField;
            }
            set
            {
                this.relatedRecordIdField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 22)]
        public System.Nullable<System.DateTime> SystemModstamp
        {
            get
            {
                return this.systemModstampField;
            }
            set
            {
                this.systemModstampField = value;
            }
        }

        [XmlIgnore]
        public bool SystemModstampSpecified
        {
            get
            {
                return this.systemModstampFieldSpecified;
            }
            set
            {
                this.systemModstampFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 23)]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 24)]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }
}
