namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public partial class ReturnOrderLineItem : sObject {
        
        private QueryResult activityHistoriesField;
        
        private Asset assetField;
        
        private string assetIdField;
        
        private QueryResult attachedContentDocumentsField;
        
        private OrderItem changeOrderItemField;
        
        private string changeOrderItemIdField;
        
        private QueryResult combinedAttachmentsField;
        
        private QueryResult contentDocumentLinksField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string descriptionField;
        
        private Location destinationLocationField;
        
        private string destinationLocationIdField;
        
        private QueryResult emailsField;
        
        private QueryResult eventsField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult feedsField;
        
        private System.Nullable<double> grossUnitPriceField;
        
        private bool grossUnitPriceFieldSpecified;
        
        private QueryResult historiesField;
        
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
        
        private QueryResult openActivitiesField;
        
        private OrderItem orderItemField;
        
        private string orderItemIdField;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private string processingPlanField;
        
        private Product2 product2Field;
        
        private string product2IdField;
        
        private System.Nullable<double> quantityExpectedField;
        
        private bool quantityExpectedFieldSpecified;
        
        private System.Nullable<double> quantityReceivedField;
        
        private bool quantityReceivedFieldSpecified;
        
        private System.Nullable<double> quantityRejectedField;
        
        private bool quantityRejectedFieldSpecified;
        
        private System.Nullable<double> quantityReturnedField;
        
        private bool quantityReturnedFieldSpecified;
        
        private string quantityUnitOfMeasureField;
        
        private string reasonForRejectionField;
        
        private string reasonForReturnField;
        
        private QueryResult recordActionHistoriesField;
        
        private QueryResult recordActionsField;
        
        private string repaymentMethodField;
        
        private ReturnOrder returnOrderField;
        
        private string returnOrderIdField;
        
        private QueryResult returnOrderItemAdjustmentsField;
        
        private QueryResult returnOrderItemTaxesField;
        
        private string returnOrderLineItemNumberField;
        
        private Location sourceLocationField;
        
        private string sourceLocationIdField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult tasksField;
        
        private QueryResult topicAssignmentsField;
        
        private System.Nullable<double> totalAdjustmentAmountField;
        
        private bool totalAdjustmentAmountFieldSpecified;
        
        private System.Nullable<double> totalAdjustmentAmountWithTaxField;
        
        private bool totalAdjustmentAmountWithTaxFieldSpecified;
        
        private System.Nullable<double> totalAdjustmentTaxAmountField;
        
        private bool totalAdjustmentTaxAmountFieldSpecified;
        
        private System.Nullable<double> totalAmountField;
        
        private bool totalAmountFieldSpecified;
        
        private System.Nullable<double> totalLineAmountField;
        
        private bool totalLineAmountFieldSpecified;
        
        private System.Nullable<double> totalLineAmountWithTaxField;
        
        private bool totalLineAmountWithTaxFieldSpecified;
        
        private System.Nullable<double> totalLineTaxAmountField;
        
        private bool totalLineTaxAmountFieldSpecified;
        
        private System.Nullable<double> totalPriceField;
        
        private bool totalPriceFieldSpecified;
        
        private System.Nullable<double> totalTaxAmountField;
        
        private bool totalTaxAmountFieldSpecified;
        
        private string typeField;
        
        private string typeCodeField;
        
        private System.Nullable<double> unitPriceField;
        
        private bool unitPriceFieldSpecified;
        
        private UserRecordAccess userRecordAccessField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public QueryResult ActivityHistories {
            get {
                return this.activityHistoriesField;
            }
            set {
                this.activityHistoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public Asset Asset {
            get {
                return this.assetField;
            }
            set {
                this.assetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string AssetId {
            get {
                return this.assetIdField;
            }
            set {
                this.assetIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public QueryResult AttachedContentDocuments {
            get {
                return this.attachedContentDocumentsField;
            }
            set {
                this.attachedContentDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public OrderItem ChangeOrderItem {
            get {
                return this.changeOrderItemField;
            }
            set {
                this.changeOrderItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string ChangeOrderItemId {
            get {
                return this.changeOrderItemIdField;
            }
            set {
                this.changeOrderItemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public Location DestinationLocation {
            get {
                return this.destinationLocationField;
            }
            set {
                this.destinationLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string DestinationLocationId {
            get {
                return this.destinationLocationIdField;
            }
            set {
                this.destinationLocationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public QueryResult Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public QueryResult Events {
            get {
                return this.eventsField;
            }
            set {
                this.eventsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public QueryResult Feeds {
            get {
                return this.feedsField;
            }
            set {
                this.feedsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<double> GrossUnitPrice {
            get {
                return this.grossUnitPriceField;
            }
            set {
                this.grossUnitPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrossUnitPriceSpecified {
            get {
                return this.grossUnitPriceFieldSpecified;
            }
            set {
                this.grossUnitPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public QueryResult Histories {
            get {
                return this.historiesField;
            }
            set {
                this.historiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> LastReferencedDate {
            get {
                return this.lastReferencedDateField;
            }
            set {
                this.lastReferencedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastReferencedDateSpecified {
            get {
                return this.lastReferencedDateFieldSpecified;
            }
            set {
                this.lastReferencedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<System.DateTime> LastViewedDate {
            get {
                return this.lastViewedDateField;
            }
            set {
                this.lastViewedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastViewedDateSpecified {
            get {
                return this.lastViewedDateFieldSpecified;
            }
            set {
                this.lastViewedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public QueryResult LookedUpFromActivities {
            get {
                return this.lookedUpFromActivitiesField;
            }
            set {
                this.lookedUpFromActivitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public QueryResult OpenActivities {
            get {
                return this.openActivitiesField;
            }
            set {
                this.openActivitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public OrderItem OrderItem {
            get {
                return this.orderItemField;
            }
            set {
                this.orderItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string OrderItemId {
            get {
                return this.orderItemIdField;
            }
            set {
                this.orderItemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string ProcessingPlan {
            get {
                return this.processingPlanField;
            }
            set {
                this.processingPlanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public Product2 Product2 {
            get {
                return this.product2Field;
            }
            set {
                this.product2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string Product2Id {
            get {
                return this.product2IdField;
            }
            set {
                this.product2IdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<double> QuantityExpected {
            get {
                return this.quantityExpectedField;
            }
            set {
                this.quantityExpectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantityExpectedSpecified {
            get {
                return this.quantityExpectedFieldSpecified;
            }
            set {
                this.quantityExpectedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<double> QuantityReceived {
            get {
                return this.quantityReceivedField;
            }
            set {
                this.quantityReceivedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantityReceivedSpecified {
            get {
                return this.quantityReceivedFieldSpecified;
            }
            set {
                this.quantityReceivedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<double> QuantityRejected {
            get {
                return this.quantityRejectedField;
            }
            set {
                this.quantityRejectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantityRejectedSpecified {
            get {
                return this.quantityRejectedFieldSpecified;
            }
            set {
                this.quantityRejectedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public System.Nullable<double> QuantityReturned {
            get {
                return this.quantityReturnedField;
            }
            set {
                this.quantityReturnedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantityReturnedSpecified {
            get {
                return this.quantityReturnedFieldSpecified;
            }
            set {
                this.quantityReturnedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public string QuantityUnitOfMeasure {
            get {
                return this.quantityUnitOfMeasureField;
            }
            set {
                this.quantityUnitOfMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public string ReasonForRejection {
            get {
                return this.reasonForRejectionField;
            }
            set {
                this.reasonForRejectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string ReasonForReturn {
            get {
                return this.reasonForReturnField;
            }
            set {
                this.reasonForReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public QueryResult RecordActionHistories {
            get {
                return this.recordActionHistoriesField;
            }
            set {
                this.recordActionHistoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public QueryResult RecordActions {
            get {
                return this.recordActionsField;
            }
            set {
                this.recordActionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string RepaymentMethod {
            get {
                return this.repaymentMethodField;
            }
            set {
                this.repaymentMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public ReturnOrder ReturnOrder {
            get {
                return this.returnOrderField;
            }
            set {
                this.returnOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string ReturnOrderId {
            get {
                return this.returnOrderIdField;
            }
            set {
                this.returnOrderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public QueryResult ReturnOrderItemAdjustments {
            get {
                return this.returnOrderItemAdjustmentsField;
            }
            set {
                this.returnOrderItemAdjustmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public QueryResult ReturnOrderItemTaxes {
            get {
                return this.returnOrderItemTaxesField;
            }
            set {
                this.returnOrderItemTaxesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public string ReturnOrderLineItemNumber {
            get {
                return this.returnOrderLineItemNumberField;
            }
            set {
                this.returnOrderLineItemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public Location SourceLocation {
            get {
                return this.sourceLocationField;
            }
            set {
                this.sourceLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string SourceLocationId {
            get {
                return this.sourceLocationIdField;
            }
            set {
                this.sourceLocationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public QueryResult Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public QueryResult TopicAssignments {
            get {
                return this.topicAssignmentsField;
            }
            set {
                this.topicAssignmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public System.Nullable<double> TotalAdjustmentAmount {
            get {
                return this.totalAdjustmentAmountField;
            }
            set {
                this.totalAdjustmentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalAdjustmentAmountSpecified {
            get {
                return this.totalAdjustmentAmountFieldSpecified;
            }
            set {
                this.totalAdjustmentAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public System.Nullable<double> TotalAdjustmentAmountWithTax {
            get {
                return this.totalAdjustmentAmountWithTaxField;
            }
            set {
                this.totalAdjustmentAmountWithTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalAdjustmentAmountWithTaxSpecified {
            get {
                return this.totalAdjustmentAmountWithTaxFieldSpecified;
            }
            set {
                this.totalAdjustmentAmountWithTaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public System.Nullable<double> TotalAdjustmentTaxAmount {
            get {
                return this.totalAdjustmentTaxAmountField;
            }
            set {
                this.totalAdjustmentTaxAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalAdjustmentTaxAmountSpecified {
            get {
                return this.totalAdjustmentTaxAmountFieldSpecified;
            }
            set {
                this.totalAdjustmentTaxAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public System.Nullable<double> TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalAmountSpecified {
            get {
                return this.totalAmountFieldSpecified;
            }
            set {
                this.totalAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public System.Nullable<double> TotalLineAmount {
            get {
                return this.totalLineAmountField;
            }
            set {
                this.totalLineAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalLineAmountSpecified {
            get {
                return this.totalLineAmountFieldSpecified;
            }
            set {
                this.totalLineAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public System.Nullable<double> TotalLineAmountWithTax {
            get {
                return this.totalLineAmountWithTaxField;
            }
            set {
                this.totalLineAmountWithTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalLineAmountWithTaxSpecified {
            get {
                return this.totalLineAmountWithTaxFieldSpecified;
            }
            set {
                this.totalLineAmountWithTaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public System.Nullable<double> TotalLineTaxAmount {
            get {
                return this.totalLineTaxAmountField;
            }
            set {
                this.totalLineTaxAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalLineTaxAmountSpecified {
            get {
                return this.totalLineTaxAmountFieldSpecified;
            }
            set {
                this.totalLineTaxAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public System.Nullable<double> TotalPrice {
            get {
                return this.totalPriceField;
            }
            set {
                this.totalPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalPriceSpecified {
            get {
                return this.totalPriceFieldSpecified;
            }
            set {
                this.totalPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public System.Nullable<double> TotalTaxAmount {
            get {
                return this.totalTaxAmountField;
            }
            set {
                this.totalTaxAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalTaxAmountSpecified {
            get {
                return this.totalTaxAmountFieldSpecified;
            }
            set {
                this.totalTaxAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public string TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public System.Nullable<double> UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitPriceSpecified {
            get {
                return this.unitPriceFieldSpecified;
            }
            set {
                this.unitPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public UserRecordAccess UserRecordAccess {
            get {
                return this.userRecordAccessField;
            }
            set {
                this.userRecordAccessField = value;
            }
        }
    }
}
