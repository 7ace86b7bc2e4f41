namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    using System.Xml.Serialization;
    using System;
    using System.Data.SqlTypes;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class FinanceTransaction : sObject {
        
        private Account accountField;
        
        private string accountIdField;
        
        private System.Nullable<double> adjustmentAmountField;

        private bool adjustmentAmountFieldSpecified;

        private System.Nullable<double> baseCurrencyAmountField;

        private bool baseCurrencyAmountFieldSpecified;

        private System.Nullable<double> baseCurrencyBalanceField;

        private bool baseCurrencyBalanceFieldSpecified;

        private System.Nullable<System.DateTime> baseCurrencyFxDateField;

        private bool baseCurrencyFxDateFieldSpecified;

        private System.Nullable<double> baseCurrencyFxRateField;

        private bool baseCurrencyFxRateFieldSpecified;

        private string baseCurrencyIsoCodeField;

        private System.Nullable<double> chargeAmountField;

        private bool chargeAmountFieldSpecified;

        private User createdByField;

        private string createdByIdField;

        private System.Nullable<System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;

        private string creationModeField;

        private sObject destinationEntityField;

        private string destinationEntityIdField;

        private System.Nullable<System.DateTime> dueDateField;

        private bool dueDateFieldSpecified;

        private System.Nullable<System.DateTime> effectiveDateField;

        private bool effectiveDateFieldSpecified;

        private string eventActionField;

        private string eventTypeField;

        private QueryResult financeBalanceSnapshotsField;

        private string financeSystemIntegrationModeField;

        private string financeSystemIntegrationStatusField;

        private string financeSystemNameField;

        private string financeSystemTransactionNumberField;

        private string financeTransactionNumberField;

        private System.Nullable<double> impactAmountField;

        private bool impactAmountFieldSpecified;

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

        private LegalEntity legalEntityField;

        private string legalEntityIdField;

        private string originalCreditGlAccountNameField;

        private string originalCreditGlAccountNumberField;

        private string originalDebitGlAccountNameField;

        private string originalDebitGlAccountNumberField;

        private string originalEventActionField;

        private string originalEventTypeField;

        private string originalFinanceBookNameField;

        private string originalFinancePeriodEndDateField;

        private string originalFinancePeriodNameField;

        private string originalFinancePeriodStartDateField;

        private string originalFinancePeriodStatusField;

        private string originalGlRuleNameField;

        private string originalGlTreatmentNameField;

        private string originalReferenceEntityTypeField;

        private sObject ownerField;

        private string ownerIdField;

        private sObject parentReferenceEntityField;

        private string parentReferenceEntityIdField;

        private QueryResult processInstancesField;

        private QueryResult processStepsField;

        private sObject referenceEntityField;

        private string referenceEntityIdField;

        private string referenceEntityTypeField;

        private System.Nullable<double> resultingBalanceField;

        private bool resultingBalanceFieldSpecified;

        private QueryResult sharesField;

        private sObject sourceEntityField;

        private string sourceEntityIdField;

        private System.Nullable<double> subtotalField;

        private bool subtotalFieldSpecified;

        private System.Nullable<System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;

        private System.Nullable<double> taxAmountField;

        private bool taxAmountFieldSpecified;

        private System.Nullable<double> totalAmountWithTaxField;

        private bool totalAmountWithTaxFieldSpecified;

        private System.Nullable<System.DateTime> transactionDateField;

        private bool transactionDateFieldSpecified;

        private UserRecordAccess userRecordAccessField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public Account Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<double> AdjustmentAmount {
            get {
                return this.adjustmentAmountField;
            }
            set {
                this.adjustmentAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdjustmentAmountSpecified {
            get {
                return this.adjustmentAmountFieldSpecified;
            }
            set {
                this.adjustmentAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<double> BaseCurrencyAmount {
            get {
                return this.baseCurrencyAmountField;
            }
            set {
                this.baseCurrencyAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseCurrencyAmountSpecified {
            get {
                return this.baseCurrencyAmountFieldSpecified;
            }
            set {
                this.baseCurrencyAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<double> BaseCurrencyBalance {
            get {
                return this.baseCurrencyBalanceField;
            }
            set {
                this.baseCurrencyBalanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseCurrencyBalanceSpecified {
            get {
                return this.baseCurrencyBalanceFieldSpecified;
            }
            set {
                this.baseCurrencyBalanceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> BaseCurrencyFxDate {
            get {
                return this.baseCurrencyFxDateField;
            }
            set {
                this.baseCurrencyFxDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseCurrencyFxDateSpecified {
            get {
                return this.baseCurrencyFxDateFieldSpecified;
            }
            set {
                this.baseCurrencyFxDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> BaseCurrencyFxRate {
            get {
                return this.baseCurrencyFxRateField;
            }
            set {
                this.baseCurrencyFxRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseCurrencyFxRateSpecified {
            get {
                return this.baseCurrencyFxRateFieldSpecified;
            }
            set {
                this.baseCurrencyFxRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string BaseCurrencyIsoCode {
            get {
                return this.baseCurrencyIsoCodeField;
            }
            set {
                this.baseCurrencyIsoCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<double> ChargeAmount {
            get {
                return this.chargeAmountField;
            }
            set {
                this.chargeAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeAmountSpecified {
            get {
                return this.chargeAmountFieldSpecified;
            }
            set {
                this.chargeAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string CreationMode {
            get {
                return this.creationModeField;
            }
            set {
                this.creationModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public sObject DestinationEntity {
            get {
                return this.destinationEntityField;
            }
            set {
                this.destinationEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string DestinationEntityId {
            get {
                return this.destinationEntityIdField;
            }
            set {
                this.destinationEntityIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<System.DateTime> DueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DueDateSpecified {
            get {
                return this.dueDateFieldSpecified;
            }
            set {
                this.dueDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<System.DateTime> EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EffectiveDateSpecified {
            get {
                return this.effectiveDateFieldSpecified;
            }
            set {
                this.effectiveDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string EventAction {
            get {
                return this.eventActionField;
            }
            set {
                this.eventActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public QueryResult FinanceBalanceSnapshots {
            get {
                return this.financeBalanceSnapshotsField;
            }
            set {
                this.financeBalanceSnapshotsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string FinanceSystemIntegrationMode {
            get {
                return this.financeSystemIntegrationModeField;
            }
            set {
                this.financeSystemIntegrationModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string FinanceSystemIntegrationStatus {
            get {
                return this.financeSystemIntegrationStatusField;
            }
            set {
                this.financeSystemIntegrationStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string FinanceSystemName {
            get {
                return this.financeSystemNameField;
            }
            set {
                this.financeSystemNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string FinanceSystemTransactionNumber {
            get {
                return this.financeSystemTransactionNumberField;
            }
            set {
                this.financeSystemTransactionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string FinanceTransactionNumber {
            get {
                return this.financeTransactionNumberField;
            }
            set {
                this.financeTransactionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<double> ImpactAmount {
            get {
                return this.impactAmountField;
            }
            set {
                this.impactAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImpactAmountSpecified {
            get {
                return this.impactAmountFieldSpecified;
            }
            set {
                this.impactAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public LegalEntity LegalEntity {
            get {
                return this.legalEntityField;
            }
            set {
                this.legalEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string LegalEntityId {
            get {
                return this.legalEntityIdField;
            }
            set {
                this.legalEntityIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string OriginalCreditGlAccountName {
            get {
                return this.originalCreditGlAccountNameField;
            }
            set {
                this.originalCreditGlAccountNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string OriginalCreditGlAccountNumber {
            get {
                return this.originalCreditGlAccountNumberField;
            }
            set {
                this.originalCreditGlAccountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public string OriginalDebitGlAccountName {
            get {
                return this.originalDebitGlAccountNameField;
            }
            set {
                this.originalDebitGlAccountNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string OriginalDebitGlAccountNumber {
            get {
                return this.originalDebitGlAccountNumberField;
            }
            set {
                this.originalDebitGlAccountNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string OriginalEventAction {
            get {
                return this.originalEventActionField;
            }
            set {
                this.originalEventActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public string OriginalEventType {
            get {
                return this.originalEventTypeField;
            }
            set {
                this.originalEventTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public string OriginalFinanceBookName {
            get {
                return this.originalFinanceBookNameField;
            }
            set {
                this.originalFinanceBookNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string OriginalFinancePeriodEndDate {
            get {
                return this.originalFinancePeriodEndDateField;
            }
            set {
                this.originalFinancePeriodEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string OriginalFinancePeriodName {
            get {
                return this.originalFinancePeriodNameField;
            }
            set {
                this.originalFinancePeriodNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string OriginalFinancePeriodStartDate {
            get {
                return this.originalFinancePeriodStartDateField;
            }
            set {
                this.originalFinancePeriodStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string OriginalFinancePeriodStatus {
            get {
                return this.originalFinancePeriodStatusField;
            }
            set {
                this.originalFinancePeriodStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public string OriginalGlRuleName {
            get {
                return this.originalGlRuleNameField;
            }
            set {
                this.originalGlRuleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string OriginalGlTreatmentName {
            get {
                return this.originalGlTreatmentNameField;
            }
            set {
                this.originalGlTreatmentNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public string OriginalReferenceEntityType {
            get {
                return this.originalReferenceEntityTypeField;
            }
            set {
                this.originalReferenceEntityTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public sObject Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public sObject ParentReferenceEntity {
            get {
                return this.parentReferenceEntityField;
            }
            set {
                this.parentReferenceEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string ParentReferenceEntityId {
            get {
                return this.parentReferenceEntityIdField;
            }
            set {
                this.parentReferenceEntityIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public sObject ReferenceEntity {
            get {
                return this.referenceEntityField;
            }
            set {
                this.referenceEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string ReferenceEntityId {
            get {
                return this.referenceEntityIdField;
            }
            set {
                this.referenceEntityIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string ReferenceEntityType {
            get {
                return this.referenceEntityTypeField;
            }
            set {
                this.referenceEntityTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public System.Nullable<double> ResultingBalance {
            get {
                return this.resultingBalanceField;
            }
            set {
                this.resultingBalanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResultingBalanceSpecified {
            get {
                return this.resultingBalanceFieldSpecified;
            }
            set {
                this.resultingBalanceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public QueryResult Shares {
            get {
                return this.sharesField;
            }
            set {
                this.sharesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public sObject SourceEntity {
            get {
                return this.sourceEntityField;
            }
            set {
                this.sourceEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string SourceEntityId {
            get {
                return this.sourceEntityIdField;
            }
            set {
                this.sourceEntityIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public System.Nullable<double> Subtotal {
            get {
                return this.subtotalField;
            }
            set {
                this.subtotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubtotalSpecified {
            get {
                return this.subtotalFieldSpecified;
            }
            set {
                this.subtotalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public System.Nullable<double> TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxAmountSpecified {
            get {
                return this.taxAmountFieldSpecified;
            }
            set {
                this.taxAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public System.Nullable<double> TotalAmountWithTax {
            get {
                return this.totalAmountWithTaxField;
            }
            set {
                this.totalAmountWithTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalAmountWithTaxSpecified {
            get {
                return this.totalAmountWithTaxFieldSpecified;
            }
            set {
                this.totalAmountWithTaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public System.Nullable<System.DateTime> TransactionDate {
            get {
                return this.transactionDateField;
            }
            set {
                this.transactionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransactionDateSpecified {
            get {
                return this.transactionDateFieldSpecified;
            }
            set {
                this.transactionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public UserRecordAccess UserRecordAccess {
            get {
                return this.userRecordAccessField;
            }
            set {
                this.userRecordAccessField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class FinanceBalanceSnapshotShare : sObject {
        
        private string accessLevelField;
        
        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;

        private User lastModifiedByField;

        private string lastModifiedByIdField;

        private System.Nullable<System.DateTime> lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        private FinanceBalanceSnapshot parentField;

        private string parentIdField;

        private string rowCauseField;

        private sObject userOrGroupField;

        private string userOrGroupIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string AccessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public FinanceBalanceSnapshot Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string RowCause {
            get {
                return this.rowCauseField;
            }
            set {
                this.rowCauseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public sObject UserOrGroup {
            get {
                return this.userOrGroupField;
            }
            set {
                this.userOrGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string UserOrGroupId {
            get {
                return this.userOrGroupIdField;
            }
            set {
                this.userOrGroupIdField = value;
            }
        }
    }
}
