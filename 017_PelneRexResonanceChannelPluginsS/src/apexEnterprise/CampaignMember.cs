namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise;

using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;


[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
public class CampaignMember : sObject {
    
    private Account accountField;
    
    private string accountIdField;
    
    private string addressKey__cField;
    
    private Campaign campaignField;
    
    private string campaignIdField;
    
    private System.Nullable<double> channelExecutionID__cField;
    
    private bool channelExecutionID__cFieldSpecified;
    
    private string cityField;
    
    private string clientID__cField;
    
    private string companyOrAccountField;
    
    private Contact contactField;
    
    private string contactIdField;
    
    private string countryField;
    
    private User createdByField;
    
    private string createdByIdField;
    
    private System.Nullable<System.DateTime> createdDateField;
    
    private bool createdDateFieldSpecified;
    
    private string descriptionField;
    
    private System.Nullable<bool> doNotCallField;
    
    private bool doNotCallFieldSpecified;
    
    private string emailField;
    
    private string executionID__cField;
    
    private string faxField;
    
    private string firstNameField;
    
    private System.Nullable<System.DateTime> firstRespondedDateField;
    
    private bool firstRespondedDateFieldSpecified;
    
    private System.Nullable<bool> hasOptedOutOfEmailField;
    
    private bool hasOptedOutOfEmailFieldSpecified;
    
    private System.Nullable<bool> hasOptedOutOfFaxField;
    
    private bool hasOptedOutOfFaxFieldSpecified;
    
    private System.Nullable<bool> hasRespondedField;
    
    private bool hasRespondedFieldSpecified;
    
    private System.Nullable<bool> isDeletedField;
    
    private bool isDeletedFieldSpecified;
    
    private User lastModifiedByField;
    
    private string lastModifiedByIdField;
    
    private System.Nullable<System.DateTime> lastModifiedDateField;
    
    private bool lastModifiedDateFieldSpecified;
    
    private string lastNameField;
    
    private Lead leadField;
    
    private string leadIdField;

    private string leadOrContactIdField;
    
    private sObject leadOrContactOwnerField;
    
    private string leadOrContactOwnerIdField;

    private string leadSourceField;
    
    private QueryResult listEmailIndividualRecipientsField;

    private string mobilePhoneField;
    
    private string nameField;

    private string phoneField;
    
    private string postalCodeField;
    
    private System.Nullable<double> rPContactId__cField;
    
    private bool rPContactId__cFieldSpecified;
    
    private string nortaLiaAcctRefID__cField;

    private string nortaLiaExtID__cField;
    
    private QueryResult recordActionHistoriesField;
    
    private QueryResult recordActionsField;

    private string salutationField;
    
    private string stateField;
    
    private string statusField;
    
    private string streetField;
    
    private System.Nullable<System.DateTime> systemModstampField;
    
    private bool systemModstampFieldSpecified;
    
    private string titleField;
    
    private string typeField;

    [XmlElementAttribute(IsNullable=true, Order=0)]
    public Account Account {
        get {
            return this.accountField;
        }
        set {
            this.accountField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=1)]
    public string AccountId {
        get {
            return this.accountIdField;
        }
        set {
            this.accountIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=2)]
    public string AddressKey__c {
        get {
            return this.addressKey__cField;
        }
        set {
            this.addressKey__cField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=3)]
    public Campaign Campaign {
        get {
            return this.campaignField;
        }
        set {
            this.campaignField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=4)]
    public string CampaignId {
        get {
            return this.campaignIdField;
        }
        set {
            this.campaignIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=5)]
    public System.Nullable<double> ChannelExecutionID__c {
        get {
            return this.channelExecutionID__cField;
        }
        set {
            this.channelExecutionID__cField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool ChannelExecutionID__cSpecified {
        get {
            return this.channelExecutionID__cFieldSpecified;
        }
        set {
            this.channelExecutionID__cFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=6)]
    public string City {
        get {
            return this.cityField;
        }
        set {
            this.cityField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=7)]
    public string ClientID__c {
        get {
            return this.clientID__cField;
        }
        set {
            this.clientID__cField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=8)]
    public string CompanyOrAccount {
        get {
            return this.companyOrAccountField;
        }
        set {
            this.companyOrAccountField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=9)]
    public Contact Contact {
        get {
            return this.contactField;
        }
        set {
            this.contactField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=10)]
    public string ContactId {
        get {
            return this.contactIdField;
        }
        set {
            this.contactIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=11)]
    public string Country {
        get {
            return this.countryField;
        }
        set {
            this.countryField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=12)]
    public User CreatedBy {
        get {
            return this.createdByField;
        }
        set {
            this.createdByField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=13)]
    public string CreatedById {
        get {
            return this.createdByIdField;
        }
        set {
            this.createdByIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=14)]
    public System.Nullable<System.DateTime> CreatedDate {
        get {
            return this.createdDateField;
        }
        set {
            this.createdDateField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool CreatedDateSpecified {
        get {
            return this.createdDateFieldSpecified;
        }
        set {
            this.createdDateFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=15)]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=16)]
    public System.Nullable<bool> DoNotCall {
        get {
            return this.doNotCallField;
        }
        set {
            this.doNotCallField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool DoNotCallSpecified {
        get {
            return this.doNotCallFieldSpecified;
        }
        set {
            this.doNotCallFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=17)]
    public string Email {
        get {
            return this.emailField;
        }
        set {
            this.emailField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=18)]
    public string ExecutionID__c {
        get {
            return this.executionID__cField;
        }
        set {
            this.executionID__cField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=19)]
    public string Fax {
        get {
            return this.faxField;
        }
        set {
            this.faxField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=20)]
    public string FirstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    [XmlElementAttribute(DataType="date", IsNullable=true, Order=21)]
    public System.Nullable<System.DateTime> FirstRespondedDate {
        get {
            return this.firstRespondedDateField;
        }
        set {
            this.firstRespondedDateField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool FirstRespondedDateSpecified {
        get {
            return this.firstRespondedDateFieldSpecified;
        }
        set {
            this.firstRespondedDateFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=22)]
    public System.Nullable<bool> HasOptedOutOfEmail {
        get {
            return this.hasOptedOutOfEmailField;
        }
        set {
            this.hasOptedOutOfEmailField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool HasOptedOutOfEmailSpecified {
        get {
            return this.hasOptedOutOfEmailFieldSpecified;
        }
        set {
            this.hasOptedOutOfEmailFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=23)]
    public System.Nullable<bool> HasOptedOutOfFax {
        get {
            return this.hasOptedOutOfFaxField;
        }
        set {
            this.hasOptedOutOfFaxField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool HasOptedOutOfFaxSpecified {
        get {
            return this.hasOptedOutOfFaxFieldSpecified;
        }
        set {
            this.hasOptedOutOfFaxFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=24)]
    public System.Nullable<bool> HasResponded {
        get {
            return this.hasRespondedField;
        }
        set {
            this.hasRespondedField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool HasRespondedSpecified {
        get {
            return this.hasRespondedFieldSpecified;
        }
        set {
            this.hasRespondedFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=25)]
    public System.Nullable<bool> IsDeleted {
        get {
            return this.isDeletedField;
        }
        set {
            this.isDeletedField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool IsDeletedSpecified {
        get {
            return this.isDeletedFieldSpecified;
        }
        set {
            this.isDeletedFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=26)]
    public User LastModifiedBy {
        get {
            return this.lastModifiedByField;
        }
        set {
            this.lastModifiedByField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=27)]
    public string LastModifiedById {
        get {
            return this.lastModifiedByIdField;
        }
        set {
            this.lastModifiedByIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=28)]
    public System.Nullable<System.DateTime> LastModifiedDate {
        get {
            return this.lastModifiedDateField;
        }
        set {
            this.lastModifiedDateField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool LastModifiedDateSpecified {
        get {
            return this.lastModifiedDateFieldSpecified;
        }
        set {
            this.lastModifiedDateFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=29)]
    public string LastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=30)]
    public Lead Lead {
        get {
            return this.leadField;
        }
        set {
            this.leadField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=31)]
    public string LeadId {
        get {
            return this.leadIdField;
        }
        set {
            this.leadIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=32)]
    public string LeadOrContactId {
        get {
            return this.leadOrContactIdField;
        }
        set {
            this.leadOrContactIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=33)]
    public sObject LeadOrContactOwner {
        get {
            return this.leadOrContactOwnerField;
        }
        set {
            this.leadOrContactOwnerField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=34)]
    public string LeadOrContactOwnerId {
        get {
            return this.leadOrContactOwnerIdField;
        }
        set {
            this.leadOrContactOwnerIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=35)]
    public string LeadSource {
        get {
            return this.leadSourceField;
        }
        set {
            this.leadSourceField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=36)]
    public QueryResult ListEmailIndividualRecipients {
        get {
            return this.listEmailIndividualRecipientsField;
        }
        set {
            this.listEmailIndividualRecipientsField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=37)]
    public string MobilePhone {
        get {
            return this.mobilePhoneField;
        }
        set {
            this.mobilePhoneField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=38)]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=39)]
    public string Phone {
        get {
            return this.phoneField;
        }
        set {
            this.phoneField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=40)]
    public string PostalCode {
        get {
            return this.postalCodeField;
        }
        set {
            this.postalCodeField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=41)]
    public System.Nullable<double> RPContactId__c {
        get {
            return this.rPContactId__cField;
        }
        set {
            this.rPContactId__cField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool RPContactId__cSpecified {
        get {
            return this.rPContactId__cFieldSpecified;
        }
        set {
            this.rPContactId__cFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=42)]
    public string NORTALIAAcctRefID__c {
        get {
            return this.nortaLiaAcctRefID__cField;
        }
        set {
            this.nortaLiaAcctRefID__cField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=43)]
    public string NORTALIAExtID__c {
        get {
            return this.nortaLiaExtID__cField;
        }
        set {
            this.nortaLiaExtID__cField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=44)]
    public QueryResult RecordActionHistories {
        get {
            return this.recordActionHistoriesField;
        }
        set {
            this.recordActionHistoriesField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=45)]
    public QueryResult RecordActions {
        get {
            return this.recordActionsField;
        }
        set {
            this.recordActionsField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=46)]
    public string Salutation {
        get {
            return this.salutationField;
        }
        set {
            this.salutationField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=47)]
    public string State {
        get {
            return this.stateField;
        }
        set {
            this.stateField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=48)]
    public string Status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=49)]
    public string Street {
        get {
            return this.streetField;
        }
        set {
            this.streetField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=50)]
    public System.Nullable<System.DateTime> SystemModstamp {
        get {
            return this.systemModstampField;
        }
        set {
            this.systemModstampField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool SystemModstampSpecified {
        get {
            return this.systemModstampFieldSpecified;
        }
        set {
            this.systemModstampFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=51)]
    public string Title {
        get {
            return this.titleField;
        }
        set {
            this.titleField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=52)]
    public string Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
}
