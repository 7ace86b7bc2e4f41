using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class UiFormulaRule : sObject
    {
        [XmlElement(IsNullable = true, Order = 0)]
        public string? AssociatedElementId { get; set; }

        [XmlElement(IsNullable = true, Order = 1)]
        public string? BooleanFilter { get; set; }

        [XmlElement(IsNullable = true, Order = 2)]
        public User? CreatedBy { get; set; }

        [XmlElement(IsNullable = true, Order = 3)]
        public string? CreatedById { get; set; }

        [XmlElement(IsNullable = true, Order = 4)]
        public DateTime? CreatedDate { get; set; }

        [XmlIgnore]
        public bool CreatedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 5)]
        public string? DeveloperName { get; set; }

        [XmlElement(IsNullable = true, Order = 6)]
        public string? Formula { get; set; }

        [XmlElement(IsNullable = true, Order = 7)]
        public bool? IsDeleted { get; set; }

        [XmlIgnore]
        public bool IsDeletedSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 8)]
        public string? Language { get; set; }

        [XmlElement(IsNullable = true, Order = 9)]
        public User? LastModifiedBy { get; set; }

        [XmlElement(IsNullable = true, Order = 10)]
        public string? LastModifiedById { get; set; }

        [XmlElement(IsNullable = true, Order = 11)]
        public DateTime? LastModifiedDate { get; set; }

        [XmlIgnore]
        public bool LastModifiedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 12)]
        public string? MasterLabel { get; set; }

        [XmlElement(IsNullable = true, Order = 13)]
        public string? ParentKeyPrefix { get; set; }

        [XmlElement(IsNullable = true, Order = 14)]
        public DateTime? SystemModstamp { get; set; }

        [XmlIgnore]
        public bool SystemModstampSpecified { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class UiFormulaCriterion : sObject
    {
        [XmlElement(IsNullable = true, Order = 0)]
        public User? CreatedBy { get; set; }

        [XmlElement(IsNullable = true, Order = 1)]
        public string? CreatedById { get; set; }

        [XmlElement(IsNullable = true, Order = 2)]
        public DateTime? CreatedDate { get; set; }

        [XmlIgnore]
        public bool CreatedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 3)]
        public bool? IsDeleted { get; set; }

        [XmlIgnore]
        public bool IsDeletedSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 4)]
        public User? LastModifiedBy { get; set; }

        [XmlElement(IsNullable = true, Order = 5)]
        public string? LastModifiedById { get; set; }

        [XmlElement(IsNullable = true, Order = 6)]
        public DateTime? LastModifiedDate { get; set; }

        [XmlIgnore]
        public bool LastModifiedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 7)]
        public string? LeftHandSide { get; set; }

        [XmlElement(IsNullable = true, Order = 8)]
        public string? OperatorId { get; set; }

        [XmlElement(IsNullable = true, Order = 9)]
        public string? ParentKeyPrefix { get; set; }

        [XmlElement(IsNullable = true, Order = 10)]
        public string? RightHandSide { get; set; }

        [XmlElement(IsNullable = true, Order = 11)]
        public UiFormulaRule? Rule { get; set; }

        [XmlElement(IsNullable = true, Order = 12)]
        public string? RuleId { get; set; }

        [XmlElement(IsNullable = true, Order = 13)]
        public DateTime? SystemModstamp { get; set; }

        [XmlIgnore]
        public bool SystemModstampSpecified { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class Translation : sObject
    {
        [XmlElement(IsNullable = true, Order = 0)]
        public bool? CanManage { get; set; }

        [XmlIgnore]
        public bool CanManageSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 1)]
        public User? CreatedBy { get; set; }

        [XmlElement(IsNullable = true, Order = 2)]
        public string? CreatedById { get; set; }

        [XmlElement(IsNullable = true, Order = 3)]
        public DateTime? CreatedDate { get; set; }

        [XmlIgnore]
        public bool CreatedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 4)]
        public bool? IsActive { get; set; }

        [XmlIgnore]
        public bool IsActiveSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 5)]
        public string? Language { get; set; }

        [XmlElement(IsNullable = true, Order = 6)]
        public User? LastModifiedBy { get; set; }

        [XmlElement(IsNullable = true, Order = 7)]
        public string? LastModifiedById { get; set; }

        [XmlElement(IsNullable = true, Order = 8)]
        public DateTime? LastModifiedDate { get; set; }

        [XmlIgnore]
        public bool LastModifiedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 9)]
        public DateTime? SystemModstamp { get; set; }

        [XmlIgnore]
        public bool SystemModstampSpecified { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class TopicUserEvent : sObject
    {
        [XmlElement(IsNullable = true, Order = 0)]
        public string? ActionEnum { get; set; }

        [XmlElement(IsNullable = true, Order = 1)]
        public DateTime? CreatedDate { get; set; }

        [XmlIgnore]
        public bool CreatedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 2)]
        public string? TopicId { get; set; }

        [XmlElement(IsNullable = true, Order = 3)]
        public string? UserId { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class TopicFeed : sObject
    {
        [XmlElement(IsNullable = true, Order = 0)]
        public FeedComment? BestComment { get; set; }

        [XmlElement(IsNullable = true, Order = 1)]
        public string? BestCommentId { get; set; }

        [XmlElement(IsNullable = true, Order = 2)]
        public string? Body { get; set; }

        [XmlElement(IsNullable = true, Order = 3)]
        public int? CommentCount { get; set; }

        [XmlIgnore]
        public bool CommentCountSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 4)]
        public sObject? CreatedBy { get; set; }

        [XmlElement(IsNullable = true, Order = 5)]
        public string? CreatedById { get; set; }

        [XmlElement(IsNullable = true, Order = 6)]
        public DateTime? CreatedDate { get; set; }

        [XmlIgnore]
        public bool CreatedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 7)]
        public QueryResult? FeedAttachments { get; set; }

        [XmlElement(IsNullable = true, Order = 8)]
        public QueryResult? FeedComments { get; set; }

        [XmlElement(IsNullable = true, Order = 9)]
        public QueryResult? FeedLikes { get; set; }

        [XmlElement(IsNullable = true, Order = 10)]
        public QueryResult? FeedSignals { get; set; }

        [XmlElement(IsNullable = true, Order = 11)]
        public QueryResult? FeedTrackedChanges { get; set; }

        [XmlElement(IsNullable = true, Order = 12)]
        public sObject? InsertedBy { get; set; }

        [XmlElement(IsNullable = true, Order = 13)]
        public string? InsertedById { get; set; }

        [XmlElement(IsNullable = true, Order = 14)]
        public bool? IsDeleted { get; set; }

        [XmlIgnore]
        public bool IsDeletedSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 15)]
        public bool? IsRichText { get; set; }

        [XmlIgnore]
        public bool IsRichTextSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 16)]
        public DateTime? LastModifiedDate { get; set; }

        [XmlIgnore]
        public bool LastModifiedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 17)]
        public int? LikeCount { get; set; }

        [XmlIgnore]
        public bool LikeCountSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 18)]
        public string? LinkUrl { get; set; }

        [XmlElement(IsNullable = true, Order = 19)]
        public Topic? Parent { get; set; }

        [XmlElement(IsNullable = true, Order = 20)]
        public string? ParentId { get; set; }

        [XmlElement(IsNullable = true, Order = 21)]
        public string? RelatedRecordId { get; set; }

        [XmlElement(IsNullable = true, Order = 22)]
        public DateTime? SystemModstamp { get; set; }

        [XmlIgnore]
        public bool SystemModstampSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 23)]
        public string? Title { get; set; }

        [XmlElement(IsNullable = true, Order = 24)]
        public string? Type { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class Topic : sObject
    {
        [XmlElement(IsNullable = true, Order = 0)]
        public QueryResult? ContentDocumentLinks { get; set; }

        [XmlElement(IsNullable = true, Order = 1)]
        public User? CreatedBy { get; set; }

        [XmlElement(IsNullable = true, Order = 2)]
        public string? CreatedById { get; set; }

        [XmlElement(IsNullable = true, Order = 3)]
        public DateTime? CreatedDate { get; set; }

        [XmlIgnore]
        public bool CreatedDateSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 4)]
        public QueryResult? CustomBrands { get; set; }

        [XmlElement(IsNullable = true, Order = 5)]
        public string? Description { get; set; }

        [XmlElement(IsNullable = true, Order = 6)]
        public QueryResult? FeedSubscriptionsForEntity { get; set; }

        [XmlElement(IsNullable = true, Order = 7)]
        public QueryResult? Feeds { get; set; }

        [XmlElement(IsNullable = true, Order = 8)]
        public QueryResult? ListEmailRecipientSources { get; set; }

        [XmlElement(IsNullable = true, Order = 9)]
        public string? ManagedTopicType { get; set; }

        [XmlElement(IsNullable = true, Order = 10)]
        public string? Name { get; set; }

        [XmlElement(IsNullable = true, Order = 11)]
        public DateTime? SystemModstamp { get; set; }

        [XmlIgnore]
        public bool SystemModstampSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 12)]
        public int? TalkingAbout { get; set; }

        [XmlIgnore]
        public bool TalkingAboutSpecified { get; set; }

        [XmlElement(IsNullable = true, Order = 13)]
        public QueryResult? TopicAssignments { get; set; }
    }
}
