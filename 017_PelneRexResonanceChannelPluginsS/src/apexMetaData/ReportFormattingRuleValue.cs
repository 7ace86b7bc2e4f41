namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ReportFormattingRuleValue : System.ComponentModel.INotifyPropertyChanged
    {
        private string backgroundColorField;

        private double rangeUpperBoundField;

        private bool rangeUpperBoundFieldSpecified;

        [XmlElement(Order=0)]
        public string backgroundColor
        {
            get
            {
                return this.backgroundColorField;
            }
            set
            {
                this.backgroundColorField = value;
                this.RaisePropertyChanged("backgroundColor");
            }
        }

        [XmlElement(Order=1)]
        public double rangeUpperBound
        {
            get
            {
                return this.rangeUpperBoundField;
            }
            set
            {
                this.rangeUpperBoundField = value;
                this.RaisePropertyChanged("rangeUpperBound");
            }
        }

        [XmlIgnore()]
        public bool rangeUpperBoundSpecified
        {
            get
            {
                return this.rangeUpperBoundFieldSpecified;
            }
            set
            {
                this.rangeUpperBoundFieldSpecified = value;
                this.RaisePropertyChanged("rangeUpperBoundSpecified");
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
