namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class PlatformAction : sObject {
        
        private string actionListContextField;
        
        private string actionTargetField;
        
        private string actionTargetTypeField;
        
        private string apiNameField;
        
        private string categoryField;
        
        private string confirmationMessageField;
        
        private string deviceFormatField;
        
        private string externalIdField;
        
        private string groupIdField;
        
        private string iconContentTypeField;
        
        private System.Nullable<int> iconHeightField;
        
        private bool iconHeightFieldSpecified;
        
        private string iconUrlField;
        
        private System.Nullable<int> iconWidthField;
        
        private bool iconWidthFieldSpecified;
        
        private string invocationStatusField;
        
        private User invokedByUserField;
        
        private string invokedByUserIdField;
        
        private System.Nullable<bool> isGroupDefaultField;
        
        private bool isGroupDefaultFieldSpecified;
        
        private System.Nullable<bool> isMassActionField;
        
        private bool isMassActionFieldSpecified;
        
        private string labelField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private string openTypeField;
        
        private string primaryColorField;
        
        private string relatedListRecordIdField;
        
        private string relatedSourceEntityField;
        
        private string retrievalModeField;
        
        private string sectionField;
        
        private string sourceEntityField;
        
        private string subtypeField;
        
        private string targetObjectField;
        
        private string targetUrlField;
        
        private string typeField;
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ActionListContext {
            get {
                return this.actionListContextField;
            }
            set {
                this.actionListContextField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string ActionTarget {
            get {
                return this.actionTargetField;
            }
            set {
                this.actionTargetField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string ActionTargetType {
            get {
                return this.actionTargetTypeField;
            }
            set {
                this.actionTargetTypeField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string ApiName {
            get {
                return this.apiNameField;
            }
            set {
                this.apiNameField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string ConfirmationMessage {
            get {
                return this.confirmationMessageField;
            }
            set {
                this.confirmationMessageField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string DeviceFormat {
            get {
                return this.deviceFormatField;
            }
            set {
                this.deviceFormatField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string IconContentType {
            get {
                return this.iconContentTypeField;
            }
            set {
                this.iconContentTypeField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> IconHeight {
            get {
                return this.iconHeightField;
            }
            set {
                this.iconHeightField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IconHeightSpecified {
            get {
                return this.iconHeightFieldSpecified;
            }
            set {
                this.iconHeightFieldSpecified = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string IconUrl {
            get {
                return this.iconUrlField;
            }
            set {
                this.iconUrlField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<int> IconWidth {
            get {
                return this.iconWidthField;
            }
            set {
                this.iconWidthField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IconWidthSpecified {
            get {
                return this.iconWidthFieldSpecified;
            }
            set {
                this.iconWidthFieldSpecified = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string InvocationStatus {
            get {
                return this.invocationStatusField;
            }
            set {
                this.invocationStatusField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public User InvokedByUser {
            get {
                return this.invokedByUserField;
            }
            set {
                this.invokedByUserField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string InvokedByUserId {
            get {
                return this.invokedByUserIdField;
            }
            set {
                this.invokedByUserIdField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<bool> IsGroupDefault {
            get {
                return this.isGroupDefaultField;
            }
            set {
                this.isGroupDefaultField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsGroupDefaultSpecified {
            get {
                return this.isGroupDefaultFieldSpecified;
            }
            set {
                this.isGroupDefaultFieldSpecified = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<bool> IsMassAction {
            get {
                return this.isMassActionField;
            }
            set {
                this.isMassActionField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsMassActionSpecified {
            get {
                return this.isMassActionFieldSpecified;
            }
            set {
                this.isMassActionFieldSpecified = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string OpenType {
            get {
                return this.openTypeField;
            }
            set {
                this.openTypeField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string PrimaryColor {
            get {
                return this.primaryColorField;
            }
            set {
                this.primaryColorField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string RelatedListRecordId {
            get {
                return this.relatedListRecordIdField;
            }
            set {
                this.relatedListRecordIdField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string RelatedSourceEntity {
            get {
                return this.relatedSourceEntityField;
            }
            set {
                this.relatedSourceEntityField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string RetrievalMode {
            get {
                return this.retrievalModeField;
            }
            set {
                this.retrievalModeField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string Section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string SourceEntity {
            get {
                return this.sourceEntityField;
            }
            set {
                this.sourceEntityField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string Subtype {
            get {
                return this.subtypeField;
            }
            set {
                this.subtypeField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string TargetObject {
            get {
                return this.targetObjectField;
            }
            set {
                this.targetObjectField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string TargetUrl {
            get {
                return this.targetUrlField;
            }
            set {
                this.targetUrlField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
