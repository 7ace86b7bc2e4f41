namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;
    
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ReportTimeFrameFilter : System.ComponentModel.INotifyPropertyChanged
    {
        
        private string dateColumnField;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private UserDateInterval intervalField;
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        [XmlElement(Order=0)]
        public string dateColumn
        {
            get
            {
                return this.dateColumnField;
            }
            set
            {
                this.dateColumnField = value;
                this.RaisePropertyChanged("dateColumn");
            }
        }
        
        [XmlElement(DataType="date", Order=1)]
        public System.DateTime endDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
                this.RaisePropertyChanged("endDate");
            }
        }
        
        [XmlIgnore()]
        public bool endDateSpecified
        {
            get
            {
                return this.endDateFieldSpecified;
            }
            set
            {
                this.endDateFieldSpecified = value;
                this.RaisePropertyChanged("endDateSpecified");
            }
        }
        
        [XmlElement(Order=2)]
        public UserDateInterval interval
        {
            get
            {
                return this.intervalField;
            }
            set
            {
                this.intervalField = value;
                this.RaisePropertyChanged("interval");
            }
        }
        
        [XmlElement(DataType="date", Order=3)]
        public System.DateTime startDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
                this.RaisePropertyChanged("startDate");
            }
        }
        
        [XmlIgnore()]
        public bool startDateSpecified
        {
            get
            {
                return this.startDateFieldSpecified;
            }
            set
            {
                this.startDateFieldSpecified = value;
                this.RaisePropertyChanged("startDateSpecified");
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
