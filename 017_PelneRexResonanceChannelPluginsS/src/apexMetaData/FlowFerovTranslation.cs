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
    public class FlowFerovTranslation : INotifyPropertyChanged
    {
        private string stringValueField;

        [XmlElement(Order = 0)]
        public string stringValue
        {
            get => this.stringValueField;
            set
            {
                this.stringValueField = value;
                this.RaisePropertyChanged("stringValue");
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
