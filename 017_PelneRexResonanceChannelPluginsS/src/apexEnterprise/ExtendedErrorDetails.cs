namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:enterprise.soap.sforce.com")]
    public class ExtendedErrorDetails
    {
        
        private ExtendedErrorCode extendedErrorCodeField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ExtendedErrorCode extendedErrorCode
        {
            get
            {
                return this.extendedErrorCodeField;
            }
            set
            {
                this.extendedErrorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Namespace="urn:enterprise.soap.sforce.com", Order=1)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }
    }
}
