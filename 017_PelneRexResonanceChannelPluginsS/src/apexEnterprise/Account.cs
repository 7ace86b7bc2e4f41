namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class Account : sObject {
        
        private QueryResult accountCleanInfosField;
        
        private QueryResult accountContactRolesField;
        
        private string accountNumberField;
        
        private QueryResult accountPartnersFromField;
        
        private QueryResult accountPartnersToField;
        
        private string accountSourceField;
        
        private string active__cField;
        
        private QueryResult activityHistoriesField;
        
        private string addressKey__cField;
        
        private QueryResult alternativePaymentMethodsField;
        
        private System.Nullable<double> annualRevenueField;
        
        private bool annualRevenueFieldSpecified;
        
        private QueryResult assetsField;
        
        private QueryResult associatedLocationsField;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private QueryResult authorizationFormConsentsField;
        
        private address billingAddressField;
        
        private string billingCityField;
        
        private string billingCountryField;
        
        private string billingGeocodeAccuracyField;
        
        private System.Nullable<double> billingLatitudeField;
        
        private bool billingLatitudeFieldSpecified;
        
        private System.Nullable<double> billingLongitudeField;
        
        private bool billingLongitudeFieldSpecified;
        
        private string billingPostalCodeField;
        
        private string billingStateField;
        
        private string billingStreetField;
        
        private QueryResult campaignMembersField;
        
        private QueryResult cardPaymentMethodsField;
        
        private QueryResult casesField;
        
        private System.Nullable<double> channelExecutionID__cField;
        
        private bool channelExecutionID__cFieldSpecified;
        
        private QueryResult childAccountsField;
        
        private string cleanStatusField;
        
        private string clientID__cField;
        
        private QueryResult combinedAttachmentsField;
        
        private QueryResult commSubscriptionConsentsField;
        
        private QueryResult contactPointAddressesField;
        
        private QueryResult contactPointEmailsField;
        
        private QueryResult contactPointPhonesField;
        
        private QueryResult contactRequestsField;
        
        private QueryResult contactsField;
        
        private QueryResult contentDocumentLinksField;
        
        private QueryResult contractsField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private QueryResult creditMemosField;
        
        private string customerPriority__cField;
        
        private DandBCompany dandbCompanyField;
        
        private string dandbCompanyIdField;
        
        private string descriptionField;
        
        private QueryResult digitalWalletsField;
        
        private string dunsNumberField;
        
        private QueryResult duplicateRecordItemsField;
        
        private QueryResult emailsField;
        
        private QueryResult entitlementsField;
        
        private QueryResult eventsField;
        
        private string executionID__cField;
        
        private string faxField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult feedsField;
        
        private QueryResult financeBalanceSnapshotsField;
        
        private QueryResult financeTransactionsField;
        
        private QueryResult historiesField;
        
        private string industryField;
        
        private QueryResult invoicesField;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private string jigsawField;
        
        private string jigsawCompanyIdField;
        
        private System.Nullable<System.DateTime> lastActivityDateField;
        
        private bool lastActivityDateFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastReferencedDateField;
        
        private bool lastReferencedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastViewedDateField;
        
        private bool lastViewedDateFieldSpecified;
        
        private QueryResult lookedUpFromActivitiesField;
        
        private Account masterRecordField;
        
        private string masterRecordIdField;
        
        private QueryResult messagingEndUsersField;
        
        private string naicsCodeField;
        
        private string naicsDescField;
        
        private string nameField;
        
        private QueryResult notesField;
        
        private QueryResult notesAndAttachmentsField;
        
        private System.Nullable<int> numberOfEmployeesField;
        
        private bool numberOfEmployeesFieldSpecified;
        
        private System.Nullable<double> numberofLocations__cField;
        
        private bool numberofLocations__cFieldSpecified;
        
        private QueryResult openActivitiesField;
        
        private OperatingHours operatingHoursField;
        
        private string operatingHoursIdField;
        
        private QueryResult opportunitiesField;
        
        private QueryResult opportunityPartnersToField;
        
        private QueryResult ordersField;
        
        private User ownerField;
        
        private string ownerIdField;
        
        private string ownershipField;
        
        private Account parentField;
        
        private string parentIdField;
        
        private QueryResult partnersFromField;
        
        private QueryResult partnersToField;
        
        private QueryResult paymentAuthAdjustmentsField;
        
        private QueryResult paymentAuthorizationsField;
        
        private QueryResult paymentLinesInvoiceField;
        
        private QueryResult paymentsField;
        
        private string phoneField;
        
        private string photoUrlField;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private QueryResult providedAssetsField;
        
        private System.Nullable<double> rPContactId__cField;
        
        private bool rPContactId__cFieldSpecified;
        
        private string ratingField;
        
        private QueryResult recordActionHistoriesField;
        
        private QueryResult recordActionsField;
        
        private QueryResult recordAssociatedGroupsField;
        
        private QueryResult refundLinePaymentsField;
        
        private QueryResult refundsField;
        
        private QueryResult relatedAuthorizationFormConsentsField;
        
        private QueryResult resourcePreferencesField;
        
        private QueryResult returnOrdersField;

        private System.Nullable<System.DateTime> sLAExpirationDate__cField;
        
        private bool sLAExpirationDate__cFieldSpecified;
        
        private string sLASerialNumber__cField;
        
        private string sLA__cField;
        
        private QueryResult scorecardAssociationsField;
        
        private QueryResult serviceAppointmentAccountField;
        
        private QueryResult serviceAppointmentsField;
        
        private QueryResult serviceContractsField;
        
        private QueryResult serviceResourcesField;
        
        private QueryResult servicedAssetsField;
        
        private QueryResult sharesField;
        
        private address shippingAddressField;
        
        private string shippingCityField;
        
        private string shippingCountryField;
        
        private string shippingGeocodeAccuracyField;
        
        private System.Nullable<double> shippingLatitudeField;
        
        private bool shippingLatitudeFieldSpecified;
        
        private System.Nullable<double> shippingLongitudeField;
        
        private bool shippingLongitudeFieldSpecified;
        
        private string shippingPostalCodeField;
        
        private string shippingStateField;
        
        private string shippingStreetField;
        
        private string sicField;
        
        private string sicDescField;
        
        private string siteField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult tasksField;
        
        private string tickerSymbolField;
        
        private QueryResult topicAssignmentsField;
        
        private string tradestyleField;
        
        private string typeField;
        
        private string upsellOpportunity__cField;
        
        private UserRecordAccess userRecordAccessField;
        
        private QueryResult usersField;
        
        private string websiteField;
        
        private QueryResult workOrdersField;
        
        private string yearStartedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public QueryResult AccountCleanInfos {
            get {
                return this.accountCleanInfosField;
            }
            set {
                this.accountCleanInfosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public QueryResult AccountContactRoles {
            get {
                return this.accountContactRolesField;
            }
            set {
                this.accountContactRolesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public string AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public QueryResult AccountPartnersFrom {
            get {
                return this.accountPartnersFromField;
            }
            set {
                this.accountPartnersFromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public QueryResult AccountPartnersTo {
            get {
                return this.accountPartnersToField;
            }
            set {
                this.accountPartnersToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public string AccountSource {
            get {
                return this.accountSourceField;
            }
            set {
                this.accountSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 6)]
        public string Active__c {
            get {
                return this.active__cField;
            }
            set {
                this.active__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 7)]
        public QueryResult ActivityHistories {
            get {
                return this.activityHistoriesField;
            }
            set {
                this.activityHistoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public string AddressKey__c {
            get {
                return this.addressKey__cField;
            }
            set {
                this.addressKey__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 9)]
        public QueryResult AlternativePaymentMethods {
            get {
                return this.alternativePaymentMethodsField;
            }
            set {
                this.alternativePaymentMethodsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 10)]
        public System.Nullable<double> AnnualRevenue {
            get {
                return this.annualRevenueField;
            }
            set {
                this.annualRevenueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnnualRevenueSpecified {
            get {
                return this.annualRevenueFieldSpecified;
            }
            set {
                this.annualRevenueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 11)]
        public QueryResult Assets {
            get {
                return this.assetsField;
            }
            set {
                this.assetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 12)]
        public QueryResult AssociatedLocations {
            get {
                return this.associatedLocationsField;
            }
            set {
                this.associatedLocationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 13)]
        public QueryResult AttachedContentDocuments {
            get {
                return this.attachedContentDocumentsField;
            }
            set {
                this.attachedContentDocumentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 14)]
        public QueryResult Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 15)]
        public QueryResult AuthorizationFormConsents {
            get {
                return this.authorizationFormConsentsField;
            }
            set {
                this.authorizationFormConsentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 16)]
        public address BillingAddress {
            get {
                return this.billingAddressField;
            }
            set {
                this.billingAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 17)]
        public string BillingCity {
            get {
                return this.billingCityField;
            }
            set {
                this.billingCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 18)]
        public string BillingCountry {
            get {
                return this.billingCountryField;
            }
            set {
                this.billingCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 19)]
        public string BillingGeocodeAccuracy {
            get {
                return this.billingGeocodeAccuracyField;
            }
            set {
                this.billingGeocodeAccuracyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 20)]
        public System.Nullable<double> BillingLatitude {
            get {
                return this.billingLatitudeField;
            }
            set {
                this.billingLatitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillingLatitudeSpecified {
            get {
                return this.billingLatitudeFieldSpecified;
            }
            set {
                this.billingLatitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 21)]
        public System.Nullable<double> BillingLongitude {
            get {
                return this.billingLongitudeField;
            }
            set {
                this.billingLongitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillingLongitudeSpecified {
            get {
                return this.billingLongitudeFieldSpecified;
            }
            set {
                this.billingLongitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 22)]
        public string BillingPostalCode {
            get {
                return this.billingPostalCodeField;
            }
            set {
                this.billingPostalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 23)]
        public string BillingState {
            get {
                return this.billingStateField;
            }
            set {
                this.billingStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 24)]
        public string BillingStreet {
            get {
                return this.billingStreetField;
            }
            set {
                this.billingStreetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 25)]
        public QueryResult CampaignMembers {
            get {
                return this.campaignMembersField;
            }
            set {
                this.campaignMembersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 26)]
        public QueryResult CardPaymentMethods {
            get {
                return this.cardPaymentMethodsField;
            }
            set {
                this.cardPaymentMethodsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 27)]
        public QueryResult Cases {
            get {
                return this.casesField;
            }
            set {
                this.casesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 28)]
        public System.Nullable<double> ChannelExecutionID__c {
            get {
                return this.channelExecutionID__cField;
            }
            set {
                this.channelExecutionID__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChannelExecutionID__cSpecified {
            get {
                return this.channelExecutionID__cFieldSpecified;
            }
            set {
                this.channelExecutionID__cFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 29)]
        public QueryResult ChildAccounts {
            get {
                return this.childAccountsField;
            }
            set {
                this.childAccountsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 30)]
        public string CleanStatus {
            get {
                return this.cleanStatusField;
            }
            set {
                this.cleanStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 31)]
        public string ClientID__c {
            get {
                return this.clientID__cField;
            }
            set {
                this.clientID__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 32)]
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 33)]
        public QueryResult CommSubscriptionConsents {
            get {
                return this.commSubscriptionConsentsField;
            }
            set {
                this.commSubscriptionConsentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 34)]
        public QueryResult ContactPointAddresses {
            get {
                return this.contactPointAddressesField;
            }
            set {
                this.contactPointAddressesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 35)]
        public QueryResult ContactPointEmails {
            get {
                return this.contactPointEmailsField;
            }
            set {
                this.contactPointEmailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 36)]
        public QueryResult ContactPointPhones {
            get {
                return this.contactPointPhonesField;
            }
            set {
                this.contactPointPhonesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 37)]
        public QueryResult ContactRequests {
            get {
                return this.contactRequestsField;
            }
            set {
                this.contactRequestsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 38)]
        public QueryResult Contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 39)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 40)]
        public QueryResult Contracts {
            get {
                return this.contractsField;
            }
            set {
                this.contractsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 41)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 42)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 43)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 44)]
        public QueryResult CreditMemos {
            get {
                return this.creditMemosField;
            }
            set {
                this.creditMemosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 45)]
        public string CustomerPriority__c {
            get {
                return this.customerPriority__cField;
            }
            set {
                this.customerPriority__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 46)]
        public DandBCompany DandbCompany {
            get {
                return this.dandbCompanyField;
            }
            set {
                this.dandbCompanyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 47)]
        public string DandbCompanyId {
            get {
                return this.dandbCompanyIdField;
            }
            set {
                this.dandbCompanyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 48)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 49)]
        public QueryResult DigitalWallets {
            get {
                return this.digitalWalletsField;
            }
            set {
                this.digitalWalletsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 50)]
        public string DunsNumber {
            get {
                return this.dunsNumberField;
            }
            set {
                this.dunsNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 51)]
        public QueryResult DuplicateRecordItems {
            get {
                return this.duplicateRecordItemsField;
            }
            set {
                this.duplicateRecordItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 52)]
        public QueryResult Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 53)]
        public QueryResult Entitlements {
            get {
                return this.entitlementsField;
            }
            set {
                this.entitlementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 54)]
        public QueryResult Events {
            get {
                return this.eventsField;
            }
            set {
                this.eventsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 55)]
        public string ExecutionID__c {
            get {
                return this.executionID__cField;
            }
            set {
                this.executionID__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 56)]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 57)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 58)]
        public QueryResult Feeds {
            get {
                return this.feedsField;
            }
            set {
                this.feedsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 59)]
        public QueryResult FinanceBalanceSnapshots {
            get {
                return this.financeBalanceSnapshotsField;
            }
            set {
                this.financeBalanceSnapshotsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 60)]
        public QueryResult FinanceTransactions {
            get {
                return this.financeTransactionsField;
            }
            set {
                this.financeTransactionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 61)]
        public QueryResult Histories {
            get {
                return this.historiesField;
            }
            set {
                this.historiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 62)]
        public string Industry {
            get {
                return this.industryField;
            }
            set {
                this.industryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 63)]
        public QueryResult Invoices {
            get {
                return this.invoicesField;
            }
            set {
                this.invoicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 64)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 65)]
        public string Jigsaw {
            get {
                return this.jigsawField;
            }
            set {
                this.jigsawField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 66)]
        public string JigsawCompanyId {
            get {
                return this.jigsawCompanyIdField;
            }
            set {
                this.jigsawCompanyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable = true, Order = 67)]
        public System.Nullable<System.DateTime> LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastActivityDateSpecified {
            get {
                return this.lastActivityDateFieldSpecified;
            }
            set {
                this.lastActivityDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 68)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 69)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 70)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 71)]
        public System.Nullable<System.DateTime> LastReferencedDate {
            get {
                return this.lastReferencedDateField;
            }
            set {
                this.lastReferencedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastReferencedDateSpecified {
            get {
                return this.lastReferencedDateFieldSpecified;
            }
            set {
                this.lastReferencedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 72)]
        public System.Nullable<System.DateTime> LastViewedDate {
            get {
                return this.lastViewedDateField;
            }
            set {
                this.lastViewedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastViewedDateSpecified {
            get {
                return this.lastViewedDateFieldSpecified;
            }
            set {
                this.lastViewedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 73)]
        public QueryResult LookedUpFromActivities {
            get {
                return this.lookedUpFromActivitiesField;
            }
            set {
                this.lookedUpFromActivitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 74)]
        public Account MasterRecord {
            get {
                return this.masterRecordField;
            }
            set {
                this.masterRecordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 75)]
        public string MasterRecordId {
            get {
                return this.masterRecordIdField;
            }
            set {
                this.masterRecordIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 76)]
        public QueryResult MessagingEndUsers {
            get {
                return this.messagingEndUsersField;
            }
            set {
                this.messagingEndUsersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 77)]
        public string NaicsCode {
            get {
                return this.naicsCodeField;
            }
            set {
                this.naicsCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 78)]
        public string NaicsDesc {
            get {
                return this.naicsDescField;
            }
            set {
                this.naicsDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 79)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 80)]
        public QueryResult Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 81)]
        public QueryResult NotesAndAttachments {
            get {
                return this.notesAndAttachmentsField;
            }
            set {
                this.notesAndAttachmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 82)]
        public System.Nullable<int> NumberOfEmployees {
            get {
                return this.numberOfEmployeesField;
            }
            set {
                this.numberOfEmployeesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfEmployeesSpecified {
            get {
                return this.numberOfEmployeesFieldSpecified;
            }
            set {
                this.numberOfEmployeesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 83)]
        public System.Nullable<double> NumberofLocations__c {
            get {
                return this.numberofLocations__cField;
            }
            set {
                this.numberofLocations__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberofLocations__cSpecified {
            get {
                return this.numberofLocations__cFieldSpecified;
            }
            set {
                this.numberofLocations__cFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 84)]
        public QueryResult OpenActivities {
            get {
                return this.openActivitiesField;
            }
            set {
                this.openActivitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 85)]
        public OperatingHours OperatingHours {
            get {
                return this.operatingHoursField;
            }
            set {
                this.operatingHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 86)]
        public string OperatingHoursId {
            get {
                return this.operatingHoursIdField;
            }
            set {
                this.operatingHoursIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 87)]
        public QueryResult Opportunities {
            get {
                return this.opportunitiesField;
            }
            set {
                this.opportunitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 88)]
        public QueryResult OpportunityPartnersTo {
            get {
                return this.opportunityPartnersToField;
            }
            set {
                this.opportunityPartnersToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 89)]
        public QueryResult Orders {
            get {
                return this.ordersField;
            }
            set {
                this.ordersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 90)]
        public User Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 91)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 92)]
        public string Ownership {
            get {
                return this.ownershipField;
            }
            set {
                this.ownershipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 93)]
        public Account Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 94)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 95)]
        public QueryResult PartnersFrom {
            get {
                return this.partnersFromField;
            }
            set {
                this.partnersFromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 96)]
        public QueryResult PartnersTo {
            get {
                return this.partnersToField;
            }
            set {
                this.partnersToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 97)]
        public QueryResult PaymentAuthAdjustments {
            get {
                return this.paymentAuthAdjustmentsField;
            }
            set {
                this.paymentAuthAdjustmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 98)]
        public QueryResult PaymentAuthorizations {
            get {
                return this.paymentAuthorizationsField;
            }
            set {
                this.paymentAuthorizationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 99)]
        public QueryResult PaymentLinesInvoice {
            get {
                return this.paymentLinesInvoiceField;
            }
            set {
                this.paymentLinesInvoiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 100)]
        public QueryResult Payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 101)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 102)]
        public string PhotoUrl {
            get {
                return this.photoUrlField;
            }
            set {
                this.photoUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 103)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 104)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 105)]
        public QueryResult ProvidedAssets {
            get {
                return this.providedAssetsField;
            }
            set {
                this.providedAssetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 106)]
        public System.Nullable<double> RPContactId__c {
            get {
                return this.rPContactId__cField;
            }
            set {
                this.rPContactId__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RPContactId__cSpecified {
            get {
                return this.rPContactId__cFieldSpecified;
            }
            set {
                this.rPContactId__cFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 107)]
        public string Rating {
            get {
                return this.ratingField;
            }
            set {
                this.ratingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 108)]
        public QueryResult RecordActionHistories {
            get {
                return this.recordActionHistoriesField;
            }
            set {
                this.recordActionHistoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 109)]
        public QueryResult RecordActions {
            get {
                return this.recordActionsField;
            }
            set {
                this.recordActionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 110)]
        public QueryResult RecordAssociatedGroups {
            get {
                return this.recordAssociatedGroupsField;
            }
            set {
                this.recordAssociatedGroupsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 111)]
        public QueryResult RefundLinePayments {
            get {
                return this.refundLinePaymentsField;
            }
            set {
                this.refundLinePaymentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 112)]
        public QueryResult Refunds {
            get {
                return this.refundsField;
            }
            set {
                this.refundsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 113)]
        public QueryResult RelatedAuthorizationFormConsents {
            get {
                return this.relatedAuthorizationFormConsentsField;
            }
            set {
                this.relatedAuthorizationFormConsentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 114)]
        public QueryResult ResourcePreferences {
            get {
                return this.resourcePreferencesField;
            }
            set {
                this.resourcePreferencesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 115)]
        public QueryResult ReturnOrders {
            get {
                return this.returnOrdersField;
            }
            set {
                this.returnOrdersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable = true, Order = 116)]
        public System.Nullable<System.DateTime> SLAExpirationDate__c {
            get {
                return this.sLAExpirationDate__cField;
            }
            set {
                this.sLAExpirationDate__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SLAExpirationDate__cSpecified {
            get {
                return this.sLAExpirationDate__cFieldSpecified;
            }
            set {
                this.sLAExpirationDate__cFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 117)]
        public string SLASerialNumber__c {
            get {
                return this.sLASerialNumber__cField;
            }
            set {
                this.sLASerialNumber__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 118)]
        public string SLA__c {
            get {
                return this.sLA__cField;
            }
            set {
                this.sLA__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 119)]
        public QueryResult ScorecardAssociations {
            get {
                return this.scorecardAssociationsField;
            }
            set {
                this.scorecardAssociationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 120)]
        public QueryResult ServiceAppointmentAccount {
            get {
                return this.serviceAppointmentAccountField;
            }
            set {
                this.serviceAppointmentAccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 121)]
        public QueryResult ServiceAppointments {
            get {
                return this.serviceAppointmentsField;
            }
            set {
                this.serviceAppointmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 122)]
        public QueryResult ServiceContracts {
            get {
                return this.serviceContractsField;
            }
            set {
                this.serviceContractsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 123)]
        public QueryResult ServiceResources {
            get {
                return this.serviceResourcesField;
            }
            set {
                this.serviceResourcesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 124)]
        public QueryResult ServicedAssets {
            get {
                return this.servicedAssetsField;
            }
            set {
                this.servicedAssetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 125)]
        public QueryResult Shares {
            get {
                return this.sharesField;
            }
            set {
                this.sharesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 126)]
        public address ShippingAddress {
            get {
                return this.shippingAddressField;
            }
            set {
                this.shippingAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 127)]
        public string ShippingCity {
            get {
                return this.shippingCityField;
            }
            set {
                this.shippingCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 128)]
        public string ShippingCountry {
            get {
                return this.shippingCountryField;
            }
            set {
                this.shippingCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 129)]
        public string ShippingGeocodeAccuracy {
            get {
                return this.shippingGeocodeAccuracyField;
            }
            set {
                this.shippingGeocodeAccuracyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 130)]
        public System.Nullable<double> ShippingLatitude {
            get {
                return this.shippingLatitudeField;
            }
            set {
                this.shippingLatitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingLatitudeSpecified {
            get {
                return this.shippingLatitudeFieldSpecified;
            }
            set {
                this.shippingLatitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 131)]
        public System.Nullable<double> ShippingLongitude {
            get {
                return this.shippingLongitudeField;
            }
            set {
                this.shippingLongitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingLongitudeSpecified {
            get {
                return this.shippingLongitudeFieldSpecified;
            }
            set {
                this.shippingLongitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 132)]
        public string ShippingPostalCode {
            get {
                return this.shippingPostalCodeField;
            }
            set {
                this.shippingPostalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 133)]
        public string ShippingState {
            get {
                return this.shippingStateField;
            }
            set {
                this.shippingStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 134)]
        public string ShippingStreet {
            get {
                return this.shippingStreetField;
            }
            set {
                this.shippingStreetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 135)]
        public string Sic {
            get {
                return this.sicField;
            }
            set {
                this.sicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 136)]
        public string SicDesc {
            get {
                return this.sicDescField;
            }
            set {
                this.sicDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 137)]
        public string Site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 138)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 139)]
        public QueryResult Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 140)]
        public string TickerSymbol {
            get {
                return this.tickerSymbolField;
            }
            set {
                this.tickerSymbolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 141)]
        public QueryResult TopicAssignments {
            get {
                return this.topicAssignmentsField;
            }
            set {
                this.topicAssignmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 142)]
        public string Tradestyle {
            get {
                return this.tradestyleField;
            }
            set {
                this.tradestyleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 143)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 144)]
        public string UpsellOpportunity__c {
            get {
                return this.upsellOpportunity__cField;
            }
            set {
                this.upsellOpportunity__cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 145)]
        public UserRecordAccess UserRecordAccess {
            get {
                return this.userRecordAccessField;
            }
            set {
                this.userRecordAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 146)]
        public QueryResult Users {
            get {
                return this.usersField;
            }
            set {
                this.usersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 147)]
        public string Website {
            get {
                return this.websiteField;
            }
            set {
                this.websiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 148)]
        public QueryResult WorkOrders {
            get {
                return this.workOrdersField;
            }
            set {
                this.workOrdersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 149)]
        public string YearStarted {
            get {
                return this.yearStartedField;
            }
            set {
                this.yearStartedField = value;
            }
        }
    }
}
