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
    public class TransactionSecurityNotification : INotifyPropertyChanged
    {
        private bool inAppField;
        private bool sendEmailField;
        private string userField;

        [XmlElement(Order = 0)]
        public bool inApp
        {
            get => this.inAppField;
            set
            {
                this.inAppField = value;
                this.RaisePropertyChanged("inApp");
            }
        }

        [XmlElement(Order = 1)]
        public bool sendEmail
        {
            get => this.sendEmailField;
            set
            {
                this.sendEmailField = value;
                this.RaisePropertyChanged("sendEmail");
            }
        }

        [XmlElement(Order = 2)]
        public string user
        {
            get => this.userField;
            set
            {
                this.userField = value;
                this.RaisePropertyChanged("user");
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
