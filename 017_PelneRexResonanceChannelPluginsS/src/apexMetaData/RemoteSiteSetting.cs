namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;
    
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class RemoteSiteSetting : Metadata
    {
        
        private string descriptionField;
        
        private bool disableProtocolSecurityField;
        
        private bool isActiveField;
        
        private string urlField;
        
        [XmlElement(Order=0)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [XmlElement(Order=1)]
        public bool disableProtocolSecurity
        {
            get
            {
                return this.disableProtocolSecurityField;
            }
            set
            {
                this.disableProtocolSecurityField = value;
                this.RaisePropertyChanged("disableProtocolSecurity");
            }
        }
        
        [XmlElement(Order=2)]
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
                this.RaisePropertyChanged("isActive");
            }
        }
        
        [XmlElement(Order=3)]
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
                this.RaisePropertyChanged("url");
            }
        }
    }
}
