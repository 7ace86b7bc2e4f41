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
    public class PromptVersionTranslation : INotifyPropertyChanged
    {
        private string actionButtonLabelField;
        private string actionButtonLinkField;
        private string bodyField;
        private string descriptionField;
        private string dismissButtonLabelField;
        private string headerField;
        private string imageAltTextField;
        private string labelField;
        private string nameField;
        private int stepNumberField;
        private bool stepNumberFieldSpecified;
        private string titleField;
        private string videoLinkField;

        [XmlElement(Order = 0)]
        public string actionButtonLabel
        {
            get => this.actionButtonLabelField;
            set
            {
                this.actionButtonLabelField = value;
                this.RaisePropertyChanged("actionButtonLabel");
            }
        }

        [XmlElement(Order = 1)]
        public string actionButtonLink
        {
            get => this.actionButtonLinkField;
            set
            {
                this.actionButtonLinkField = value;
                this.RaisePropertyChanged("actionButtonLink");
            }
        }

        [XmlElement(Order = 2)]
        public string body
        {
            get => this.bodyField;
            set
            {
                this.bodyField = value;
                this.RaisePropertyChanged("body");
            }
        }

        [XmlElement(Order = 3)]
        public string description
        {
            get => this.descriptionField;
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        [XmlElement(Order = 4)]
        public string dismissButtonLabel
        {
            get => this.dismissButtonLabelField;
            set
            {
                this.dismissButtonLabelField = value;
                this.RaisePropertyChanged("dismissButtonLabel");
            }
        }

        [XmlElement(Order = 5)]
        public string header
        {
            get => this.headerField;
            set
            {
                this.headerField = value;
                this.RaisePropertyChanged("header");
            }
        }

        [XmlElement(Order = 6)]
        public string imageAltText
        {
            get => this.imageAltTextField;
            set
            {
                this.imageAltTextField = value;
                this.RaisePropertyChanged("imageAltText");
            }
        }

        [XmlElement(Order = 7)]
        public string label
        {
            get => this.labelField;
            set
            {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }

        [XmlElement(Order = 8)]
        public string name
        {
            get => this.nameField;
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }

        [XmlElement(Order = 9)]
        public int stepNumber
        {
            get => this.stepNumberField;
            set
            {
                this.stepNumberField = value;
                this.RaisePropertyChanged("stepNumber");
            }
        }

        [XmlIgnore()]
        public bool stepNumberSpecified
        {
            get => this.stepNumberFieldSpecified;
            set
            {
                this.stepNumberFieldSpecified = value;
                this.RaisePropertyChanged("stepNumberSpecified");
            }
        }

        [XmlElement(Order = 10)]
        public string title
        {
            get => this.titleField;
            set
            {
                this.titleField = value;
                this.RaisePropertyChanged("title");
            }
        }

        [XmlElement(Order = 11)]
        public string videoLink
        {
            get => this.videoLinkField;
            set
            {
                this.videoLinkField = value;
                this.RaisePropertyChanged("videoLink");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
