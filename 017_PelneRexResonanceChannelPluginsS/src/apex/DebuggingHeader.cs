namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apex
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://soap.sforce.com/2006/08/apex")]
    public class DebuggingHeader
    {
        
        private LogInfo[] categoriesField;
        
        private LogType debugLevelField;
        
        [System.Xml.Serialization.XmlElementAttribute("categories", Order=0)]
        public LogInfo[] categories
        {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LogType debugLevel
        {
            get {
                return this.debugLevelField;
            }
            set {
                this.debugLevelField = value;
            }
        }
        
        public DebuggingHeader()
        {
        }
    }
}
