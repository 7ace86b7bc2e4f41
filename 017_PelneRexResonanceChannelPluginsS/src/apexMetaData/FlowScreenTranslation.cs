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
    public class FlowScreenTranslation : INotifyPropertyChanged
    {
        private FlowScreenFieldTranslation[] fieldsField;
        private string helpTextField;
        private string nameField;
        private string pausedTextField;

        [XmlElement("fields", Order = 0)]
        public FlowScreenFieldTranslation[] fields
        {
            get => this.fieldsField;
            set
            {
                this.fieldsField = value;
                this.RaisePropertyChanged("fields");
            }
        }

        [XmlElement(Order = 1)]
        public string helpText
        {
            get => this.helpTextField;
            set
            {
                this.helpTextField = value;
                this.RaisePropertyChanged("helpText");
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

        [XmlElement(Order = 3)]
        public string pausedText
        {
            get => this.pausedTextField;
            set
            {
                this.pausedTextField = value;
                this.RaisePropertyChanged("pausedText");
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
