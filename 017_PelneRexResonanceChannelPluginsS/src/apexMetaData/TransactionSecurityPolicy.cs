using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class TransactionSecurityPolicy : Metadata
    {
        private TransactionSecurityAction actionField;
        private bool activeField;
        private string apexClassField;
        private string blockMessageField;
        private string descriptionField;
        private string developerNameField;
        private TransactionSecurityEventName eventNameField;
        private bool eventNameFieldSpecified;
        private MonitoredEvents eventTypeField;
        private bool eventTypeFieldSpecified;
        private string executionUserField;
        private string flowField;
        private string masterLabelField;
        private string resourceNameField;
        private TxnSecurityPolicyType typeField;
        private bool typeFieldSpecified;

        [XmlElement(Order = 0)]
        public TransactionSecurityAction action
        {
            get => this.actionField;
            set
            {
                this.actionField = value;
                this.RaisePropertyChanged("action");
            }
        }

        [XmlElement(Order = 1)]
        public bool active
        {
            get => this.activeField;
            set
            {
                this.activeField = value;
                this.RaisePropertyChanged("active");
            }
        }

        [XmlElement(Order = 2)]
        public string apexClass
        {
            get => this.apexClassField;
            set
            {
                this.apexClassField = value;
                this.RaisePropertyChanged("apexClass");
            }
        }

        [XmlElement(Order = 3)]
        public string blockMessage
        {
            get => this.blockMessageField;
            set
            {
                this.blockMessageField = value;
                this.RaisePropertyChanged("blockMessage");
            }
        }

        [XmlElement(Order = 4)]
        public string description
        {
            get => this.descriptionField;
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        [XmlElement(Order = 5)]
        public string developerName
        {
            get => this.developerNameField;
            set
            {
                this.developerNameField = value;
                this.RaisePropertyChanged("developerName");
            }
        }

        [XmlElement(Order = 6)]
        public TransactionSecurityEventName eventName
        {
            get => this.eventNameField;
            set
            {
                this.eventNameField = value;
                this.RaisePropertyChanged("eventName");
            }
        }

        [XmlIgnore()]
        public bool eventNameSpecified
        {
            get => this.eventNameFieldSpecified;
            set
            {
                this.eventNameFieldSpecified = value;
                this.RaisePropertyChanged("eventNameSpecified");
            }
        }

        [XmlElement(Order = 7)]
        public MonitoredEvents eventType
        {
            get => this.eventTypeField;
            set
            {
                this.eventTypeField = value;
                this.RaisePropertyChanged("eventType");
            }
        }

        [XmlIgnore()]
        public bool eventTypeSpecified
        {
            get => this.eventTypeFieldSpecified;
            set
            {
                this.eventTypeFieldSpecified = value;
                this.RaisePropertyChanged("eventTypeSpecified");
            }
        }

        [XmlElement(Order = 8)]
        public string executionUser
        {
            get => this.executionUserField;
            set
            {
                this.executionUserField = value;
                this.RaisePropertyChanged("executionUser");
            }
        }

        [XmlElement(Order = 9)]
        public string flow
        {
            get => this.flowField;
            set
            {
                this.flowField = value;
                this.RaisePropertyChanged("flow");
            }
        }

        [XmlElement(Order = 10)]
        public string masterLabel
        {
            get => this.masterLabelField;
            set
            {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }

        [XmlElement(Order = 11)]
        public string resourceName
        {
            get => this.resourceNameField;
            set
            {
                this.resourceNameField = value;
                this.RaisePropertyChanged("resourceName");
            }
        }

        [XmlElement(Order = 12)]
        public TxnSecurityPolicyType type
        {
            get => this.typeField;
            set
            {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }

        [XmlIgnore()]
        public bool typeSpecified
        {
            get => this.typeFieldSpecified;
            set
            {
                this.typeFieldSpecified = value;
                this.RaisePropertyChanged("typeSpecified");
            }
        }
    }
}
