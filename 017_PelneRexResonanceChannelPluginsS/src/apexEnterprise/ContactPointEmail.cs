namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class ContactPointEmail : sObject {
        
        private System.Nullable<System.DateTime> ActiveFromDateField;
        
        private bool ActiveFromDateFieldSpecified;
        
        private System.Nullable<System.DateTime> ActiveToDateField;
        
        private bool ActiveToDateFieldSpecified;
        
        private System.Nullable<System.DateTime> BestTimeToContactEndTimeField;
        
        private bool BestTimeToContactEndTimeFieldSpecified;
        
        private System.Nullable<System.DateTime> BestTimeToContactStartTimeField;
        
        private bool BestTimeToContactStartTimeFieldSpecified;
        
        private string BestTimeToContactTimezoneField;
        
        private QueryResult CommSubscriptionConsentsField;
        
        private QueryResult ContactPointConsentsField;
        
        private User CreatedByField;
        
        private string CreatedByIdField;
        
        private System.Nullable<System.DateTime> CreatedDateField;
        
        private bool CreatedDateFieldSpecified;
        
        private string EmailAddressField;
        
        private string EmailDomainField;
        
        private System.Nullable<System.DateTime> EmailLatestBounceDateTimeField;
        
        private bool EmailLatestBounceDateTimeFieldSpecified;
        
        private string EmailLatestBounceReasonTextField;
        
        private string EmailMailBoxField;
        
        private QueryResult HistoriesField;
        
        private System.Nullable<bool> IsDeletedField;
        
        private bool IsDeletedFieldSpecified;
        
        private System.Nullable<bool> IsPrimaryField;
        
        private bool IsPrimaryFieldSpecified;
        
        private User LastModifiedByField;
        
        private string LastModifiedByIdField;
        
        private System.Nullable<System.DateTime> LastModifiedDateField;
        
        private bool LastModifiedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> LastReferencedDateField;
        
        private bool LastReferencedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> LastViewedDateField;
        
        private bool LastViewedDateFieldSpecified;
        
        private string NameField;
        
        private sObject OwnerField;
        
        private string OwnerIdField;
        
        private sObject ParentField;
        
        private string ParentIdField;
        
        private System.Nullable<int> PreferenceRankField;
        
        private bool PreferenceRankFieldSpecified;
        
        private QueryResult ProcessInstancesField;
        
        private QueryResult ProcessStepsField;
        
        private QueryResult SharesField;
        
        private System.Nullable<System.DateTime> SystemModstampField;
        
        private bool SystemModstampFieldSpecified;
        
        private string UsageTypeField;
        
        private UserRecordAccess UserRecordAccessField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0, DataType="date")]
        public System.Nullable<System.DateTime> ActiveFromDate {
            get {
                return this.ActiveFromDateField;
            }
            set {
                this.ActiveFromDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActiveFromDateSpecified {
            get {
                return this.ActiveFromDateFieldSpecified;
            }
            set {
                this.ActiveFromDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1, DataType="date")]
        public System.Nullable<System.DateTime> ActiveToDate {
            get {
                return this.ActiveToDateField;
            }
            set {
                this.ActiveToDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActiveToDateSpecified {
            get {
                return this.ActiveToDateFieldSpecified;
            }
            set {
                this.ActiveToDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2, DataType="time")]
        public System.Nullable<System.DateTime> BestTimeToContactEndTime {
            get {
                return this.BestTimeToContactEndTimeField;
            }
            set {
                this.BestTimeToContactEndTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BestTimeToContactEndTimeSpecified {
            get {
                return this.BestTimeToContactEndTimeFieldSpecified;
            }
            set {
                this.BestTimeToContactEndTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3, DataType="time")]
        public System.Nullable<System.DateTime> BestTimeToContactStartTime {
            get {
                return this.BestTimeToContactStartTimeField;
            }
            set {
                this.BestTimeToContactStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BestTimeToContactStartTimeSpecified {
            get {
                return this.BestTimeToContactStartTimeFieldSpecified;
            }
            set {
                this.BestTimeToContactStartTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string BestTimeToContactTimezone {
            get {
                return this.BestTimeToContactTimezoneField;
            }
            set {
                this.BestTimeToContactTimezoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public QueryResult CommSubscriptionConsents {
            get {
                return this.CommSubscriptionConsentsField;
            }
            set {
                this.CommSubscriptionConsentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public QueryResult ContactPointConsents {
            get {
                return this.ContactPointConsentsField;
            }
            set {
                this.ContactPointConsentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public User CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                this.CreatedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string CreatedById {
            get {
                return this.CreatedByIdField;
            }
            set {
                this.CreatedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.CreatedDateField;
            }
            set {
                this.CreatedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.CreatedDateFieldSpecified;
            }
            set {
                this.CreatedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                this.EmailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string EmailDomain {
            get {
                return this.EmailDomainField;
            }
            set {
                this.EmailDomainField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> EmailLatestBounceDateTime {
            get {
                return this.EmailLatestBounceDateTimeField;
            }
            set {
                this.EmailLatestBounceDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmailLatestBounceDateTimeSpecified {
            get {
                return this.EmailLatestBounceDateTimeFieldSpecified;
            }
            set {
                this.EmailLatestBounceDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string EmailLatestBounceReasonText {
            get {
                return this.EmailLatestBounceReasonTextField;
            }
            set {
                this.EmailLatestBounceReasonTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string EmailMailBox {
            get {
                return this.EmailMailBoxField;
            }
            set {
                this.EmailMailBoxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public QueryResult Histories {
            get {
                return this.HistoriesField;
            }
            set {
                this.HistoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.IsDeletedFieldSpecified;
            }
            set {
                this.IsDeletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<bool> IsPrimary {
            get {
                return this.IsPrimaryField;
            }
            set {
                this.IsPrimaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPrimarySpecified {
            get {
                return this.IsPrimaryFieldSpecified;
            }
            set {
                this.IsPrimaryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public User LastModifiedBy {
            get {
                return this.LastModifiedByField;
            }
            set {
                this.LastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string LastModifiedById {
            get {
                return this.LastModifiedByIdField;
            }
            set {
                this.LastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.LastModifiedDateField;
            }
            set {
                this.LastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.LastModifiedDateFieldSpecified;
            }
            set {
                this.LastModifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<System.DateTime> LastReferencedDate {
            get {
                return this.LastReferencedDateField;
            }
            set {
                this.LastReferencedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastReferencedDateSpecified {
            get {
                return this.LastReferencedDateFieldSpecified;
            }
            set {
                this.LastReferencedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<System.DateTime> LastViewedDate {
            get {
                return this.LastViewedDateField;
            }
            set {
                this.LastViewedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastViewedDateSpecified {
            get {
                return this.LastViewedDateFieldSpecified;
            }
            set {
                this.LastViewedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public sObject Owner {
            get {
                return this.OwnerField;
            }
            set {
                this.OwnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string OwnerId {
            get {
                return this.OwnerIdField;
            }
            set {
                this.OwnerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public sObject Parent {
            get {
                return this.ParentField;
            }
            set {
                this.ParentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string ParentId {
            get {
                return this.ParentIdField;
            }
            set {
                this.ParentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<int> PreferenceRank {
            get {
                return this.PreferenceRankField;
            }
            set {
                this.PreferenceRankField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferenceRankSpecified {
            get {
                return this.PreferenceRankFieldSpecified;
            }
            set {
                this.PreferenceRankFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public QueryResult ProcessInstances {
            get {
                return this.ProcessInstancesField;
            }
            set {
                this.ProcessInstancesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public QueryResult ProcessSteps {
            get {
                return this.ProcessStepsField;
            }
            set {
                this.ProcessStepsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public QueryResult Shares {
            get {
                return this.SharesField;
            }
            set {
                this.SharesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.SystemModstampField;
            }
            set {
                this.SystemModstampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.SystemModstampFieldSpecified;
            }
            set {
                this.SystemModstampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string UsageType {
            get {
                return this.UsageTypeField;
            }
            set {
                this.UsageTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public UserRecordAccess UserRecordAccess {
            get {
                return this.UserRecordAccessField;
            }
            set {
                this.UserRecordAccessField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class ContactPointEmailHistory : sObject {
        
        private ContactPointEmail ContactPointEmailField;
        
        private string ContactPointEmailIdField;
        
        private sObject CreatedByField;
        
        private string CreatedByIdField;
        
        private System.Nullable<System.DateTime> CreatedDateField;
        
        private bool CreatedDateFieldSpecified;
        
        private string DataTypeField;
        
        private string FieldField;
        
        private System.Nullable<bool> IsDeletedField;
        
        private bool IsDeletedFieldSpecified;
        
        private object NewValueField;
        
        private object OldValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public ContactPointEmail ContactPointEmail {
            get {
                return this.ContactPointEmailField;
            }
            set {
                this.ContactPointEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string ContactPointEmailId {
            get {
                return this.ContactPointEmailIdField;
            }
            set {
                this.ContactPointEmailIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public sObject CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                this.CreatedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string CreatedById {
            get {
                return this.CreatedByIdField;
            }
            set {
                this.CreatedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.CreatedDateField;
            }
            set {
                this.CreatedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.CreatedDateFieldSpecified;
            }
            set {
                this.CreatedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string DataType {
            get {
                return this.DataTypeField;
            }
            set {
                this.DataTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string Field {
            get {
                return this.FieldField;
            }
            set {
                this.FieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.IsDeletedFieldSpecified;
            }
            set {
                this.IsDeletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public object NewValue {
            get {
                return this.NewValueField;
            }
            set {
                this.NewValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public object OldValue {
            get {
                return this.OldValueField;
            }
            set {
                this.OldValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class ContactPointConsentShare : sObject {
        
        private string AccessLevelField;
        
        private System.Nullable<bool> IsDeletedField;
        
        private bool IsDeletedFieldSpecified;
        
        private User LastModifiedByField;
        
        private string LastModifiedByIdField;
        
        private System.Nullable<System.DateTime> LastModifiedDateField;
        
        private bool LastModifiedDateFieldSpecified;
        
        private ContactPointConsent ParentField;
        
        private string ParentIdField;
        
        private string RowCauseField;
        
        private sObject UserOrGroupField;
        
        private string UserOrGroupIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string AccessLevel {
            get {
                return this.AccessLevelField;
            }
            set {
                this.AccessLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.IsDeletedFieldSpecified;
            }
            set {
                this.IsDeletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public User LastModifiedBy {
            get {
                return this.LastModifiedByField;
            }
            set {
                this.LastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string LastModifiedById {
            get {
                return this.LastModifiedByIdField;
            }
            set {
                this.LastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.LastModifiedDateField;
            }
            set {
                this.LastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.LastModifiedDateFieldSpecified;
            }
            set {
                this.LastModifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public ContactPointConsent Parent {
            get {
                return this.ParentField;
            }
            set {
                this.ParentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ParentId {
            get {
                return this.ParentIdField;
            }
            set {
                this.ParentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string RowCause {
            get {
                return this.RowCauseField;
            }
            set {
                this.RowCauseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public sObject UserOrGroup {
            get {
                return this.UserOrGroupField;
            }
            set {
                this.UserOrGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string UserOrGroupId {
            get {
                return this.UserOrGroupIdField;
            }
            set {
                this.UserOrGroupIdField = value;
            }
        }
    }
}
