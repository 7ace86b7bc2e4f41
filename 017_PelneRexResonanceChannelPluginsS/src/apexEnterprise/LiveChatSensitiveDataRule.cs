namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LiveChatSensitiveDataRule : sObject
    {

        private string actionTypeField;

        private User createdByField;

        private string createdByIdField;

        private System.Nullable<System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;

        private string descriptionField;

        private string developerNameField;

        private System.Nullable<int> enforceOnField;

        private bool enforceOnFieldSpecified;

        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;

        private System.Nullable<bool> isEnabledField;

        private bool isEnabledFieldSpecified;

        private string languageField;

        private User lastModifiedByField;

        private string lastModifiedByIdField;

        private System.Nullable<System.DateTime> lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        private string masterLabelField;

        private string namespacePrefixField;

        private string patternField;

        private System.Nullable<int> priorityField;

        private bool priorityFieldSpecified;

        private string replacementField;

        private System.Nullable<System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;

        [XmlElement(IsNullable = true, Order = 0)]
        public string ActionType
        {
            get
            {
                return this.actionTypeField;
            }
            set
            {
                this.actionTypeField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 1)]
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

        [XmlElement(IsNullable = true, Order = 2)]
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

        [XmlElement(IsNullable = true, Order = 3)]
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

        [XmlElement(IsNullable = true, Order = 4)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 5)]
        public string DeveloperName
        {
            get
            {
                return this.developerNameField;
            }
            set
            {
                this.developerNameField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 6)]
        public System.Nullable<int> EnforceOn
        {
            get
            {
                return this.enforceOnField;
            }
            set
            {
                this.enforceOnField = value;
            }
        }

        [XmlIgnore]
        public bool EnforceOnSpecified
        {
            get
            {
                return this.enforceOnFieldSpecified;
            }
            set
            {
                this.enforceOnFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 7)]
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

        [XmlElement(IsNullable = true, Order = 8)]
        public System.Nullable<bool> IsEnabled
        {
            get
            {
                return this.isEnabledField;
            }
            set
            {
                this.isEnabledField = value;
            }
        }

        [XmlIgnore]
        public bool IsEnabledSpecified
        {
            get
            {
                return this.isEnabledFieldSpecified;
            }
            set
            {
                this.isEnabledFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 9)]
        public string Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 10)]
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

        [XmlElement(IsNullable = true, Order = 11)]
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

        [XmlElement(IsNullable = true, Order = 12)]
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

        [XmlElement(IsNullable = true, Order = 13)]
        public string MasterLabel
        {
            get
            {
                return this.masterLabelField;
            }
            set
            {
                this.masterLabelField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 14)]
        public string NamespacePrefix
        {
            get
            {
                return this.namespacePrefixField;
            }
            set
            {
                this.namespacePrefixField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 15)]
        public string Pattern
        {
            get
            {
                return this.patternField;
            }
            set
            {
                this.patternField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 16)]
        public System.Nullable<int> Priority
        {
            get
            {
                return this.priorityField;
            }
            set
            {
                this.priorityField = value;
            }
        }

        [XmlIgnore]
        public bool PrioritySpecified
        {
            get
            {
                return this.priorityFieldSpecified;
            }
            set
            {
                this.priorityFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 17)]
        public string Replacement
        {
            get
            {
                return this.replacementField;
            }
            set
            {
                this.replacementField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 18)]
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
    }
}
