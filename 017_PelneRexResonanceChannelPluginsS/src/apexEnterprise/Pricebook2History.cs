/*
 * Holds one Pricebook2History record for XmlSerializer, adding to the members inherited from
 * sObject. It carries a field name, a data type string, an old and a new value of any type, a
 * Pricebook2 link, creation details and a deleted flag. OldValue and NewValue are typed object, so
 * their runtime type travels as xsi:type in the XML. Order fixes the sequence from 0 to 9, and
 * CreatedDate and IsDeleted are written only while their Specified flags are true.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class Pricebook2History : sObject {
        
        /// <summary>
        /// CreatedBy is typed as sObject here, while PlatformCachePartition and
        /// PlatformStatusAlertEvent type it as User. Code that handles several of these classes
        /// cannot share one cast for it.
        /// </summary>
        private sObject createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<global::System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;

        /// <summary>
        /// DataType and Field are plain strings. Nothing here uses DataType to convert OldValue or
        /// NewValue, so callers do any conversion themselves.
        /// </summary>
        private string dataTypeField;
        
        private string fieldField;
        
        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;

        /// <summary>
        /// Typed object so one class can carry values of any type. A known simple type is written
        /// with an xsi:type naming it and reads back as that .NET type. An element read without
        /// xsi:type comes back as an array of XmlNode instead.
        /// </summary>
        private object newValueField;

        /// <summary>
        /// OldValue follows the same rules as NewValue. A null here is written as an xsi:nil
        /// element, because IsNullable=true and there is no Specified flag.
        /// </summary>
        private object oldValueField;

        /// <summary>
        /// The Pricebook2 object and pricebook2IdField are stored apart, so a record read with only
        /// the id element has this null.
        /// </summary>
        private Pricebook2 pricebook2Field;
        
        private string pricebook2IdField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public sObject CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<global::System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                // While false, IsDeleted is dropped from the output even when it holds true.
                // Marking a record deleted in code therefore needs both this flag and the value.
                this.isDeletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public object NewValue {
            get {
                return this.newValueField;
            }
            set {
                this.newValueField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public object OldValue {
            get {
                return this.oldValueField;
            }
            set {
                this.oldValueField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public Pricebook2 Pricebook2 {
            get {
                return this.pricebook2Field;
            }
            set {
                this.pricebook2Field = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string Pricebook2Id {
            get {
                return this.pricebook2IdField;
            }
            set {
                this.pricebook2IdField = value;
            }
        }
    }
}
