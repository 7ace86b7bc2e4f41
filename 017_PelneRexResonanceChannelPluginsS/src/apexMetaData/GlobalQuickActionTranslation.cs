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
    public class GlobalQuickActionTranslation : INotifyPropertyChanged
    {
        private string aspectField;
        private string labelField;
        private string nameField;

        [XmlElement(Order = 0)]
        public string aspect
        {
            get => this.aspectField;
            set
            {
                this.aspectField = value;
                this.RaisePropertyChanged("aspect");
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
