namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class RecordActionDeploymentContext : System.ComponentModel.INotifyPropertyChanged
    {
        private string entityNameField;

        private string recommendationStrategyField;

        [XmlElement(Order=0)]
        public string entityName
        {
            get
            {
                return this.entityNameField;
            }
            set
            {
                this.entityNameField = value;
                this.RaisePropertyChanged("entityName");
            }
        }

        [XmlElement(Order=1)]
        public string recommendationStrategy
        {
            get
            {
                return this.recommendationStrategyField;
            }
            set
            {
                this.recommendationStrategyField = value;
                this.RaisePropertyChanged("recommendationStrategy");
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
