namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class FeedItemSettings : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int characterLimitField;
        
        private bool characterLimitFieldSpecified;
        
        private FeedItemDisplayFormat displayFormatField;
        
        private bool displayFormatFieldSpecified;
        
        private FeedItemType feedItemTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int characterLimit {
            get {
                return this.characterLimitField;
            }
            set {
                this.characterLimitField = value;
                this.RaisePropertyChanged("characterLimit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterLimitSpecified {
            get {
                return this.characterLimitFieldSpecified;
            }
            set {
                this.characterLimitFieldSpecified = value;
                this.RaisePropertyChanged("characterLimitSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FeedItemDisplayFormat displayFormat {
            get {
                return this.displayFormatField;
            }
            set {
                this.displayFormatField = value;
                this.RaisePropertyChanged("displayFormat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayFormatSpecified {
            get {
                return this.displayFormatFieldSpecified;
            }
            set {
                this.displayFormatFieldSpecified = value;
                this.RaisePropertyChanged("displayFormatSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FeedItemType feedItemType {
            get {
                return this.feedItemTypeField;
            }
            set {
                this.feedItemTypeField = value;
                this.RaisePropertyChanged("feedItemType");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
