namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class RecordActionDeploymentChannel : System.ComponentModel.INotifyPropertyChanged
    {
        private ChannelSource channelField;

        private RecordActionDefaultItem[] channelItemsField;

        private bool isAutopopEnabledField;

        private bool isAutopopEnabledFieldSpecified;

        [XmlElement(Order=0)]
        public ChannelSource channel
        {
            get
            {
                return this.channelField;
            }
            set
            {
                this.channelField = value;
                this.RaisePropertyChanged("channel");
            }
        }

        [XmlElement("channelItems", Order=1)]
        public RecordActionDefaultItem[] channelItems
        {
            get
            {
                return this.channelItemsField;
            }
            set
            {
                this.channelItemsField = value;
                this.RaisePropertyChanged("channelItems");
            }
        }

        [XmlElement(Order=2)]
        public bool isAutopopEnabled
        {
            get
            {
                return this.isAutopopEnabledField;
            }
            set
            {
                this.isAutopopEnabledField = value;
                this.RaisePropertyChanged("isAutopopEnabled");
            }
        }

        [XmlIgnore()]
        public bool isAutopopEnabledSpecified
        {
            get
            {
                return this.isAutopopEnabledFieldSpecified;
            }
            set
            {
                this.isAutopopEnabledFieldSpecified = value;
                this.RaisePropertyChanged("isAutopopEnabledSpecified");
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
