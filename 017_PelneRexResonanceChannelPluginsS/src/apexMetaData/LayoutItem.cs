namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class LayoutItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AnalyticsCloudComponentLayoutItem analyticsCloudComponentField;
        
        private UiBehavior behaviorField;
        
        private bool behaviorFieldSpecified;
        
        private string canvasField;
        
        private string componentField;
        
        private string customLinkField;
        
        private bool emptySpaceField;
        
        private bool emptySpaceFieldSpecified;
        
        private string fieldField;
        
        private int heightField;
        
        private bool heightFieldSpecified;
        
        private string pageField;
        
        private ReportChartComponentLayoutItem reportChartComponentField;
        
        private string scontrolField;
        
        private bool showLabelField;
        
        private bool showLabelFieldSpecified;
        
        private bool showScrollbarsField;
        
        private bool showScrollbarsFieldSpecified;
        
        private string widthField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AnalyticsCloudComponentLayoutItem analyticsCloudComponent {
            get {
                return this.analyticsCloudComponentField;
            }
            set {
                this.analyticsCloudComponentField = value;
                this.RaisePropertyChanged("analyticsCloudComponent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public UiBehavior behavior {
            get {
                return this.behaviorField;
            }
            set {
                this.behaviorField = value;
                this.RaisePropertyChanged("behavior");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool behaviorSpecified {
            get {
                return this.behaviorFieldSpecified;
            }
            set {
                this.behaviorFieldSpecified = value;
                this.RaisePropertyChanged("behaviorSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string canvas {
            get {
                return this.canvasField;
            }
            set {
                this.canvasField = value;
                this.RaisePropertyChanged("canvas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string component {
            get {
                return this.componentField;
            }
            set {
                this.componentField = value;
                this.RaisePropertyChanged("component");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string customLink {
            get {
                return this.customLinkField;
            }
            set {
                this.customLinkField = value;
                this.RaisePropertyChanged("customLink");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool emptySpace {
            get {
                return this.emptySpaceField;
            }
            set {
                this.emptySpaceField = value;
                this.RaisePropertyChanged("emptySpace");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emptySpaceSpecified {
            get {
                return this.emptySpaceFieldSpecified;
            }
            set {
                this.emptySpaceFieldSpecified = value;
                this.RaisePropertyChanged("emptySpaceSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
                this.RaisePropertyChanged("field");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
                this.RaisePropertyChanged("height");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
                this.RaisePropertyChanged("heightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
                this.RaisePropertyChanged("page");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ReportChartComponentLayoutItem reportChartComponent {
            get {
                return this.reportChartComponentField;
            }
            set {
                this.reportChartComponentField = value;
                this.RaisePropertyChanged("reportChartComponent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string scontrol {
            get {
                return this.scontrolField;
            }
            set {
                this.scontrolField = value;
                this.RaisePropertyChanged("scontrol");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool showLabel {
            get {
                return this.showLabelField;
            }
            set {
                this.showLabelField = value;
                this.RaisePropertyChanged("showLabel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showLabelSpecified {
            get {
                return this.showLabelFieldSpecified;
            }
            set {
                this.showLabelFieldSpecified = value;
                this.RaisePropertyChanged("showLabelSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool showScrollbars {
            get {
                return this.showScrollbarsField;
            }
            set {
                this.showScrollbarsField = value;
                this.RaisePropertyChanged("showScrollbars");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showScrollbarsSpecified {
            get {
                return this.showScrollbarsFieldSpecified;
            }
            set {
                this.showScrollbarsFieldSpecified = value;
                this.RaisePropertyChanged("showScrollbarsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
                this.RaisePropertyChanged("width");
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
