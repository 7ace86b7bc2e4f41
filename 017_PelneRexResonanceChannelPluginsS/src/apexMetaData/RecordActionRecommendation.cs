namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class RecordActionRecommendation : System.ComponentModel.INotifyPropertyChanged
    {
        private string defaultStrategyField;

        private bool hasDescriptionField;

        private bool hasImageField;

        private bool hasRejectActionField;

        private bool hasTitleField;

        private int maxDisplayRecommendationsField;

        private bool shouldLaunchActionOnRejectField;

        [XmlElement(Order=0)]
        public string defaultStrategy
        {
            get
            {
                return this.defaultStrategyField;
            }
            set
            {
                this.defaultStrategyField = value;
                this.RaisePropertyChanged("defaultStrategy");
            }
        }

        [XmlElement(Order=1)]
        public bool hasDescription
        {
            get
            {
                return this.hasDescriptionField;
            }
            set
            {
                this.hasDescriptionField = value;
                this.RaisePropertyChanged("hasDescription");
            }
        }

        [XmlElement(Order=2)]
        public bool hasImage
        {
            get
            {
                return this.hasImageField;
            }
            set
            {
                this.hasImageField = value;
                this.RaisePropertyChanged("hasImage");
            }
        }

        [XmlElement(Order=3)]
        public bool hasRejectAction
        {
            get
            {
                return this.hasRejectActionField;
            }
            set
            {
                this.hasRejectActionField = value;
                this.RaisePropertyChanged("hasRejectAction");
            }
        }

        [XmlElement(Order=4)]
        public bool hasTitle
        {
            get
            {
                return this.hasTitleField;
            }
            set
            {
                this.hasTitleField = value;
                this.RaisePropertyChanged("hasTitle");
            }
        }

        [XmlElement(Order=5)]
        public int maxDisplayRecommendations
        {
            get
            {
                return this.maxDisplayRecommendationsField;
            }
            set
            {
                this.maxDisplayRecommendationsField = value;
                this.RaisePropertyChanged("maxDisplayRecommendations");
            }
        }

        [XmlElement(Order=6)]
        public bool shouldLaunchActionOnReject
        {
            get
            {
                return this.shouldLaunchActionOnRejectField;
            }
            set
            {
                this.shouldLaunchActionOnRejectField = value;
                this.RaisePropertyChanged("shouldLaunchActionOnReject");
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
