namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
public class Product2 : sObject
{
    
    private QueryResult activityHistoriesField;
    
    private QueryResult assetsField;
    
    private QueryResult attachedContentDocumentsField;
    
    private QueryResult attachmentsField;
    
    private QueryResult casesField;
    
    private QueryResult combinedAttachmentsField;
    
    private QueryResult contentDocumentLinksField;
    
    private QueryResult contractLineItemsField;
    
    private User createdByField;
    
    private string createdByIdField;
    
    private System.Nullable<System.DateTime> createdDateField;
    
    private bool createdDateFieldSpecified;
    
    private QueryResult creditMemoLinesField;
    
    private string descriptionField;
    
    private string displayUrlField;
    
    private QueryResult emailsField;
    
    private QueryResult eventsField;
    
    private string externalDataSourceIdField;
    
    private string externalIdField;
    
    private string familyField;
    
    private QueryResult feedSubscriptionsForEntityField;
    
    private QueryResult feedsField;
    
    private QueryResult historiesField;
    
    private QueryResult invoiceLinesField;
    
    private System.Nullable<bool> isActiveField;
    
    private bool isActiveFieldSpecified;
    
    private System.Nullable<bool> isArchivedField;
    
    private bool isArchivedFieldSpecified;
    
    private System.Nullable<bool> isDeletedField;
    
    private bool isDeletedFieldSpecified;
    
    private User lastModifiedByField;
    
    private string lastModifiedByIdField;
    
    private System.Nullable<System.DateTime> lastModifiedDateField;
    
    private bool lastModifiedDateFieldSpecified;
    
    private System.Nullable<System.DateTime> lastReferencedDateField;
    
    private bool lastReferencedDateFieldSpecified;
    
    private System.Nullable<System.DateTime> lastViewedDateField;
    
    private bool lastViewedDateFieldSpecified;
    
    private QueryResult lookedUpFromActivitiesField;
    
    private string nameField;
    
    private QueryResult notesField;
    
    private QueryResult notesAndAttachmentsField;
    
    private QueryResult openActivitiesField;
    
    private QueryResult pricebookEntriesField;
    
    private QueryResult processInstancesField;
    
    private QueryResult processStepsField;
    
    private string productCodeField;
    
    private QueryResult productConsumptionSchedulesField;
    
    private string quantityUnitOfMeasureField;
    
    private QueryResult recordActionHistoriesField;
    
    private QueryResult recordActionsField;
    
    private QueryResult returnOrderLineItemsField;
    
    private string stockKeepingUnitField;
    
    private System.Nullable<System.DateTime> systemModstampField;
    
    private bool systemModstampFieldSpecified;
    
    private QueryResult tasksField;
    
    private UserRecordAccess userRecordAccessField;
    
