namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Diagnostics;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class WorkflowAlert : WorkflowAction
    {

        private string[] ccEmailsField;

        private string descriptionField;

        private bool protectedField;

        private WorkflowEmailRecipient[] recipientsField;

        private string senderAddressField;

        private ActionEmailSenderType senderTypeField;

        private bool senderTypeFieldSpecified;

        private string templateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ccEmails", Order = 0)]
        public string[] ccEmails
        {
            get
            {
                return this.ccEmailsField;
            }
            set
            {
                this.ccEmailsField = value;
                this.RaisePropertyChanged("ccEmails");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool @protected
        {
            get
            {
                return this.protectedField;
            }
            set
            {
                this.protectedField = value;
                this.RaisePropertyChanged("protected");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recipients", Order = 3)]
        public WorkflowEmailRecipient[] recipients
        {
            get
            {
                return this.recipientsField;
            }
            set
            {
                this.recipientsField = value;
                this.RaisePropertyChanged("recipients");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string senderAddress
        {
            get
            {
                return this.senderAddressField;
            }
            set
            {
                this.senderAddressField = value;
                this.RaisePropertyChanged("senderAddress");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public ActionEmailSenderType senderType
        {
            get
            {
                return this.senderTypeField;
            }
            set
            {
                this.senderTypeField = value;
                this.RaisePropertyChanged("senderType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool senderTypeSpecified
        {
            get
            {
                return this.senderTypeFieldSpecified;
            }
            set
            {
                this.senderTypeFieldSpecified = value;
                this.RaisePropertyChanged("senderTypeSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string template
        {
            get
            {
                return this.templateField;
            }
            set
            {
                this.templateField = value;
                this.RaisePropertyChanged("template");
            }
        }
    }
}
