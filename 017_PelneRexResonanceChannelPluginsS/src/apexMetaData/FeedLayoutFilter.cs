namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class FeedLayoutFilter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string feedFilterNameField;
        
        private FeedLayoutFilterType feedFilterTypeField;
        
        private FeedItemType feedItemTypeField;
        
        private bool feedItemTypeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string feedFilterName {
            get {
                return this.feedFilterNameField;
            }
            set {
                this.feedFilterNameField = value;
                this.RaisePropertyChanged("feedFilterName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FeedLayoutFilterType feedFilterType {
            get {
                return this.feedFilterTypeField;
            }
            set {
                this.feedFilterTypeField = value;
                this.RaisePropertyChanged("feedFilterType");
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool feedItemTypeSpecified {
            get {
                return this.feedItemTypeFieldSpecified;
            }
            set {
                this.feedItemTypeFieldSpecified = value;
                this.RaisePropertyChanged("feedItemTypeSpecified");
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
