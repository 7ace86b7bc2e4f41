namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apex
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://soap.sforce.com/2006/08/apex")]
    public class AllowFieldTruncationHeader
    {
        
        private bool allowFieldTruncationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool allowFieldTruncation
        {
            get {
                return this.allowFieldTruncationField;
            }
            set {
                this.allowFieldTruncationField = value;
            }
        }
        
        public AllowFieldTruncationHeader()
        {
        }
    }
}
