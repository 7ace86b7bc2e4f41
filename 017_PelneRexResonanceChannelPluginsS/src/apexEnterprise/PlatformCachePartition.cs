/*
 * Carries one PlatformCachePartition record of the urn:sobject.enterprise.soap.sforce.com
 * namespace between .NET objects and SOAP XML through XmlSerializer, adding to the members it
 * inherits from sObject. The properties only wrap private fields, so all behavior comes from the
 * attributes. Order fixes the element sequence from 0 to 14. IsNullable lets a null reference go
 * out as an xsi:nil element. Each XmlIgnore'd Specified flag decides whether its Nullable partner
 * is written at all. Object references and their id strings, such as CreatedBy and CreatedById,
 * are stored apart, and nothing keeps them in step. PlatformCachePartitionType refers back to this
 * class through its own PlatformCachePartition property.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class PlatformCachePartition : sObject {
        
        /// <summary>
        /// Holds the expanded User object, while createdByIdField holds only its id string. Setting
        /// one never fills the other, so a caller that needs both in the XML must set both.
        /// </summary>
        private User createdByField;
        
        private string createdByIdField;
        
        /// <summary>
        /// Nullable so that an absent value can be held, but whether the element is written depends
        /// on createdDateFieldSpecified, not on whether this field is null.
        /// </summary>
        private System.Nullable<global::System.DateTime> createdDateField;

        /// <summary>
        /// Read by XmlSerializer through the CreatedDateSpecified property. It is false on a new
        /// instance, so CreatedDate is left out of the output until a caller sets the flag to true.
        /// The serializer sets it to true itself when it reads a CreatedDate element.
        /// </summary>
        private bool createdDateFieldSpecified;

        private string descriptionField;
        
        private string developerNameField;
        
        /// <summary>
        /// Three cases reach the wire. With the flag false, nothing is written. With the flag true
        /// and true stored here, the element holds true. With the flag true and null stored here,
        /// IsNullable=true writes an empty element marked xsi:nil.
        /// </summary>
        private System.Nullable<bool> isDefaultPartitionField;

        private bool isDefaultPartitionFieldSpecified;

        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;

        private string languageField;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<global::System.DateTime> lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        private string masterLabelField;
        
        private string namespacePrefixField;
        
        /// <summary>
        /// Holds a nested QueryResult rather than a list of objects. It stays null when the XML
        /// carries no such element, so readers have to check for null before using it.
        /// </summary>
        private QueryResult platforCachePartitionTypesField;
        
        private System.Nullable<global::System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public User CreatedBy {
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
                // Assigning a date here leaves CreatedDateSpecified untouched. For example,
                // setting CreatedDate and serializing with the flag still false sends no
                // CreatedDate element at all.
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            // XmlIgnore keeps this flag out of the XML itself. XmlSerializer pairs it with
            // CreatedDate only by the name pattern of member plus Specified, so renaming either
            // property breaks the pairing.
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string DeveloperName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> IsDefaultPartition {
            get {
                return this.isDefaultPartitionField;
            }
            set {
                this.isDefaultPartitionField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDefaultPartitionSpecified {
            get {
                return this.isDefaultPartitionFieldSpecified;
            }
            set {
                this.isDefaultPartitionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
                this.isDeletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<global::System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string MasterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string NamespacePrefix {
            get {
                return this.namespacePrefixField;
            }
            set {
                this.namespacePrefixField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public QueryResult PlatforCachePartitionTypes {
            // No ElementName is given, so the property name itself is the XML element name.
            // Renaming the property would change the element the serializer writes and looks for
            // when reading.
            get {
                return this.platforCachePartitionTypesField;
            }
            set {
                this.platforCachePartitionTypesField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<global::System.DateTime> SystemModstamp {
            // Order=14 puts this element last. A new property added here must also get an Order,
            // because XmlSerializer rejects a type in which only some elements carry one.
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            // Like the other Specified flags, this one defaults to false. Code that builds a
            // record from scratch and wants SystemModstamp sent must set both this flag and the
            // value.
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }
    }
}
