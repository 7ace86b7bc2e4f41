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
    public class TransactionSecurityAction : INotifyPropertyChanged
    {
        private bool blockField;
        private bool endSessionField;
        private bool freezeUserField;
        private TransactionSecurityNotification[] notificationsField;
        private bool twoFactorAuthenticationField;

        [XmlElement(Order = 0)]
        public bool block
        {
            get => this.blockField;
            set
            {
                this.blockField = value;
                this.RaisePropertyChanged("block");
            }
        }

        [XmlElement(Order = 1)]
        public bool endSession
        {
            get => this.endSessionField;
            set
            {
                this.endSessionField = value;
                this.RaisePropertyChanged("endSession");
            }
        }

        [XmlElement(Order = 2)]
        public bool freezeUser
        {
            get => this.freezeUserField;
            set
            {
                this.freezeUserField = value;
                this.RaisePropertyChanged("freezeUser");
            }
        }

        [XmlElement("notifications", Order = 3)]
        public TransactionSecurityNotification[] notifications
        {
            get => this.notificationsField;
            set
            {
                this.notificationsField = value;
                this.RaisePropertyChanged("notifications");
            }
        }

        [XmlElement(Order = 4)]
        public bool twoFactorAuthentication
        {
            get => this.twoFactorAuthenticationField;
            set
            {
                this.twoFactorAuthenticationField = value;
                this.RaisePropertyChanged("twoFactorAuthentication");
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
