namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class FeedLayout : object, System.ComponentModel.INotifyPropertyChanged {
        private bool autocollapsePublisherField;
        
        private bool autocollapsePublisherFieldSpecified;
        
        private bool compactFeedField;
        
        private bool compactFeedFieldSpecified;
        
        private FeedLayoutFilterPosition feedFilterPositionField;
        
        private bool feedFilterPositionFieldSpecified;
        
        private FeedLayoutFilter[] feedFiltersField;
        
        private bool fullWidthFeedField;
        
        private bool fullWidthFeedFieldSpecified;
        
        private bool hideSidebarField;
        
        private bool hideSidebarFieldSpecified;
        
        private bool highlightExternalFeedItemsField;
        
        private bool highlightExternalFeedItemsFieldSpecified;
        
        private FeedLayoutComponent[] leftComponentsField;
        
        private FeedLayoutComponent[] rightComponentsField;
        
        private bool useInlineFiltersInConsoleField;
        
        private bool useInlineFiltersInConsoleFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool autocollapsePublisher {
            get {
                return this.autocollapsePublisherField;
            }
            set {
                this.autocollapsePublisherField = value;
                this.RaisePropertyChanged("autocollapsePublisher");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autocollapsePublisherSpecified {
            get {
                return this.autocollapsePublisherFieldSpecified;
            }
            set {
                this.autocollapsePublisherFieldSpecified = value;
                this.RaisePropertyChanged("autocollapsePublisherSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool compactFeed {
            get {
                return this.compactFeedField;
            }
            set {
                this.compactFeedField = value;
                this.RaisePropertyChanged("compactFeed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compactFeedSpecified {
            get {
                return this.compactFeedFieldSpecified;
            }
            set {
                this.compactFeedFieldSpecified = value;
                this.RaisePropertyChanged("compactFeedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FeedLayoutFilterPosition feedFilterPosition {
            get {
                return this.feedFilterPositionField;
            }
            set {
                this.feedFilterPositionField = value;
                this.RaisePropertyChanged("feedFilterPosition");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool feedFilterPositionSpecified {
            get {
                return this.feedFilterPositionFieldSpecified;
            }
            set {
                this.feedFilterPositionFieldSpecified = value;
                this.RaisePropertyChanged("feedFilterPositionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("feedFilters", Order=3)]
        public FeedLayoutFilter[] feedFilters {
            get {
                return this.feedFiltersField;
            }
            set {
                this.feedFiltersField = value;
                this.RaisePropertyChanged("feedFilters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool fullWidthFeed {
            get {
                return this.fullWidthFeedField;
            }
            set {
                this.fullWidthFeedField = value;
                this.RaisePropertyChanged("fullWidthFeed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fullWidthFeedSpecified {
            get {
                return this.fullWidthFeedFieldSpecified;
            }
            set {
                this.fullWidthFeedFieldSpecified = value;
                this.RaisePropertyChanged("fullWidthFeedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool hideSidebar {
            get {
                return this.hideSidebarField;
            }
            set {
                this.hideSidebarField = value;
                this.RaisePropertyChanged("hideSidebar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hideSidebarSpecified {
            get {
                return this.hideSidebarFieldSpecified;
            }
            set {
                this.hideSidebarFieldSpecified = value;
                this.RaisePropertyChanged("hideSidebarSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool highlightExternalFeedItems {
            get {
                return this.highlightExternalFeedItemsField;
            }
            set {
                this.highlightExternalFeedItemsField = value;
                this.RaisePropertyChanged("highlightExternalFeedItems");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highlightExternalFeedItemsSpecified {
            get {
                return this.highlightExternalFeedItemsFieldSpecified;
            }
            set {
                this.highlightExternalFeedItemsFieldSpecified = value;
                this.RaisePropertyChanged("highlightExternalFeedItemsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("leftComponents", Order=7)]
        public FeedLayoutComponent[] leftComponents {
            get {
                return this.leftComponentsField;
            }
            set {
                this.leftComponentsField = value;
                this.RaisePropertyChanged("leftComponents");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rightComponents", Order=8)]
        public FeedLayoutComponent[] rightComponents {
            get {
                return this.rightComponentsField;
            }
            set {
                this.rightComponentsField = value;
                this.RaisePropertyChanged("rightComponents");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool useInlineFiltersInConsole {
            get {
                return this.useInlineFiltersInConsoleField;
            }
            set {
                this.useInlineFiltersInConsoleField = value;
                this.RaisePropertyChanged("useInlineFiltersInConsole");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useInlineFiltersInConsoleSpecified {
            get {
                return this.useInlineFiltersInConsoleFieldSpecified;
            }
            set {
                this.useInlineFiltersInConsoleFieldSpecified = value;
                this.RaisePropertyChanged("useInlineFiltersInConsoleSpecified");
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
