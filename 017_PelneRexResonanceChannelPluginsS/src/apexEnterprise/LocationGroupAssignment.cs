namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LocationGroupAssignment : sObject
    {

        private User createdByField;

        private string createdByIdField;

        private System.Nullable<System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;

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

        private Location locationField;

        private string locationExternalReferenceField;

        private LocationGroup locationGroupField;

        private string locationGroupAssignment1Field;

        private string locationGroupExternalReferenceField;

        private string locationGroupIdField;

        private string locationGroupNameField;

        private string locationIdField;

        private string locationNameField;

        private QueryResult processInstancesField;

        private QueryResult processStepsField;

        private System.Nullable<System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;

        private UserRecordAccess userRecordAccessField;

        [XmlElement(IsNullable = true, Order = 0)]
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

        [XmlElement(IsNullable = true, Order = 1)]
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

        [XmlElement(IsNullable = true, Order = 2)]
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

        [XmlIgnore]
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

        [XmlElement(IsNullable = true, Order = 3)]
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

        [XmlIgnore]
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

        [XmlElement(IsNullable = true, Order = 4)]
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

        [XmlElement(IsNullable = true, Order = 5)]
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

        [XmlElement(IsNullable = true, Order = 6)]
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

        [XmlIgnore]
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

        [XmlElement(IsNullable = true, Order = 7)]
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

        [XmlIgnore]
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

        [XmlElement(IsNullable = true, Order = 8)]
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

        [XmlIgnore]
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

        [XmlElement(IsNullable = true, Order = 9)]
        public Location Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 10)]
        public string LocationExternalReference
        {
            get
            {
                return this.locationExternalReferenceField;
            }
            set
            {
                this.locationExternalReferenceField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 11)]
        public LocationGroup LocationGroup
        {
            get
            {
                return this.locationGroupField;
            }
            set
            {
                this.locationGroupField = value;
            }
        }

        [XmlElement("LocationGroupAssignment", IsNullable = true, Order = 12)]
        public string LocationGroupAssignment1
        {
            get
            {
                return this.locationGroupAssignment1Field;
            }
            set
            {
                this.locationGroupAssignment1Field = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 13)]
        public string LocationGroupExternalReference
        {
            get
            {
                return this.locationGroupExternalReferenceField;
            }
            set
            {
                this.locationGroupExternalReferenceField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 14)]
        public string LocationGroupId
        {
            get
            {
                return this.locationGroupIdField;
            }
            set
            {
                this.locationGroupIdField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 15)]
        public string LocationGroupName
        {
            get
            {
                return this.locationGroupNameField;
            }
            set
            {
                this.locationGroupNameField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 16)]
        public string LocationId
        {
            get
            {
                return this.locationIdField;
            }
            set
            {
                this.locationIdField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 17)]
        public string LocationName
        {
            get
            {
                return this.locationNameField;
            }
            set
            {
                this.locationNameField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 18)]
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

        [XmlElement(IsNullable = true, Order = 19)]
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

        [XmlElement(IsNullable = true, Order = 20)]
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

        [XmlIgnore]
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

        [XmlElement(IsNullable = true, Order = 21)]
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
