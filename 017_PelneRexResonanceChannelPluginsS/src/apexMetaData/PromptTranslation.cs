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
    public class PromptTranslation : INotifyPropertyChanged
    {
        private string descriptionField;
        private string labelField;
        private string nameField;
        private PromptVersionTranslation[] promptVersionsField;

        [XmlElement(Order = 0)]
        public string description
        {
            get => this.descriptionField;
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        [XmlElement(Order = 1)]
        public string label
        {
            get => this.labelField;
            set
            {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }

        [XmlElement(Order = 2)]
        public string name
        {
            get => this.nameField;
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }

        [XmlElement("promptVersions", Order = 3)]
        public PromptVersionTranslation[] promptVersions
        {
            get => this.promptVersionsField;
            set
            {
                this.promptVersionsField = value;
                this.RaisePropertyChanged("promptVersions");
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