    private QueryResult workOrderLineItemsField;
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
    public QueryResult ActivityHistories
    {
        get
        {
            return this.activityHistoriesField;
        }
        set
        {
            this.activityHistoriesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
    public QueryResult Assets
    {
        get
        {
            return this.assetsField;
        }
        set
        {
            this.assetsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
    public QueryResult AttachedContentDocuments
    {
        get
        {
            return this.attachedContentDocumentsField;
        }
        set
        {
            this.attachedContentDocumentsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
    public QueryResult Attachments
    {
        get
        {
            return this.attachmentsField;
        }
        set
        {
            this.attachmentsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    public QueryResult Cases
    {
        get
        {
            return this.casesField;
        }
        set
        {
            this.casesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
    public QueryResult CombinedAttachments
    {
        get
        {
            return this.combinedAttachmentsField;
        }
        set
        {
            this.combinedAttachmentsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
    public QueryResult ContentDocumentLinks
    {
        get
        {
            return this.contentDocumentLinksField;
        }
        set
        {
            this.contentDocumentLinksField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
    public QueryResult ContractLineItems
    {
        get
        {
            return this.contractLineItemsField;
        }
        set
        {
            this.contractLineItemsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
    public User CreatedBy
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
    public QueryResult CreditMemoLines
    {
        get
        {
            return this.creditMemoLinesField;
        }
        set
        {
            this.creditMemoLinesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
    public string Description
    {
        get
        {
            return this.descriptionField;
        }
        set
        {
            this.descriptionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
    public string DisplayUrl
    {
        get
        {
            return this.displayUrlField;
        }
        set
        {
            this.displayUrlField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
    public QueryResult Emails
    {
        get
        {
            return this.emailsField;
        }
        set
        {
            this.emailsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
    public QueryResult Events
    {
        get
        {
            return this.eventsField;
        }
        set
        {
            this.eventsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
    public string ExternalDataSourceId
    {
        get
        {
            return this.externalDataSourceIdField;
        }
        set
        {
            this.externalDataSourceIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
    public string ExternalId
    {
        get
        {
            return this.externalIdField;
        }
        set
        {
            this.externalIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
    public string Family
    {
        get
        {
            return this.familyField;
        }
        set
        {
            this.familyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
    public QueryResult FeedSubscriptionsForEntity
    {
        get
        {
            return this.feedSubscriptionsForEntityField;
        }
        set
        {
            this.feedSubscriptionsForEntityField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
    public QueryResult Feeds
    {
        get
        {
            return this.feedsField;
        }
        set
        {
            this.feedsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
    public QueryResult Histories
    {
        get
        {
            return this.historiesField;
        }
        set
        {
            this.historiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
    public QueryResult InvoiceLines
    {
        get
        {
            return this.invoiceLinesField;
        }
        set
        {
            this.invoiceLinesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
    public System.Nullable<bool> IsActive
    {
        get
        {
            return this.isActiveField;
        }
        set
        {
            this.isActiveField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsActiveSpecified
    {
        get
        {
            return this.isActiveFieldSpecified;
        }
        set
        {
            this.isActiveFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
    public System.Nullable<bool> IsArchived
    {
        get
        {
            return this.isArchivedField;
        }
        set
        {
            this.isArchivedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsArchivedSpecified
    {
        get
        {
            return this.isArchivedFieldSpecified;
        }
        set
        {
            this.isArchivedFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
    public User LastModifiedBy
    {
        get
        {
            return this.lastModifiedByField;
        }
        set
        {
            this.lastModifiedByField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
    public string LastModifiedById
    {
        get
        {
            return this.lastModifiedByIdField;
        }
        set
        {
            this.lastModifiedByIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
    public System.Nullable<System.DateTime> LastReferencedDate
    {
        get
        {
            return this.lastReferencedDateField;
        }
        set
        {
            this.lastReferencedDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LastReferencedDateSpecified
    {
        get
        {
            return this.lastReferencedDateFieldSpecified;
        }
        set
        {
            this.lastReferencedDateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
    public System.Nullable<System.DateTime> LastViewedDate
    {
        get
        {
            return this.lastViewedDateField;
        }
        set
        {
            this.lastViewedDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LastViewedDateSpecified
    {
        get
        {
            return this.lastViewedDateFieldSpecified;
        }
        set
        {
            this.lastViewedDateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
    public QueryResult LookedUpFromActivities
    {
        get
        {
            return this.lookedUpFromActivitiesField;
        }
        set
        {
            this.lookedUpFromActivitiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
    public string Name
    {
        get
        {
            return this.nameField;
        }
        set
        {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
    public QueryResult Notes
    {
        get
        {
            return this.notesField;
        }
        set
        {
            this.notesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
    public QueryResult NotesAndAttachments
    {
        get
        {
            return this.notesAndAttachmentsField;
        }
        set
        {
            this.notesAndAttachmentsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
    public QueryResult OpenActivities
    {
        get
        {
            return this.openActivitiesField;
        }
        set
        {
            this.openActivitiesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
    public QueryResult PricebookEntries
    {
        get
        {
            return this.pricebookEntriesField;
        }
        set
        {
            this.pricebookEntriesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
    public QueryResult ProcessInstances
    {
        get
        {
            return this.processInstancesField;
        }
        set
        {
            this.processInstancesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
    public QueryResult ProcessSteps
    {
        get
        {
            return this.processStepsField;
        }
        set
        {
            this.processStepsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
    public string ProductCode
    {
        get
        {
            return this.productCodeField;
        }
        set
        {
            this.productCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
    public QueryResult ProductConsumptionSchedules
    {
        get
        {
            return this.productConsumptionSchedulesField;
        }
        set
        {
            this.productConsumptionSchedulesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
    public string QuantityUnitOfMeasure
    {
        get
        {
            return this.quantityUnitOfMeasureField;
        }
        set
        {
            this.quantityUnitOfMeasureField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
    public QueryResult RecordActionHistories
    {
        get
        {
            return this.recordActionHistoriesField;
        }
        set
        {
            this.recordActionHistoriesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
    public QueryResult RecordActions
    {
        get
        {
            return this.recordActionsField;
        }
        set
        {
            this.recordActionsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
    public QueryResult ReturnOrderLineItems
    {
        get
        {
            return this.returnOrderLineItemsField;
        }
        set
        {
            this.returnOrderLineItemsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
    public string StockKeepingUnit
    {
        get
        {
            return this.stockKeepingUnitField;
        }
        set
        {
            this.stockKeepingUnitField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
    public QueryResult Tasks
    {
        get
        {
            return this.tasksField;
        }
        set
        {
            this.tasksField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
    public UserRecordAccess UserRecordAccess
    {
        get
        {
            return this.userRecordAccessField;
        }
        set
        {
            this.userRecordAccessField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
    public QueryResult WorkOrderLineItems
    {
        get
        {
            return this.workOrderLineItemsField;
        }
        set
        {
            this.workOrderLineItemsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
public class BusinessHours : sObject
{
    
    private QueryResult casesField;
    
    private User createdByField;
    
    private string createdByIdField;
    
    private System.Nullable<System.DateTime> createdDateField;
    
    private bool createdDateFieldSpecified;
    
    private QueryResult entitlementsField;
    
    private System.Nullable<System.DateTime> fridayEndTimeField;
    
    private bool fridayEndTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> fridayStartTimeField;
    
    private bool fridayStartTimeFieldSpecified;
    
    private System.Nullable<bool> isActiveField;
    
    private bool isActiveFieldSpecified;
    
    private System.Nullable<bool> isDefaultField;
    
    private bool isDefaultFieldSpecified;
    
    private User lastModifiedByField;
    
    private string lastModifiedByIdField;
    
    private System.Nullable<System.DateTime> lastModifiedDateField;
    
    private bool lastModifiedDateFieldSpecified;
    
    private System.Nullable<System.DateTime> lastViewedDateField;
    
    private bool lastViewedDateFieldSpecified;
    
    private QueryResult messagingChannelsField;
    
    private System.Nullable<System.DateTime> mondayEndTimeField;
    
    private bool mondayEndTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> mondayStartTimeField;
    
    private bool mondayStartTimeFieldSpecified;
    
    private string nameField;
    
    private System.Nullable<System.DateTime> saturdayEndTimeField;
    
    private bool saturdayEndTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> saturdayStartTimeField;
    
    private bool saturdayStartTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> sundayEndTimeField;
    
    private bool sundayEndTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> sundayStartTimeField;
    
    private bool sundayStartTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> systemModstampField;
    
    private bool systemModstampFieldSpecified;
    
    private System.Nullable<System.DateTime> thursdayEndTimeField;
    
    private bool thursdayEndTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> thursdayStartTimeField;
    
    private bool thursdayStartTimeFieldSpecified;
    
    private string timeZoneSidKeyField;
    
    private System.Nullable<System.DateTime> tuesdayEndTimeField;
    
    private bool tuesdayEndTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> tuesdayStartTimeField;
    
    private bool tuesdayStartTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> wednesdayEndTimeField;
    
    private bool wednesdayEndTimeFieldSpecified;
    
    private System.Nullable<System.DateTime> wednesdayStartTimeField;
    
    private bool wednesdayStartTimeFieldSpecified;
    
    private QueryResult workOrdersField;
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
    public QueryResult Cases
    {
        get
        {
            return this.casesField;
        }
        set
        {
            this.casesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
    public User CreatedBy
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    public QueryResult Entitlements
    {
        get
        {
            return this.entitlementsField;
        }
        set
        {
            this.entitlementsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=5)]
    public System.Nullable<System.DateTime> FridayEndTime
    {
        get
        {
            return this.fridayEndTimeField;
        }
        set
        {
            this.fridayEndTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FridayEndTimeSpecified
    {
        get
        {
            return this.fridayEndTimeFieldSpecified;
        }
        set
        {
            this.fridayEndTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=6)]
    public System.Nullable<System.DateTime> FridayStartTime
    {
        get
        {
            return this.fridayStartTimeField;
        }
        set
        {
            this.fridayStartTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FridayStartTimeSpecified
    {
        get
        {
            return this.fridayStartTimeFieldSpecified;
        }
        set
        {
            this.fridayStartTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
    public System.Nullable<bool> IsActive
    {
        get
        {
            return this.isActiveField;
        }
        set
        {
            this.isActiveField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsActiveSpecified
    {
        get
        {
            return this.isActiveFieldSpecified;
        }
        set
        {
            this.isActiveFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
    public System.Nullable<bool> IsDefault
    {
        get
        {
            return this.isDefaultField;
        }
        set
        {
            this.isDefaultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsDefaultSpecified
    {
        get
        {
            return this.isDefaultFieldSpecified;
        }
        set
        {
            this.isDefaultFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
    public User LastModifiedBy
    {
        get
        {
            return this.lastModifiedByField;
        }
        set
        {
            this.lastModifiedByField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
    public string LastModifiedById
    {
        get
        {
            return this.lastModifiedByIdField;
        }
        set
        {
            this.lastModifiedByIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
    public System.Nullable<System.DateTime> LastViewedDate
    {
        get
        {
            return this.lastViewedDateField;
        }
        set
        {
            this.lastViewedDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LastViewedDateSpecified
    {
        get
        {
            return this.lastViewedDateFieldSpecified;
        }
        set
        {
            this.lastViewedDateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
    public QueryResult MessagingChannels
    {
        get
        {
            return this.messagingChannelsField;
        }
        set
        {
            this.messagingChannelsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=14)]
    public System.Nullable<System.DateTime> MondayEndTime
    {
        get
        {
            return this.mondayEndTimeField;
        }
        set
        {
            this.mondayEndTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MondayEndTimeSpecified
    {
        get
        {
            return this.mondayEndTimeFieldSpecified;
        }
        set
        {
            this.mondayEndTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=15)]
    public System.Nullable<System.DateTime> MondayStartTime
    {
        get
        {
            return this.mondayStartTimeField;
        }
        set
        {
            this.mondayStartTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MondayStartTimeSpecified
    {
        get
        {
            return this.mondayStartTimeFieldSpecified;
        }
        set
        {
            this.mondayStartTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
    public string Name
    {
        get
        {
            return this.nameField;
        }
        set
        {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=17)]
    public System.Nullable<System.DateTime> SaturdayEndTime
    {
        get
        {
            return this.saturdayEndTimeField;
        }
        set
        {
            this.saturdayEndTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SaturdayEndTimeSpecified
    {
        get
        {
            return this.saturdayEndTimeFieldSpecified;
        }
        set
        {
            this.saturdayEndTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=18)]
    public System.Nullable<System.DateTime> SaturdayStartTime
    {
        get
        {
            return this.saturdayStartTimeField;
        }
        set
        {
            this.saturdayStartTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SaturdayStartTimeSpecified
    {
        get
        {
            return this.saturdayStartTimeFieldSpecified;
        }
        set
        {
            this.saturdayStartTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=19)]
    public System.Nullable<System.DateTime> SundayEndTime
    {
        get
        {
            return this.sundayEndTimeField;
        }
        set
        {
            this.sundayEndTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SundayEndTimeSpecified
    {
        get
        {
            return this.sundayEndTimeFieldSpecified;
        }
        set
        {
            this.sundayEndTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=20)]
    public System.Nullable<System.DateTime> SundayStartTime
    {
        get
        {
            return this.sundayStartTimeField;
        }
        set
        {
            this.sundayStartTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SundayStartTimeSpecified
    {
        get
        {
            return this.sundayStartTimeFieldSpecified;
        }
        set
        {
            this.sundayStartTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=22)]
    public System.Nullable<System.DateTime> ThursdayEndTime
    {
        get
        {
            return this.thursdayEndTimeField;
        }
        set
        {
            this.thursdayEndTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ThursdayEndTimeSpecified
    {
        get
        {
            return this.thursdayEndTimeFieldSpecified;
        }
        set
        {
            this.thursdayEndTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=23)]
    public System.Nullable<System.DateTime> ThursdayStartTime
    {
        get
        {
            return this.thursdayStartTimeField;
        }
        set
        {
            this.thursdayStartTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ThursdayStartTimeSpecified
    {
        get
        {
            return this.thursdayStartTimeFieldSpecified;
        }
        set
        {
            this.thursdayStartTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
    public string TimeZoneSidKey
    {
        get
        {
            return this.timeZoneSidKeyField;
        }
        set
        {
            this.timeZoneSidKeyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=25)]
    public System.Nullable<System.DateTime> TuesdayEndTime
    {
        get
        {
            return this.tuesdayEndTimeField;
        }
        set
        {
            this.tuesdayEndTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TuesdayEndTimeSpecified
    {
        get
        {
            return this.tuesdayEndTimeFieldSpecified;
        }
        set
        {
            this.tuesdayEndTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=26)]
    public System.Nullable<System.DateTime> TuesdayStartTime
    {
        get
        {
            return this.tuesdayStartTimeField;
        }
        set
        {
            this.tuesdayStartTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TuesdayStartTimeSpecified
    {
        get
        {
            return this.tuesdayStartTimeFieldSpecified;
        }
        set
        {
            this.tuesdayStartTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=27)]
    public System.Nullable<System.DateTime> WednesdayEndTime
    {
        get
        {
            return this.wednesdayEndTimeField;
        }
        set
        {
            this.wednesdayEndTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool WednesdayEndTimeSpecified
    {
        get
        {
            return this.wednesdayEndTimeFieldSpecified;
        }
        set
        {
            this.wednesdayEndTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="time", IsNullable=true, Order=28)]
    public System.Nullable<System.DateTime> WednesdayStartTime
    {
        get
        {
            return this.wednesdayStartTimeField;
        }
        set
        {
            this.wednesdayStartTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool WednesdayStartTimeSpecified
    {
        get
        {
            return this.wednesdayStartTimeFieldSpecified;
        }
        set
        {
            this.wednesdayStartTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
    public QueryResult WorkOrders
    {
        get
        {
            return this.workOrdersField;
        }
        set
        {
            this.workOrdersField = value;
        }
    }
}
