namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class Opportunity : sObject
    {
        private Account accountField;

        private string accountIdField;

        private QueryResult accountPartnersField;

        private QueryResult activityHistoriesField;

        private System.Nullable<double> amountField;

        private bool amountFieldSpecified;

        private QueryResult attachedContentDocumentsField;

        private QueryResult attachmentsField;

        private Campaign campaignField;

        private string campaignIdField;

        private System.Nullable<System.DateTime> closeDateField;

        private bool closeDateFieldSpecified;

        private QueryResult combinedAttachmentsField;

        private string contactIdField;

        private QueryResult contactRequestsField;

        private QueryResult contentDocumentLinksField;

        private User createdByField;

        private string createdByIdField;

        private System.Nullable<System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;

        private string currentGenerators__cField;

        private string deliveryInstallationStatus__cField;

        private string descriptionField;

        private QueryResult emailsField;

        private QueryResult eventsField;

        private System.Nullable<double> expectedRevenueField;

        private bool expectedRevenueFieldSpecified;

        private QueryResult feedSubscriptionsForEntityField;

        private QueryResult feedsField;

        private string fiscalField;

        private System.Nullable<int> fiscalQuarterField;

        private bool fiscalQuarterFieldSpecified;

        private System.Nullable<int> fiscalYearField;

        private bool fiscalYearFieldSpecified;

        private string forecastCategoryField;

        private string forecastCategoryNameField;

        private System.Nullable<bool> hasOpenActivityField;

        private bool hasOpenActivityFieldSpecified;

        private System.Nullable<bool> hasOpportunityLineItemField;

        private bool hasOpportunityLineItemFieldSpecified;

        private System.Nullable<bool> hasOverdueTaskField;

        private bool hasOverdueTaskFieldSpecified;

        private QueryResult historiesField;

        private System.Nullable<bool> isClosedField;

        private bool isClosedFieldSpecified;

        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;

        private System.Nullable<bool> isPrivateField;

        private bool isPrivateFieldSpecified;

        private System.Nullable<bool> isWonField;

        private bool isWonFieldSpecified;

        private System.Nullable<System.DateTime> lastActivityDateField;

        private bool lastActivityDateFieldSpecified;

        private OpportunityHistory lastAmountChangedHistoryField;

        private string lastAmountChangedHistoryIdField;

        private OpportunityHistory lastCloseDateChangedHistoryField;

        private string lastCloseDateChangedHistoryIdField;

        private User lastModifiedByField;

        private string lastModifiedByIdField;

        private System.Nullable<System.DateTime> lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        private System.Nullable<System.DateTime> lastReferencedDateField;

        private bool lastReferencedDateFieldSpecified;

        private System.Nullable<System.DateTime> lastStageChangeDateField;

        private bool lastStageChangeDateFieldSpecified;

        private System.Nullable<System.DateTime> lastViewedDateField;

        private bool lastViewedDateFieldSpecified;

        private string leadSourceField;

        private QueryResult lookedUpFromActivitiesField;

        private string mainCompetitors__cField;

        private QueryResult messagingSessionsField;

        private string nameField;

        private string nextStepField;

        private QueryResult notesField;

        private QueryResult notesAndAttachmentsField;

        private QueryResult openActivitiesField;

        private QueryResult opportunityCompetitorsField;

        private QueryResult opportunityContactRolesField;

        private QueryResult opportunityHistoriesField;

        private QueryResult opportunityLineItemsField;

        private QueryResult opportunityPartnersFromField;

        private string orderNumber__cField;

        private QueryResult ordersField;

        private User ownerField;

        private string ownerIdField;

        private QueryResult partnersField;

        private Pricebook2 pricebook2Field;

        private string pricebook2IdField;

        private System.Nullable<double> probabilityField;

        private bool probabilityFieldSpecified;

        private QueryResult processInstancesField;

        private QueryResult processStepsField;

        private System.Nullable<int> pushCountField;

        private bool pushCountFieldSpecified;

        private QueryResult recordActionHistoriesField;

        private QueryResult recordActionsField;

        private QueryResult recordAssociatedGroupsField;

        private QueryResult serviceAppointmentsField;

        private QueryResult sharesField;

        private string stageNameField;

        private System.Nullable<System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;

        private QueryResult tasksField;

        private QueryResult topicAssignmentsField;

        private System.Nullable<double> totalOpportunityQuantityField;

        private bool totalOpportunityQuantityFieldSpecified;

        private string trackingNumber__cField;

        private string typeField;

        private UserRecordAccess userRecordAccessField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public Account Account
        {
            get
            {
                return this.accountField;
            }
            set
            {
                this.accountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public string AccountId
        {
            get
            {
                return this.accountIdField;
            }
            set
            {
                this.accountIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public QueryResult AccountPartners
        {
            get
            {
                return this.accountPartnersField;
            }
            set
            {
                this.accountPartnersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public System.Nullable<double> Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmountSpecified
        {
            get
            {
                return this.amountFieldSpecified;
            }
            set
            {
                this.amountFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 6)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 7)]
        public Campaign Campaign
        {
            get
            {
                return this.campaignField;
            }
            set
            {
                this.campaignField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public string CampaignId
        {
            get
            {
                return this.campaignIdField;
            }
            set
            {
                this.campaignIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true, Order = 9)]
        public System.Nullable<System.DateTime> CloseDate
        {
            get
            {
                return this.closeDateField;
            }
            set
            {
                this.closeDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CloseDateSpecified
        {
            get
            {
                return this.closeDateFieldSpecified;
            }
            set
            {
                this.closeDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 10)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 11)]
        public string ContactId
        {
            get
            {
                return this.contactIdField;
            }
            set
            {
                this.contactIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 12)]
        public QueryResult ContactRequests
        {
            get
            {
                return this.contactRequestsField;
            }
            set
            {
                this.contactRequestsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 13)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 14)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 15)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 16)]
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 17)]
        public string CurrentGenerators__c
        {
            get
            {
                return this.currentGenerators__cField;
            }
            set
            {
                this.currentGenerators__cField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 18)]
        public string DeliveryInstallationStatus__c
        {
            get
            {
                return this.deliveryInstallationStatus__cField;
            }
            set
            {
                this.deliveryInstallationStatus__cField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 19)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 20)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 21)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 22)]
        public System.Nullable<double> ExpectedRevenue
        {
            get
            {
                return this.expectedRevenueField;
            }
            set
            {
                this.expectedRevenueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpectedRevenueSpecified
        {
            get
            {
                return this.expectedRevenueFieldSpecified;
            }
            set
            {
                this.expectedRevenueFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 23)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 24)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 25)]
        public string Fiscal
        {
            get
            {
                return this.fiscalField;
            }
            set
            {
                this.fiscalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 26)]
        public System.Nullable<int> FiscalQuarter
        {
            get
            {
                return this.fiscalQuarterField;
            }
            set
            {
                this.fiscalQuarterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FiscalQuarterSpecified
        {
            get
            {
                return this.fiscalQuarterFieldSpecified;
            }
            set
            {
                this.fiscalQuarterFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 27)]
        public System.Nullable<int> FiscalYear
        {
            get
            {
                return this.fiscalYearField;
            }
            set
            {
                this.fiscalYearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FiscalYearSpecified
        {
            get
            {
                return this.fiscalYearFieldSpecified;
            }
            set
            {
                this.fiscalYearFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 28)]
        public string ForecastCategory
        {
            get
            {
                return this.forecastCategoryField;
            }
            set
            {
                this.forecastCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 29)]
        public string ForecastCategoryName
        {
            get
            {
                return this.forecastCategoryNameField;
            }
            set
            {
                this.forecastCategoryNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 30)]
        public System.Nullable<bool> HasOpenActivity
        {
            get
            {
                return this.hasOpenActivityField;
            }
            set
            {
                this.hasOpenActivityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasOpenActivitySpecified
        {
            get
            {
                return this.hasOpenActivityFieldSpecified;
            }
            set
            {
                this.hasOpenActivityFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 31)]
        public System.Nullable<bool> HasOpportunityLineItem
        {
            get
            {
                return this.hasOpportunityLineItemField;
            }
            set
            {
                this.hasOpportunityLineItemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasOpportunityLineItemSpecified
        {
            get
            {
                return this.hasOpportunityLineItemFieldSpecified;
            }
            set
            {
                this.hasOpportunityLineItemFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 32)]
        public System.Nullable<bool> HasOverdueTask
        {
            get
            {
                return this.hasOverdueTaskField;
            }
            set
            {
                this.hasOverdueTaskField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasOverdueTaskSpecified
        {
            get
            {
                return this.hasOverdueTaskFieldSpecified;
            }
            set
            {
                this.hasOverdueTaskFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 33)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 34)]
        public System.Nullable<bool> IsClosed
        {
            get
            {
                return this.isClosedField;
            }
            set
            {
                this.isClosedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsClosedSpecified
        {
            get
            {
                return this.isClosedFieldSpecified;
            }
            set
            {
                this.isClosedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 35)]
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 36)]
        public System.Nullable<bool> IsPrivate
        {
            get
            {
                return this.isPrivateField;
            }
            set
            {
                this.isPrivateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPrivateSpecified
        {
            get
            {
                return this.isPrivateFieldSpecified;
            }
            set
            {
                this.isPrivateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 37)]
        public System.Nullable<bool> IsWon
        {
            get
            {
                return this.isWonField;
            }
            set
            {
                this.isWonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsWonSpecified
        {
            get
            {
                return this.isWonFieldSpecified;
            }
            set
            {
                this.isWonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true, Order = 38)]
        public System.Nullable<System.DateTime> LastActivityDate
        {
            get
            {
                return this.lastActivityDateField;
            }
            set
            {
                this.lastActivityDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastActivityDateSpecified
        {
            get
            {
                return this.lastActivityDateFieldSpecified;
            }
            set
            {
                this.lastActivityDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 39)]
        public OpportunityHistory LastAmountChangedHistory
        {
            get
            {
                return this.lastAmountChangedHistoryField;
            }
            set
            {
                this.lastAmountChangedHistoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 40)]
        public string LastAmountChangedHistoryId
        {
            get
            {
                return this.lastAmountChangedHistoryIdField;
            }
            set
            {
                this.lastAmountChangedHistoryIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 41)]
        public OpportunityHistory LastCloseDateChangedHistory
        {
            get
            {
                return this.lastCloseDateChangedHistoryField;
            }
            set
            {
                this.lastCloseDateChangedHistoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 42)]
        public string LastCloseDateChangedHistoryId
        {
            get
            {
                return this.lastCloseDateChangedHistoryIdField;
            }
            set
            {
                this.lastCloseDateChangedHistoryIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 43)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 44)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 45)]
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 46)]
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 47)]
        public System.Nullable<System.DateTime> LastStageChangeDate
        {
            get
            {
                return this.lastStageChangeDateField;
            }
            set
            {
                this.lastStageChangeDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastStageChangeDateSpecified
        {
            get
            {
                return this.lastStageChangeDateFieldSpecified;
            }
            set
            {
                this.lastStageChangeDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 48)]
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 49)]
        public string LeadSource
        {
            get
            {
                return this.leadSourceField;
            }
            set
            {
                this.leadSourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 50)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 51)]
        public string MainCompetitors__c
        {
            get
            {
                return this.mainCompetitors__cField;
            }
            set
            {
                this.mainCompetitors__cField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 52)]
        public QueryResult MessagingSessions
        {
            get
            {
                return this.messagingSessionsField;
            }
            set
            {
                this.messagingSessionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 53)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 54)]
        public string NextStep
        {
            get
            {
                return this.nextStepField;
            }
            set
            {
                this.nextStepField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 55)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 56)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 57)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 58)]
        public QueryResult OpportunityCompetitors
        {
            get
            {
                return this.opportunityCompetitorsField;
            }
            set
            {
                this.opportunityCompetitorsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 59)]
        public QueryResult OpportunityContactRoles
        {
            get
            {
                return this.opportunityContactRolesField;
            }
            set
            {
                this.opportunityContactRolesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 60)]
        public QueryResult OpportunityHistories
        {
            get
            {
                return this.opportunityHistoriesField;
            }
            set
            {
                this.opportunityHistoriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 61)]
        public QueryResult OpportunityLineItems
        {
            get
            {
                return this.opportunityLineItemsField;
            }
            set
            {
                this.opportunityLineItemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 62)]
        public QueryResult OpportunityPartnersFrom
        {
            get
            {
                return this.opportunityPartnersFromField;
            }
            set
            {
                this.opportunityPartnersFromField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 63)]
        public string OrderNumber__c
        {
            get
            {
                return this.orderNumber__cField;
            }
            set
            {
                this.orderNumber__cField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 64)]
        public QueryResult Orders
        {
            get
            {
                return this.ordersField;
            }
            set
            {
                this.ordersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 65)]
        public User Owner
        {
            get
            {
                return this.ownerField;
            }
            set
            {
                this.ownerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 66)]
        public string OwnerId
        {
            get
            {
                return this.ownerIdField;
            }
            set
            {
                this.ownerIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 67)]
        public QueryResult Partners
        {
            get
            {
                return this.partnersField;
            }
            set
            {
                this.partnersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 68)]
        public Pricebook2 Pricebook2
        {
            get
            {
                return this.pricebook2Field;
            }
            set
            {
                this.pricebook2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 69)]
        public string Pricebook2Id
        {
            get
            {
                return this.pricebook2IdField;
            }
            set
            {
                this.pricebook2IdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 70)]
        public System.Nullable<double> Probability
        {
            get
            {
                return this.probabilityField;
            }
            set
            {
                this.probabilityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProbabilitySpecified
        {
            get
            {
                return this.probabilityFieldSpecified;
            }
            set
            {
                this.probabilityFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 71)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 72)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 73)]
        public System.Nullable<int> PushCount
        {
            get
            {
                return this.pushCountField;
            }
            set
            {
                this.pushCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PushCountSpecified
        {
            get
            {
                return this.pushCountFieldSpecified;
            }
            set
            {
                this.pushCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 74)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 75)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 76)]
        public QueryResult RecordAssociatedGroups
        {
            get
            {
                return this.recordAssociatedGroupsField;
            }
            set
            {
                this.recordAssociatedGroupsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 77)]
        public QueryResult ServiceAppointments
        {
            get
            {
                return this.serviceAppointmentsField;
            }
            set
            {
                this.serviceAppointmentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 78)]
        public QueryResult Shares
        {
            get
            {
                return this.sharesField;
            }
            set
            {
                this.sharesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 79)]
        public string StageName
        {
            get
            {
                return this.stageNameField;
            }
            set
            {
                this.stageNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 80)]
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 81)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 82)]
        public QueryResult TopicAssignments
        {
            get
            {
                return this.topicAssignmentsField;
            }
            set
            {
                this.topicAssignmentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 83)]
        public System.Nullable<double> TotalOpportunityQuantity
        {
            get
            {
                return this.totalOpportunityQuantityField;
            }
            set
            {
                this.totalOpportunityQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalOpportunityQuantitySpecified
        {
            get
            {
                return this.totalOpportunityQuantityFieldSpecified;
            }
            set
            {
                this.totalOpportunityQuantityFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 84)]
        public string TrackingNumber__c
        {
            get
            {
                return this.trackingNumber__cField;
            }
            set
            {
                this.trackingNumber__cField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 85)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 86)]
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
    }
}
