namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ReportChartComponentLayoutItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool cacheDataField;
        
        private bool cacheDataFieldSpecified;
        
        private string contextFilterableFieldField;
        
        private string errorField;
        
        private bool hideOnErrorField;
        
        private bool hideOnErrorFieldSpecified;
        
        private bool includeContextField;
        
        private bool includeContextFieldSpecified;
        
        private string reportNameField;
        
        private bool showTitleField;
        
        private bool showTitleFieldSpecified;
        
        private ReportChartComponentSize sizeField;
        
        private bool sizeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool cacheData {
            get {
                return this.cacheDataField;
            }
            set {
                this.cacheDataField = value;
                this.RaisePropertyChanged("cacheData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cacheDataSpecified {
            get {
                return this.cacheDataFieldSpecified;
            }
            set {
                this.cacheDataFieldSpecified = value;
                this.RaisePropertyChanged("cacheDataSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string contextFilterableField {
            get {
                return this.contextFilterableFieldField;
            }
            set {
                this.contextFilterableFieldField = value;
                this.RaisePropertyChanged("contextFilterableField");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged("error");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool hideOnError {
            get {
                return this.hideOnErrorField;
            }
            set {
                this.hideOnErrorField = value;
                this.RaisePropertyChanged("hideOnError");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hideOnErrorSpecified {
            get {
                return this.hideOnErrorFieldSpecified;
            }
            set {
                this.hideOnErrorFieldSpecified = value;
                this.RaisePropertyChanged("hideOnErrorSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool includeContext {
            get {
                return this.includeContextField;
            }
            set {
                this.includeContextField = value;
                this.RaisePropertyChanged("includeContext");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeContextSpecified {
            get {
                return this.includeContextFieldSpecified;
            }
            set {
                this.includeContextFieldSpecified = value;
                this.RaisePropertyChanged("includeContextSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string reportName {
            get {
                return this.reportNameField;
            }
            set {
                this.reportNameField = value;
                this.RaisePropertyChanged("reportName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool showTitle {
            get {
                return this.showTitleField;
            }
            set {
                this.showTitleField = value;
                this.RaisePropertyChanged("showTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showTitleSpecified {
            get {
                return this.showTitleFieldSpecified;
            }
            set {
                this.showTitleFieldSpecified = value;
                this.RaisePropertyChanged("showTitleSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ReportChartComponentSize size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
                this.RaisePropertyChanged("size");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
                this.RaisePropertyChanged("sizeSpecified");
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
