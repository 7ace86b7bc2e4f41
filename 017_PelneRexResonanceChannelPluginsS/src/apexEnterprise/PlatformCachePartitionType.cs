/*
 * Carries one PlatformCachePartitionType record of the urn:sobject.enterprise.soap.sforce.com
 * namespace through XmlSerializer, adding to the members inherited from sObject. It holds four
 * Nullable int capacities, a CacheType string, audit fields and a link to a
 * PlatformCachePartition, all as plain field wrappers. The attributes do the work: Order fixes the
 * sequence from 0 to 14, IsNullable allows xsi:nil, and each XmlIgnore'd Specified flag gates its
 * Nullable partner. The link appears twice, as the PlatformCachePartition object and as the
 * PlatformCachePartitionId string, and the class keeps no rule between the two.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class PlatformCachePartitionType : sObject {
        
        /// <summary>
        /// Nullable int so that an absent capacity stays null instead of becoming 0. For example,
        /// reading a record without an AllocatedCapacity element leaves this null and
        /// allocatedCapacityFieldSpecified false. An element holding 0 gives 0 and true.
        /// </summary>
        private System.Nullable<int> allocatedCapacityField;

        /// <summary>
        /// Gates the output of AllocatedCapacity: while this is false, the serializer skips the
        /// element even if a number is stored.
        /// </summary>
        private bool allocatedCapacityFieldSpecified;

        /// <summary>
        /// The partner, purchased and trial capacities follow the same Nullable-plus-flag pattern.
        /// Each has its own flag, so setting one flag sends only that capacity.
        /// </summary>
        private System.Nullable<int> allocatedPartnerCapacityField;

        private bool allocatedPartnerCapacityFieldSpecified;

        private System.Nullable<int> allocatedPurchasedCapacityField;

        private bool allocatedPurchasedCapacityFieldSpecified;

        /// <summary>
        /// Nothing here adds the four capacities together or checks one against another. For
        /// example, AllocatedCapacity may hold 10 while the three parts hold 2, 3 and 4, so any
        /// total is for callers to work out.
        /// </summary>
        private System.Nullable<int> allocatedTrialCapacityField;

        private bool allocatedTrialCapacityFieldSpecified;

        /// <summary>
        /// CacheType is a plain string, so the class accepts any text and checks it against no list
        /// of values.
        /// </summary>
        private string cacheTypeField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<global::System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;

        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;

        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<global::System.DateTime> lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        /// <summary>
        /// The PlatformCachePartition object and platformCachePartitionIdField are independent. A
        /// record read with only the id element has this null, so code cannot assume the object is
        /// loaded.
        /// </summary>
        private PlatformCachePartition platformCachePartitionField;
        
        private string platformCachePartitionIdField;
        
        private System.Nullable<global::System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> AllocatedCapacity {
            get {
                return this.allocatedCapacityField;
            }
            set {
                // Setting a capacity leaves AllocatedCapacitySpecified as it was, and both must be
                // set for the value to be written. For example, 5 with the flag true gives an
                // element holding 5.
                this.allocatedCapacityField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllocatedCapacitySpecified {
            // XmlIgnore keeps the flag itself out of the XML. XmlSerializer finds it only by the
            // name AllocatedCapacity plus Specified.
            get {
                return this.allocatedCapacityFieldSpecified;
            }
            set {
                this.allocatedCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> AllocatedPartnerCapacity {
            get {
                return this.allocatedPartnerCapacityField;
            }
            set {
                this.allocatedPartnerCapacityField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllocatedPartnerCapacitySpecified {
            get {
                return this.allocatedPartnerCapacityFieldSpecified;
            }
            set {
                this.allocatedPartnerCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> AllocatedPurchasedCapacity {
            get {
                return this.allocatedPurchasedCapacityField;
            }
            set {
                this.allocatedPurchasedCapacityField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllocatedPurchasedCapacitySpecified {
            get {
                return this.allocatedPurchasedCapacityFieldSpecified;
            }
            set {
                this.allocatedPurchasedCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> AllocatedTrialCapacity {
            get {
                return this.allocatedTrialCapacityField;
            }
            set {
                this.allocatedTrialCapacityField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllocatedTrialCapacitySpecified {
            get {
                return this.allocatedTrialCapacityFieldSpecified;
            }
            set {
                this.allocatedTrialCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string CacheType {
            // Order=4 places CacheType right after the four capacity elements. A new member needs
            // an Order too, since XmlSerializer refuses types that mix ordered and unordered
            // elements.
            get {
                return this.cacheTypeField;
            }
            set {
                this.cacheTypeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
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
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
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
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public User LastModifiedBy {
            // LastModifiedBy and LastModifiedById form a second object-and-id pair with no link
            // kept between them, just like CreatedBy and CreatedById.
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public PlatformCachePartition PlatformCachePartition {
            // With IsNullable=true and no Specified flag, a null object here is written as an
            // xsi:nil element rather than left out.
            get {
                return this.platformCachePartitionField;
            }
            set {
                this.platformCachePartitionField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string PlatformCachePartitionId {
            // Holds the link only as an id string. Reading it never loads or checks the
            // PlatformCachePartition object above.
            get {
                return this.platformCachePartitionIdField;
            }
            set {
                this.platformCachePartitionIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<global::System.DateTime> SystemModstamp {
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
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                // SystemModstamp uses the same gate. On an instance built in code the flag starts
                // false, so the value is dropped from the output until the flag is set to true.
                this.systemModstampFieldSpecified = value;
            }
        }
    }
}
