namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;
    
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ReportGrouping : System.ComponentModel.INotifyPropertyChanged
    {
        
        private ReportAggrType aggregateTypeField;
        
        private bool aggregateTypeFieldSpecified;
        
        private UserDateGranularity dateGranularityField;
        
        private bool dateGranularityFieldSpecified;
        
        private string fieldField;
        
        private string sortByNameField;
        
        private SortOrder sortOrderField;
        
        private ReportSortType sortTypeField;
        
        private bool sortTypeFieldSpecified;
        
        [XmlElement(Order=0)]
        public ReportAggrType aggregateType
        {
            get
            {
                return this.aggregateTypeField;
            }
            set
            {
                this.aggregateTypeField = value;
                this.RaisePropertyChanged("aggregateType");
            }
        }
        
        [XmlIgnore()]
        public bool aggregateTypeSpecified
        {
            get
            {
                return this.aggregateTypeFieldSpecified;
            }
            set
            {
                this.aggregateTypeFieldSpecified = value;
                this.RaisePropertyChanged("aggregateTypeSpecified");
            }
        }
        
        [XmlElement(Order=1)]
        public UserDateGranularity dateGranularity
        {
            get
            {
                return this.dateGranularityField;
            }
            set
            {
                this.dateGranularityField = value;
                this.RaisePropertyChanged("dateGranularity");
            }
        }
        
        [XmlIgnore()]
        public bool dateGranularitySpecified
        {
            get
            {
                return this.dateGranularityFieldSpecified;
            }
            set
            {
                this.dateGranularityFieldSpecified = value;
                this.RaisePropertyChanged("dateGranularitySpecified");
            }
        }
        
        [XmlElement(Order=2)]
        public string @field
        {
            get
            {
                return this.fieldField;
            }
            set
            {
                this.fieldField = value;
                this.RaisePropertyChanged("field");
            }
        }
        
        [XmlElement(Order=3)]
        public string sortByName
        {
            get
            {
                return this.sortByNameField;
            }
            set
            {
                this.sortByNameField = value;
                this.RaisePropertyChanged("sortByName");
            }
        }
        
        [XmlElement(Order=4)]
        public SortOrder sortOrder
        {
            get
            {
                return this.sortOrderField;
            }
            set
            {
                this.sortOrderField = value;
                this.RaisePropertyChanged("sortOrder");
            }
        }
        
        [XmlElement(Order=5)]
        public ReportSortType sortType
        {
            get
            {
                return this.sortTypeField;
            }
            set
            {
                this.sortTypeField = value;
                this.RaisePropertyChanged("sortType");
            }
        }
        
        [XmlIgnore()]
        public bool sortTypeSpecified
        {
            get
            {
                return this.sortTypeFieldSpecified;
            }
            set
            {
                this.sortTypeFieldSpecified = value;
                this.RaisePropertyChanged("sortTypeSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
