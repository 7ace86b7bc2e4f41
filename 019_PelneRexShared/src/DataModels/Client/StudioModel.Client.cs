/*
 * Declares plain property-bag classes with no methods, so every value is whatever a caller or
 * serializer assigns and no rule ties one property to another. Many classes point at each other
 * through reference and list properties, forming object graphs such as File and Folder,
 * DBDatabaseTable and its columns, op_PublishedObject with its histories and contexts, and
 * op_InteractionWorkflow with its data workflows. Chosen members carry System.Text.Json's
 * JsonIgnore so they are neither written nor read as JSON, while ListSynch marks its properties
 * for data-contract serialization instead. Folder.Permissions starts as an empty list; every other
 * collection and reference property starts as null and must be checked before use.
 */
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Client
{
    /// <summary>
    /// Holds one named setting. Value is kept as a string whatever it represents, so any typed
    /// reading has to parse it. IsSystemDefined is only a flag, and nothing in this class blocks
    /// changes to a system-defined entry.
    /// </summary>
    public class ConfigValue
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Group { get; set; }
        public string Value { get; set; }
        public string SystemInfo { get; set; }
        public bool IsSystemDefined { get; set; }
        public Guid HashID { get; set; }
    }

    /// <summary>
    /// Describes one column. DatabaseTable and DBDatabaseTable.DatabaseColumns form a two-way link
    /// that no setter maintains, so code that attaches a column to a table must set both sides
    /// itself.
    /// </summary>
    public class DBDatabaseColumn
    {
        public string Schema { get; set; }
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        /// <summary>
        /// A short numeric type code kept beside the DatabaseDataType text. Nothing here keeps the
        /// two in step, so updating one does not change the other.
        /// </summary>
        public short DataTypeInt { get; set; }
        public string DatabaseDataType { get; set; }
        public string Values { get; set; }
        /// <summary>
        /// Nullable short, so null is a state separate from 0, and any set value lies between
        /// -32768 and 32767.
        /// </summary>
        public short? Length { get; set; }
        /// <summary>
        /// A three-state flag: null, true and false are distinct, so a test such as == true treats
        /// null the same as false.
        /// </summary>
        public bool? IsAutoCacheEnabled { get; set; }
        public bool IsPIIField { get; set; }
        public Guid DatabaseID { get; set; }
        public string NestedDataTypes { get; set; }
        public string DisplayName { get; set; }
        public Guid HashID { get; set; }
        public DBDatabaseTable DatabaseTable { get; set; }
    }

    /// <summary>
    /// Describes one table by Schema and TableName, and holds its columns in DatabaseColumns, which
    /// stays null until assigned.
    /// </summary>
    public class DBDatabaseTable
    {
        public string Schema { get; set; }
        public string TableName { get; set; }
        public string PrimaryKey { get; set; }
        /// <summary>
        /// Not nullable, so a table built without a date carries DateTime.MinValue here rather than
        /// null.
        /// </summary>
        public System.DateTime ModifiedDate { get; set; }
        /// <summary>
        /// Null leaves the override unset. This class states no unit for the interval.
        /// </summary>
        public int? AutoCacheRefreshIntervalOverride { get; set; }
        public string DisplayName { get; set; }
        public int DefaultIconIndex { get; set; }
        public string Icon { get; set; }
        public bool IsCommonTable { get; set; }
        public bool IsVisible { get; set; }
        public System.Guid DatabaseID { get; set; }
        public string ExtendedProperties { get; set; }
        public System.Guid HashID { get; set; }
        public string Description { get; set; }
        public List<DBDatabaseColumn> DatabaseColumns { get; set; }
    }

    /// <summary>
    /// Pairs an event name with a description and keeps no ID or timestamp.
    /// </summary>
    public class UserEvent
    {
        public string EventName { get; set; }
        public string EventDescription { get; set; }
    }

    /// <summary>
    /// Records one occurrence. It names the event by text in EventName rather than holding a
    /// UserEvent object, so matching the two is a string comparison.
    /// </summary>
    public class EventFired
    {
        public int EventID { get; set; }
        public string EventName { get; set; }
        public string Details { get; set; }
        public System.DateTime EventTimestamp { get; set; }
    }

    /// <summary>
    /// Links a user, by Guid, to an event name.
    /// </summary>
    public class EventsUserRegistration
    {
        /// <summary>
        /// System.Text.Json skips this property in both directions, so a registration read from
        /// JSON has RegistrationID 0 until code sets it.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public int RegistrationID { get; set; }
        public string EventName { get; set; }
        public Guid UserID { get; set; }
    }

    /// <summary>
    /// A file row with version, check-out, approval and publishing data, plus links to its folder,
    /// attachment, published objects, interaction workflows and channel executions.
    /// </summary>
    public class File
    {
        public Guid ID { get; set; }
        /// <summary>
        /// Duplicates Folder.ID when Folder is loaded; nothing keeps the two values equal.
        /// </summary>
        public Guid FolderID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public System.DateTime DateCreated { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime DateModified { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// VersionMinor is a decimal while VersionMajor is an int, so code that combines or
        /// compares them has to convert between the two types.
        /// </summary>
        public decimal VersionMinor { get; set; }
        public string Details { get; set; }
        public Guid VersionControlID { get; set; }
        /// <summary>
        /// IsEditRow, IsDeleted, IsLatest and IsCheckedOut are independent flags; no rule here
        /// stops, for example, a deleted row from also being marked latest.
        /// </summary>
        public bool IsEditRow { get; set; }
        public string CurrentModifier { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsLatest { get; set; }
        public bool IsCheckedOut { get; set; }
        public string SubType { get; set; }
        public Guid? WikiPageID { get; set; }
        public string ExternalURL { get; set; }
        public string FileMeta { get; set; }
        public int VersionMajor { get; set; }
        /// <summary>
        /// Nullable, so null is a separate state from 0. This class defines no meaning for the
        /// numbers.
        /// </summary>
        public int? ApprovalState { get; set; }
        public string ApprovalDetails { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// System.Text.Json writes a byte array as a Base64 string, so a large thumbnail grows the
        /// JSON by about a third.
        /// </summary>
        public byte[] Thumbnail { get; set; }
        public bool IsTemplate { get; set; }
        public AttributeValues AttributeValues { get; set; }
        /// <summary>
        /// Folder.Files is JsonIgnore, so serializing a File writes its Folder without walking back
        /// into that folder's file list.
        /// </summary>
        public Folder Folder { get; set; }
        public Attachment Attachment { get; set; }
        /// <summary>
        /// These three lists stay null until assigned. op_PublishedObject.File and
        /// op_InteractionWorkflow.FileObject point back to a File from the other side.
        /// </summary>
        public List<op_PublishedObject> PublishedObjects { get; set; }
        public List<op_InteractionWorkflow> InteractionObjects { get; set; }
        public List<ChannelExecution> ChannelExecutions { get; set; }
    }

    /// <summary>
    /// Repeats File's properties from ID through Thumbnail, without IsTemplate or any navigation
    /// property, and adds catalog columns. No conversion between File and CatalogFile exists here,
    /// so copying one to the other must be done field by field.
    /// </summary>
    public class CatalogFile
    {
        public Guid ID { get; set; }
        public Guid FolderID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public System.DateTime DateCreated { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime DateModified { get; set; }
        public string ModifiedBy { get; set; }
        public decimal VersionMinor { get; set; }
        public string Details { get; set; }
        public Guid VersionControlID { get; set; }
        public bool IsEditRow { get; set; }
        public string CurrentModifier { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsLatest { get; set; }
        public bool IsCheckedOut { get; set; }
        public string SubType { get; set; }
        public Guid? WikiPageID { get; set; }
        public string ExternalURL { get; set; }
        public string FileMeta { get; set; }
        public int VersionMajor { get; set; }
        public int? ApprovalState { get; set; }
        public string ApprovalDetails { get; set; }
        public string Comment { get; set; }
        public byte[] Thumbnail { get; set; }
        public int Level { get; set; }
        public int SelectionType { get; set; }
        public string Schema { get; set; }
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        /// <summary>
        /// Null is distinct from 0, so a count of zero and a missing count can be told apart.
        /// </summary>
        public int? InUseCount { get; set; }
        public System.DateTime? LastUsed { get; set; }
    }

    /// <summary>
    /// Records who follows a file, by user ID and name with a follow date. It refers to files
    /// through VersionControlID, the property File also carries, and not through File.ID.
    /// </summary>
    public class FileFollowers
    {
        public Guid VersionControlID { get; set; }
        public Guid UserID { get; set; }
        public string UserName { get; set; }
        public System.DateTime DateFollowed { get; set; }
    }

    /// <summary>
    /// A folder in a tree built from ParentFolderID. A null ParentFolderID is the only way this
    /// class can express a folder without a parent.
    /// </summary>
    public class Folder
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public System.DateTime DateCreated { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime DateModified { get; set; }
        public string ModifiedBy { get; set; }
        public Guid? ParentFolderID { get; set; }
        public string Details { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Files, ParentFolder, InverseParentFolder and Permissions are all JsonIgnore, so a
        /// serialized Folder carries only its own scalar fields and does not loop back through its
        /// files, parent or children.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public System.Collections.Generic.List<File> Files { get; set; }
        [System.Text.Json.Serialization.JsonIgnore]
        public virtual Folder ParentFolder { get; set; }
        [System.Text.Json.Serialization.JsonIgnore]
        public virtual System.Collections.Generic.ICollection<Folder> InverseParentFolder { get; set; }
        [System.Text.Json.Serialization.JsonIgnore]
        public List<FolderPermission> Permissions { get; set; } = new List<FolderPermission>();
    }

    /// <summary>
    /// Grants one user group an Access level on one folder, identified by FolderID and GroupID.
    /// </summary>
    public class FolderPermission
    {
        [System.Text.Json.Serialization.JsonIgnore]
        public int ID { get; set; }
        public Guid FolderID { get; set; }
        public Guid GroupID { get; set; }
        /// <summary>
        /// A byte, so the level ranges from 0 to 255. This class gives no meaning to particular
        /// values.
        /// </summary>
        public byte Access { get; set; }
        [System.Text.Json.Serialization.JsonIgnore]
        public Folder Folder { get; set; }
        [System.Text.Json.Serialization.JsonIgnore]
        public UserGroup FolderUserGroup { get; set; }
    }

    /// <summary>
    /// Maps a key name to an integer index.
    /// </summary>
    public class KeyIndexLookup
    {
        public string KeyName { get; set; }
        public int KeyIndex { get; set; }
    }

    /// <summary>
    /// DataContract makes DataContractSerializer include only members marked DataMember. Every
    /// property here carries the mark, so each one takes part in that serialization.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ListSynch
    {
        [System.Runtime.Serialization.DataMember]
        public Guid WorkflowAssociationID { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string ChannelName { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string ChannelDeliveryMethod { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string ExportTemplateName { get; set; }
        [System.Runtime.Serialization.DataMember]
        public Guid LatestFileID { get; set; }
        [System.Runtime.Serialization.DataMember]
        public Guid FileVersionControlID { get; set; }
        [System.Runtime.Serialization.DataMember]
        public Guid? AudienceFileID { get; set; }
        [System.Runtime.Serialization.DataMember]
        public Guid TriggerID { get; set; }
        [System.Runtime.Serialization.DataMember]
        public Guid? AudienceActivityID { get; set; }
        [System.Runtime.Serialization.DataMember]
        public Guid FufillmentActivityID { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool IsNew { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.DateTime DateCreated { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.DateTime DateLastModified { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? DateFirstActivated { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? DateLastCompleted { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string CreatedBy { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string ActivationChangedBy { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string RecentResults { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string ConnectorStatus { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? ConnectorStatusChangeDate { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string CumulativeResults { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string ActivityType { get; set; }
    }

    /// <summary>
    /// A message list row with integer InstanceID and MasterID beside Guid identifiers. Activation
    /// and message dates are required, while DeactivationDate and PublishJobDate may be null.
    /// </summary>
    public class MessageList
    {
        public int InstanceID { get; set; }
        public int MasterID { get; set; }
        public Guid FileID { get; set; }
        public Guid MessageListID { get; set; }
        public string Name { get; set; }
        public string ActiveVersion { get; set; }
        public System.DateTime ActivationDate { get; set; }
        public System.DateTime MessageStartDate { get; set; }
        public System.DateTime MessageEndDate { get; set; }
        public bool IsInbound { get; set; }
        public string ActivatedBy { get; set; }
        public string MessageDetails { get; set; }
        public bool IsLatest { get; set; }
        public bool IsActive { get; set; }
        public System.DateTime? DeactivationDate { get; set; }
        public string DeactivatedBy { get; set; }
        public Guid VersionControlID { get; set; }
        public bool IsPublishing { get; set; }
        public System.DateTime? PublishJobDate { get; set; }
    }

    /// <summary>
    /// Connects a node in a hierarchy to a search node, all by Guid, under an integer ID.
    /// </summary>
    public class NodeSearchLookup
    {
        public int ID { get; set; }
        public Guid HierarchyID { get; set; }
        public Guid NodeID { get; set; }
        public Guid SearchNodeID { get; set; }
    }

    /// <summary>
    /// Flattens offer, channel execution, interaction and state data into one row.
    /// </summary>
    public class DbOfferResults
    {
        public int OfferTemplateInstanceID { get; set; }
        public Guid OfferID { get; set; }
        public int ChannelExecutionID { get; set; }
        public Guid OfferActivityID { get; set; }
        public int VersionMajor { get; set; }
        /// <summary>
        /// An int here but a decimal on File, so copying File.VersionMinor in needs an explicit
        /// cast, which drops the fraction: 2.5 becomes 2.
        /// </summary>
        public int VersionMinor { get; set; }
        public Guid? ChannelID { get; set; }
        public string InteractionName { get; set; }
        public string OfferActivityName { get; set; }
        public string OfferChannelSubName { get; set; }
        public DateTime ExecutionDate { get; set; }
        public Guid InteractionID { get; set; }
        public string WorkflowType { get; set; }
        /// <summary>
        /// Int32 is the same type as int, so this matches the int WorkflowAssociationInstanceID
        /// used elsewhere.
        /// </summary>
        public Int32 WorkflowAssociationInstanceID { get; set; }
        public string Results { get; set; }
        public string StateName { get; set; }
        public string StateCategory { get; set; }
        /// <summary>
        /// Nullable here, unlike the non-nullable CurrentValue on op_PublishResult, so copying a
        /// value from this class to that one needs a null check or a default.
        /// </summary>
        public decimal? CurrentValue { get; set; }
        public Guid? StateID { get; set; }
        public string BreakdownResults { get; set; }
    }

    /// <summary>
    /// Holds an IsActive flag for one plugin ID.
    /// </summary>
    public class OpPluginsClientOverride
    {
        public Guid PluginID { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Places a published object in a named context and slot, and points back to that object
    /// through op_PublishedObject.
    /// </summary>
    public class op_PublishContext
    {
        public int ContextID { get; set; }
        public string ContextName { get; set; }
        public string SlotName { get; set; }
        public Guid PublishID { get; set; }
        public Guid ObjectID { get; set; }
        public string ObjectType { get; set; }
        public string ObjectName { get; set; }
        public string ContentPath { get; set; }
        public op_PublishedObject op_PublishedObject { get; set; }
    }

    /// <summary>
    /// The head record of a published item. op_PublishHistories and op_PublishContexts hold its
    /// entries and each entry points back here, so the two sides must be set together.
    /// </summary>
    public class op_PublishedObject
    {
        public Guid PublishID { get; set; }
        public string Name { get; set; }
        public string ObjectType { get; set; }
        /// <summary>
        /// Nullable, unlike File.VersionControlID, so a published object need not be tied to a
        /// version-controlled file.
        /// </summary>
        public System.Guid? VersionControlID { get; set; }
        public Guid LatestObjectID { get; set; }
        public DateTime LatestPublishedDate { get; set; }
        public List<op_PublishHistory> op_PublishHistories { get; set; }
        public List<op_PublishContext> op_PublishContexts { get; set; }
        public File File { get; set; }
    }

    /// <summary>
    /// Goal-assessment settings for one published item. The last and next assessment dates may be
    /// null, while the other dates are required.
    /// </summary>
    public class op_PublishGoalDrivenAsset
    {
        public Guid PublishID { get; set; }
        public int PageHistoryID { get; set; }
        public Guid ObjectID { get; set; }
        public DateTime PublishedDate { get; set; }
        public DateTime EndTestPhaseDate { get; set; }
        public DateTime? LastGoalAssessmentDate { get; set; }
        public DateTime? NextGoalAssessmentDate { get; set; }
        public bool IsActive { get; set; }
        public string OptimizationType { get; set; }
        public string Details { get; set; }
        /// <summary>
        /// An int interval with no unit stated in this class.
        /// </summary>
        public int AssementInterval { get; set; }
        public string ModelProfile { get; set; }
        public bool IsDirectPublish { get; set; }
        public bool IsContentCached { get; set; }
        public string GoalName { get; set; }
        public DateTime ExpiryDate { get; set; }
        public bool IsMLModelReady { get; set; }
    }

    /// <summary>
    /// Maps a goal name and object type to a goal Guid.
    /// </summary>
    public class op_PublishGoalIDLookup
    {
        public string GoalName { get; set; }
        public Guid GoalID { get; set; }
        public string ObjectType { get; set; }
    }

    /// <summary>
    /// One publish event for an object. ParentHistoryID with ParentHistoryObject and the
    /// op_PublishHistories list form a tree of histories, and nothing here keeps the ID and the
    /// object reference in step.
    /// </summary>
    public class op_PublishHistory
    {
        public int HistoryID { get; set; }
        public Guid PublishID { get; set; }
        public Guid ObjectID { get; set; }
        public System.Guid? VersionControlID { get; set; }
        public string Name { get; set; }
        public string ObjectType { get; set; }
        public System.Guid? PublishSiteID { get; set; }
        public string PublishSiteName { get; set; }
        public System.Guid? PublishFolderID { get; set; }
        public string PublishFolderName { get; set; }
        public string PublishURL { get; set; }
        public string PublishType { get; set; }
        public DateTime PublishedDate { get; set; }
        public string PublishedIdentifier { get; set; }
        public Guid? ParentObjectID { get; set; }
        /// <summary>
        /// Null when there is no parent history, since this is the only nullable link to one.
        /// </summary>
        public int? ParentHistoryID { get; set; }
        public bool IsLatest { get; set; }
        public string PublishedBy { get; set; }
        public bool HasEmbeddedItems { get; set; }
        public string ContentFolderPath { get; set; }
        /// <summary>
        /// UnPublishedDate and UnPublishedBy can be empty while IsPublished is a separate flag, so
        /// the two are not tied together here.
        /// </summary>
        public DateTime? UnPublishedDate { get; set; }
        public string UnPublishedBy { get; set; }
        public bool IsPublished { get; set; }
        /// <summary>
        /// Written as a Base64 string by System.Text.Json, like File.Thumbnail.
        /// </summary>
        public byte[] Thumbnails { get; set; }
        public string FileVersion { get; set; }
        public int? DefaultContentIndex { get; set; }
        public string PublishedMeta { get; set; }
        public int? ChannelExecutionID { get; set; }
        public bool IsManualPublish { get; set; }
        public op_PublishedObject op_PublishedObject { get; set; }
        public List<op_PublishResult> op_PublishResults { get; set; }
        public List<op_PublishResultHistory> op_PublishResultHistories { get; set; }
        /// <summary>
        /// The parent entry in the history tree; the parent's op_PublishHistories list holds this
        /// entry from the other side.
        /// </summary>
        public op_PublishHistory ParentHistoryObject { get; set; }
        public List<op_PublishHistory> op_PublishHistories { get; set; }
        public List<op_PublishHistoryWebAdapter> op_PublishHistoryWebAdapters { get; set; }
        public ChannelExecution ChannelExecution { get; set; }
    }

    /// <summary>
    /// Links one publish history, by HistoryID, to a named web adapter and holds a back reference
    /// to that history.
    /// </summary>
    public class op_PublishHistoryWebAdapter
    {
        public int HistoryID { get; set; }
        public Guid WebAdapterID { get; set; }
        public string WebAdapterName { get; set; }
        public string WebAdapterType { get; set; }
        public op_PublishHistory op_PublishHistory { get; set; }
    }

    /// <summary>
    /// Pairs a web page history with a content history and that content's publish ID.
    /// </summary>
    public class op_PublishPageContentLookup
    {
        public int WebPageHistoryID { get; set; }
        public int ContentHistoryID { get; set; }
        public Guid ContentPublishID { get; set; }
    }

    /// <summary>
    /// A current result value for one publish history. CurrentValue is required but PreviousValue
    /// may be null, so a change such as 12 minus a missing previous value must be handled before
    /// subtracting.
    /// </summary>
    public class op_PublishResult
    {
        public int ResultHistoryID { get; set; }
        public int HistoryID { get; set; }
        public Guid ResultID { get; set; }
        public string ResultName { get; set; }
        public string ResultDetail { get; set; }
        public decimal CurrentValue { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public decimal? PreviousValue { get; set; }
        public int PageHistoryID { get; set; }
        public bool IsGoal { get; set; }
        public int? ChannelExecutionID { get; set; }
        public op_PublishHistory op_PublishHistory { get; set; }
        public ChannelExecution ChannelExecution { get; set; }
    }

    /// <summary>
    /// Holds the same result fields as op_PublishResult plus a DateID, and has no ChannelExecution
    /// link.
    /// </summary>
    public class op_PublishResultHistory
    {
        public int ResultHistoryID { get; set; }
        public int HistoryID { get; set; }
        public Guid ResultID { get; set; }
        public int DateID { get; set; }
        public string ResultName { get; set; }
        public string ResultDetail { get; set; }
        public decimal CurrentValue { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public decimal? PreviousValue { get; set; }
        public int PageHistoryID { get; set; }
        public bool IsGoal { get; set; }
        public op_PublishHistory op_PublishHistory { get; set; }
    }

    /// <summary>
    /// Counts requests per endpoint and type. Requests and Results are longs while UpdateCount is
    /// an int, so the update count has the smaller range.
    /// </summary>
    public class OpRequestAudit
    {
        public int EntryID { get; set; }
        public System.DateTime RequestDate { get; set; }
        public string RequestType { get; set; }
        public string Endpoint { get; set; }
        public System.DateTime FirstUpdate { get; set; }
        public System.DateTime UpdateTimestamp { get; set; }
        public int UpdateCount { get; set; }
        public long Requests { get; set; }
        public long Results { get; set; }
        public string EntryHash { get; set; }
        public string ReportingTimezone { get; set; }
    }

    /// <summary>
    /// The run state of one process within an interaction workflow. The Request flags are nullable,
    /// so null, false and true are three separate states.
    /// </summary>
    public class op_DataWorkflow
    {
        public Guid ProcessAssociationID { get; set; }
        public Guid InteractionID { get; set; }
        public Guid WorkflowAssociationID { get; set; }
        public int WorkflowAssociationInstanceID { get; set; }
        public Guid WorkflowInstanceID { get; set; }
        public Guid ParentWorkflowInstanceID { get; set; }
        public int? HostID { get; set; }
        public Guid ProcessID { get; set; }
        public int? ProcessInstanceRefNo { get; set; }
        public string ActiveBlock { get; set; }
        public string CurrentActivity { get; set; }
        public string ProcessName { get; set; }
        public string Details { get; set; }
        public DateTime TriggeredTimestamp { get; set; }
        public DateTime LastEventTimestamp { get; set; }
        public bool? RequestPause { get; set; }
        public bool? RequestResume { get; set; }
        public bool? RequestStop { get; set; }
        public bool? RequestTermination { get; set; }
        public string Status { get; set; }
        public string DynamicStatus { get; set; }
        public string ProcessInstanceStatus { get; set; }
        public string CompletedDetails { get; set; }
        public string Results { get; set; }
        public bool? IsInteractive { get; set; }
        public bool IsSandBox { get; set; }
        public string ProgressUpdate { get; set; }
        public string ProcessType { get; set; }
        public string UserName { get; set; }
        public bool HasAssets { get; set; }
        public string LogMessages { get; set; }
        public bool? RequestSkip { get; set; }
        public string ActivityName { get; set; }
        public string ActivityType { get; set; }
        public DateTime? LastTriggerTime { get; set; }
        public DateTime? NextTriggerTime { get; set; }
        public bool? IsWaitingTrigger { get; set; }
        public bool IsUsingTempContactTables { get; set; }
        public bool? IgnoreForResults { get; set; }
        /// <summary>
        /// Back reference to the owning workflow, whose op_DataWorkflows list holds this object
        /// from the other side.
        /// </summary>
        public op_InteractionWorkflow InteractionWorkflow { get; set; }
    }

    /// <summary>
    /// A queue row where every ID may be null and only DateQueued is required.
    /// </summary>
    public class op_InteractionActivityQueue
    {
        public Guid? QueueID { get; set; }
        public int? WorkflowAssociationInstanceID { get; set; }
        public Guid? PlanInstanceID { get; set; }
        public Guid? ActivityID { get; set; }
        public DateTime DateQueued { get; set; }
    }

    /// <summary>
    /// Maps an execution ID to an object ID, an optional parent object ID and an ID type string.
    /// </summary>
    public class op_InteractionIDLookup
    {
        public int ExecutionID { get; set; }
        public Guid ObjectID { get; set; }
        public Guid? ParentObjectID { get; set; }
        public string IDType { get; set; }
    }

    /// <summary>
    /// One triggered run of a workflow association for an interaction, with its data workflows,
    /// file and channel executions.
    /// </summary>
    public class op_InteractionWorkflow
    {
        public int WorkflowAssociationInstanceID { get; set; }
        public Guid WorkflowAssociationID { get; set; }
        public Guid InteractionID { get; set; }
        /// <summary>
        /// TriggerID, HostID and WorkflowInstanceID may be null here, while op_DataWorkflow holds
        /// WorkflowInstanceID as a required Guid.
        /// </summary>
        public Guid? TriggerID { get; set; }
        public int? HostID { get; set; }
        public Guid? WorkflowInstanceID { get; set; }
        public string WorkflowDetails { get; set; }
        public DateTime TriggeredTimestamp { get; set; }
        public DateTime LastEventTimestamp { get; set; }
        public bool? RequestPause { get; set; }
        public bool? RequestResume { get; set; }
        public bool? RequestStop { get; set; }
        public string Status { get; set; }
        public string DynamicStatus { get; set; }
        public bool IsSandBox { get; set; }
        public string UserName { get; set; }
        public string AssociationName { get; set; }
        public string InteractionName { get; set; }
        public string WorkflowType { get; set; }
        public int? TriggerExecutionID { get; set; }
        public bool? IgnoreForResults { get; set; }
        public string ExecutionState { get; set; }
        public bool UseTestResults { get; set; }
        public List<op_DataWorkflow> op_DataWorkflows { get; set; }
        public File FileObject { get; set; }
        public List<ChannelExecution> ChannelExecutions { get; set; }
    }

    /// <summary>
    /// A trigger request in which both the workflow instance and the activity may be null.
    /// </summary>
    public class op_InteractionWorkflowsTriggerRequest
    {
        public int RequestID { get; set; }
        public int? WorkflowAssociationInstanceID { get; set; }
        public Guid? ActivityID { get; set; }
    }

    public class op_OfferHistoryInsertConfiguration
    {
        /// <summary>
        /// Skipped by System.Text.Json, so a configuration read from JSON has QueueID 0.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public int QueueID { get; set; }
        public int TimeoutMinutes { get; set; }
        /// <summary>
        /// Null is a state separate from any size, including 0.
        /// </summary>
        public long? MaximumInsertSize { get; set; }
    }

    /// <summary>
    /// A queued insert with lock timestamps. LockRequested and KeepAlive are required, while
    /// LockObtained, LockExpires and LockReleased stay null until set.
    /// </summary>
    public class op_OfferHistoryInsertQueue
    {
        public int InsertID { get; set; }
        public string OfferHistoryTable { get; set; }
        public int WorkflowAssociationInstanceID { get; set; }
        public int ChannelExecutionID { get; set; }
        public long InsertSize { get; set; }
        public int? QueueID { get; set; }
        public System.DateTime LockRequested { get; set; }
        public System.DateTime? LockObtained { get; set; }
        public System.DateTime? LockExpires { get; set; }
        public System.DateTime? LockReleased { get; set; }
        public System.DateTime KeepAlive { get; set; }
    }

    /// <summary>
    /// The same lock timestamps as op_OfferHistoryInsertQueue for a state table, without size,
    /// queue or execution fields.
    /// </summary>
    public class op_OfferHistoryStateInsertQueue
    {
        public int InsertID { get; set; }
        public string StateTable { get; set; }
        public System.DateTime LockRequested { get; set; }
        public System.DateTime? LockObtained { get; set; }
        public System.DateTime? LockExpires { get; set; }
        public System.DateTime? LockReleased { get; set; }
        public System.DateTime KeepAlive { get; set; }
    }

    /// <summary>
    /// Ties published content to offer and template Guids and to lookup table, schema, slot and
    /// folder names.
    /// </summary>
    public class op_WebContentLookup
    {
        public int ContentID { get; set; }
        public System.Guid PublishID { get; set; }
        public System.Guid OfferID { get; set; }
        public System.Guid TemplateID { get; set; }
        public bool IsPublished { get; set; }
        public System.DateTime? PublishedDate { get; set; }
        public string LookupTable { get; set; }
        public string LookupTableSchema { get; set; }
        public string SlotLookup { get; set; }
        public string PublishFolderPath { get; set; }
    }

    /// <summary>
    /// A named task with request and keep-alive times and an IsRunning flag.
    /// </summary>
    public class op_WorkflowQueue
    {
        public int TaskID { get; set; }
        public string TaskName { get; set; }
        public DateTime DateRequested { get; set; }
        public DateTime DateKeepAlive { get; set; }
        public bool IsRunning { get; set; }
    }
}
