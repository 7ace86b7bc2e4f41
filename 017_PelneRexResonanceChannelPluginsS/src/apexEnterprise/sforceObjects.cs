namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class OperatingHoursFeed : sObject {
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
        private OperatingHours parentField;
        private string parentIdField;
        private string relatedRecordIdField;
        private System.DateTime? systemModstampField;
        private bool systemModstampFieldSpecified;
        private string titleField;
        private string typeField;

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 0)]
        public FeedComment BestComment {
            get { return bestCommentField; }
            set { bestCommentField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 1)]
        public string BestCommentId {
            get { return bestCommentIdField; }
            set { bestCommentIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 2)]
        public string Body {
            get { return bodyField; }
            set { bodyField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 3)]
        public int? CommentCount {
            get { return commentCountField; }
            set { commentCountField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CommentCountSpecified {
            get { return commentCountFieldSpecified; }
            set { commentCountFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 4)]
        public sObject CreatedBy {
            get { return createdByField; }
            set { createdByField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 5)]
        public string CreatedById {
            get { return createdByIdField; }
            set { createdByIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 6)]
        public System.DateTime? CreatedDate {
            get { return createdDateField; }
            set { createdDateField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CreatedDateSpecified {
            get { return createdDateFieldSpecified; }
            set { createdDateFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 7)]
        public QueryResult FeedAttachments {
            get { return feedAttachmentsField; }
            set { feedAttachmentsField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 8)]
        public QueryResult FeedComments {
            get { return feedCommentsField; }
            set { feedCommentsField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 9)]
        public QueryResult FeedLikes {
            get { return feedLikesField; }
            set { feedLikesField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 10)]
        public QueryResult FeedSignals {
            get { return feedSignalsField; }
            set { feedSignalsField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 11)]
        public QueryResult FeedTrackedChanges {
            get { return feedTrackedChangesField; }
            set { feedTrackedChangesField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 12)]
        public sObject InsertedBy {
            get { return insertedByField; }
            set { insertedByField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 13)]
        public string InsertedById {
            get { return insertedByIdField; }
            set { insertedByIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 14)]
        public bool? IsDeleted {
            get { return isDeletedField; }
            set { isDeletedField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsDeletedSpecified {
            get { return isDeletedFieldSpecified; }
            set { isDeletedFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 15)]
        public bool? IsRichText {
            get { return isRichTextField; }
            set { isRichTextField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsRichTextSpecified {
            get { return isRichTextFieldSpecified; }
            set { isRichTextFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 16)]
        public System.DateTime? LastModifiedDate {
            get { return lastModifiedDateField; }
            set { lastModifiedDateField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool LastModifiedDateSpecified {
            get { return lastModifiedDateFieldSpecified; }
            set { lastModifiedDateFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 17)]
        public int? LikeCount {
            get { return likeCountField; }
            set { likeCountField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool LikeCountSpecified {
            get { return likeCountFieldSpecified; }
            set { likeCountFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 18)]
        public string LinkUrl {
            get { return linkUrlField; }
            set { linkUrlField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 19)]
        public OperatingHours Parent {
            get { return parentField; }
            set { parentField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 20)]
        public string ParentId {
            get { return parentIdField; }
            set { parentIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 21)]
        public string RelatedRecordId {
            get { return relatedRecordIdField; }
            set { relatedRecordIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 22)]
        public System.DateTime? SystemModstamp {
            get { return systemModstampField; }
            set { systemModstampField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SystemModstampSpecified {
            get { return systemModstampFieldSpecified; }
            set { systemModstampFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 23)]
        public string Title {
            get { return titleField; }
            set { titleField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 24)]
        public string Type {
            get { return typeField; }
            set { typeField = value; }
        }
    }
}
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class OpenActivity : sObject {
        private Account accountField;
        private string accountIdField;
        private System.DateTime? activityDateField;
        private bool activityDateFieldSpecified;
        private System.DateTime? activityDateTimeField;
        private bool activityDateTimeFieldSpecified;
        private string activitySubtypeField;
        private string activityTypeField;
        private EmailMessage alternateDetailField;
        private string alternateDetailIdField;
        private string callDispositionField;
        private int? callDurationInSecondsField;
        private bool callDurationInSecondsFieldSpecified;
        private string callObjectField;
        private string callTypeField;
        private System.DateTime? completedDateTimeField;
        private bool completedDateTimeFieldSpecified;
        private User createdByField;
        private string createdByIdField;
        private System.DateTime? createdDateField;
        private bool createdDateFieldSpecified;
        private string descriptionField;
        private int? durationInMinutesField;
        private bool durationInMinutesFieldSpecified;
        private System.DateTime? endDateTimeField;
        private bool endDateTimeFieldSpecified;
        private bool? isAllDayEventField;
        private bool isAllDayEventFieldSpecified;
        private bool? isClosedField;
        private bool isClosedFieldSpecified;
        private bool? isDeletedField;
        private bool isDeletedFieldSpecified;
        private bool? isHighPriorityField;
        private bool isHighPriorityFieldSpecified;
        private bool? isReminderSetField;
        private bool isReminderSetFieldSpecified;
        private bool? isTaskField;
        private bool isTaskFieldSpecified;
        private bool? isVisibleInSelfServiceField;
        private bool isVisibleInSelfServiceFieldSpecified;
        private User lastModifiedByField;
        private string lastModifiedByIdField;
        private System.DateTime? lastModifiedDateField;
        private bool lastModifiedDateFieldSpecified;
        private string locationField;
        private sObject ownerField;
        private string ownerIdField;
        private string priorityField;
        private System.DateTime? reminderDateTimeField;
        private bool reminderDateTimeFieldSpecified;
        private System.DateTime? startDateTimeField;
        private bool startDateTimeFieldSpecified;
        private string statusField;
        private string subjectField;
        private System.DateTime? systemModstampField;
        private bool systemModstampFieldSpecified;
        private sObject whatField;
        private string whatIdField;
        private sObject whoField;
        private string whoIdField;

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 0)]
        public Account Account {
            get { return accountField; }
            set { accountField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 1)]
        public string AccountId {
            get { return accountIdField; }
            set { accountIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(DataType = "date", IsNullable = true, Order = 2)]
        public System.DateTime? ActivityDate {
            get { return activityDateField; }
            set { activityDateField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ActivityDateSpecified {
            get { return activityDateFieldSpecified; }
            set { activityDateFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 3)]
        public System.DateTime? ActivityDateTime {
            get { return activityDateTimeField; }
            set { activityDateTimeField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ActivityDateTimeSpecified {
            get { return activityDateTimeFieldSpecified; }
            set { activityDateTimeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 4)]
        public string ActivitySubtype {
            get { return activitySubtypeField; }
            set { activitySubtypeField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 5)]
        public string ActivityType {
            get { return activityTypeField; }
            set { activityTypeField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 6)]
        public EmailMessage AlternateDetail {
            get { return alternateDetailField; }
            set { alternateDetailField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 7)]
        public string AlternateDetailId {
            get { return alternateDetailIdField; }
            set { alternateDetailIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 8)]
        public string CallDisposition {
            get { return callDispositionField; }
            set { callDispositionField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 9)]
        public int? CallDurationInSeconds {
            get { return callDurationInSecondsField; }
            set { callDurationInSecondsField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CallDurationInSecondsSpecified {
            get { return callDurationInSecondsFieldSpecified; }
            set { callDurationInSecondsFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 10)]
        public string CallObject {
            get { return callObjectField; }
            set { callObjectField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 11)]
        public string CallType {
            get { return callTypeField; }
            set { callTypeField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 12)]
        public System.DateTime? CompletedDateTime {
            get { return completedDateTimeField; }
            set { completedDateTimeField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CompletedDateTimeSpecified {
            get { return completedDateTimeFieldSpecified; }
            set { completedDateTimeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 13)]
        public User CreatedBy {
            get { return createdByField; }
            set { createdByField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 14)]
        public string CreatedById {
            get { return createdByIdField; }
            set { createdByIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 15)]
        public System.DateTime? CreatedDate {
            get { return createdDateField; }
            set { createdDateField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CreatedDateSpecified {
            get { return createdDateFieldSpecified; }
            set { createdDateFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 16)]
        public string Description {
            get { return descriptionField; }
            set { descriptionField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 17)]
        public int? DurationInMinutes {
            get { return durationInMinutesField; }
            set { durationInMinutesField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool DurationInMinutesSpecified {
            get { return durationInMinutesFieldSpecified; }
            set { durationInMinutesFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 18)]
        public System.DateTime? EndDateTime {
            get { return endDateTimeField; }
            set { endDateTimeField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool EndDateTimeSpecified {
            get { return endDateTimeFieldSpecified; }
            set { endDateTimeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 19)]
        public bool? IsAllDayEvent {
            get { return isAllDayEventField; }
            set { isAllDayEventField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsAllDayEventSpecified {
            get { return isAllDayEventFieldSpecified; }
            set { isAllDayEventFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 20)]
        public bool? IsClosed {
            get { return isClosedField; }
            set { isClosedField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsClosedSpecified {
            get { return isClosedFieldSpecified; }
            set { isClosedFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 21)]
        public bool? IsDeleted {
            get { return isDeletedField; }
            set { isDeletedField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsDeletedSpecified {
            get { return isDeletedFieldSpecified; }
            set { isDeletedFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 22)]
        public bool? IsHighPriority {
            get { return isHighPriorityField; }
            set { isHighPriorityField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsHighPrioritySpecified {
            get { return isHighPriorityFieldSpecified; }
            set { isHighPriorityFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 23)]
        public bool? IsReminderSet {
            get { return isReminderSetField; }
            set { isReminderSetField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsReminderSetSpecified {
            get { return isReminderSetFieldSpecified; }
            set { isReminderSetFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 24)]
        public bool? IsTask {
            get { return isTaskField; }
            set { isTaskField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsTaskSpecified {
            get { return isTaskFieldSpecified; }
            set { isTaskFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 25)]
        public bool? IsVisibleInSelfService {
            get { return isVisibleInSelfServiceField; }
            set { isVisibleInSelfServiceField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsVisibleInSelfServiceSpecified {
            get { return isVisibleInSelfServiceFieldSpecified; }
            set { isVisibleInSelfServiceFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 26)]
        public User LastModifiedBy {
            get { return lastModifiedByField; }
            set { lastModifiedByField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 27)]
        public string LastModifiedById {
            get { return lastModifiedByIdField; }
            set { lastModifiedByIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 28)]
        public System.DateTime? LastModifiedDate {
            get { return lastModifiedDateField; }
            set { lastModifiedDateField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool LastModifiedDateSpecified {
            get { return lastModifiedDateFieldSpecified; }
            set { lastModifiedDateFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 29)]
        public string Location {
            get { return locationField; }
            set { locationField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 30)]
        public sObject Owner {
            get { return ownerField; }
            set { ownerField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 31)]
        public string OwnerId {
            get { return ownerIdField; }
            set { ownerIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 32)]
        public string Priority {
            get { return priorityField; }
            set { priorityField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 33)]
        public System.DateTime? ReminderDateTime {
            get { return reminderDateTimeField; }
            set { reminderDateTimeField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ReminderDateTimeSpecified {
            get { return reminderDateTimeFieldSpecified; }
            set { reminderDateTimeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 34)]
        public System.DateTime? StartDateTime {
            get { return startDateTimeField; }
            set { startDateTimeField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool StartDateTimeSpecified {
            get { return startDateTimeFieldSpecified; }
            set { startDateTimeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 35)]
        public string Status {
            get { return statusField; }
            set { statusField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 36)]
        public string Subject {
            get { return subjectField; }
            set { subjectField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 37)]
        public System.DateTime? SystemModstamp {
            get { return systemModstampField; }
            set { systemModstampField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SystemModstampSpecified {
            get { return systemModstampFieldSpecified; }
            set { systemModstampFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 38)]
        public sObject What {
            get { return whatField; }
            set { whatField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 39)]
        public string WhatId {
            get { return whatIdField; }
            set { whatIdField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 40)]
        public sObject Who {
            get { return whoField; }
            set { whoField = value; }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 41)]
        public string WhoId {
            get { return whoIdField; }
            set { whoIdField = value; }
        }
    }
}
