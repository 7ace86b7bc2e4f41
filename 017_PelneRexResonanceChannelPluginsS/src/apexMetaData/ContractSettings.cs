namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ContractSettings : Metadata {
        
        private bool autoCalculateEndDateField;

        private bool autoCalculateEndDateFieldSpecified;
        
        private string autoExpirationDelayField;
        
        private string autoExpirationRecipientField;
        
        private bool autoExpireContractsField;

        private bool autoExpireContractsFieldSpecified;
        
        private bool enableContractHistoryTrackingField;

        private bool enableContractHistoryTrackingFieldSpecified;
        
        private bool notifyOwnersOnContractExpirationField;

        private bool notifyOwnersOnContractExpirationFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool autoCalculateEndDate {
            get {
                return this.autoCalculateEndDateField;
            }
            set {
                this.autoCalculateEndDateField = value;
                this.RaisePropertyChanged("autoCalculateEndDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoCalculateEndDateSpecified {
            get {
                return this.autoCalculateEndDateFieldSpecified;
            }
            set {
                this.autoCalculateEndDateFieldSpecified = value;
                this.RaisePropertyChanged("autoCalculateEndDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string autoExpirationDelay {
            get {
                return this.autoExpirationDelayField;
            }
            set {
                this.autoExpirationDelayField = value;
                this.RaisePropertyChanged("autoExpirationDelay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string autoExpirationRecipient {
            get {
                return this.autoExpirationRecipientField;
            }
            set {
                this.autoExpirationRecipientField = value;
                this.RaisePropertyChanged("autoExpirationRecipient");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool autoExpireContracts {
            get {
                return this.autoExpireContractsField;
            }
            set {
                this.autoExpireContractsField = value;
                this.RaisePropertyChanged("autoExpireContracts");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoExpireContractsSpecified {
            get {
                return this.autoExpireContractsFieldSpecified;
            }
            set {
                this.autoExpireContractsFieldSpecified = value;
                this.RaisePropertyChanged("autoExpireContractsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableContractHistoryTracking {
            get {
                return this.enableContractHistoryTrackingField;
            }
            set {
                this.enableContractHistoryTrackingField = value;
                this.RaisePropertyChanged("enableContractHistoryTracking");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableContractHistoryTrackingSpecified {
            get {
                return this.enableContractHistoryTrackingFieldSpecified;
            }
            set {
                this.enableContractHistoryTrackingFieldSpecified = value;
                this.RaisePropertyChanged("enableContractHistoryTrackingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool notifyOwnersOnContractExpiration {
            get {
                return this.notifyOwnersOnContractExpirationField;
            }
            set {
                this.notifyOwnersOnContractExpirationField = value;
                this.RaisePropertyChanged("notifyOwnersOnContractExpiration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notifyOwnersOnContractExpirationSpecified {
            get {
                return this.notifyOwnersOnContractExpirationFieldSpecified;
            }
            set {
                this.notifyOwnersOnContractExpirationFieldSpecified = value;
                this.RaisePropertyChanged("notifyOwnersOnContractExpirationSpecified");
            }
        }
    }
}
