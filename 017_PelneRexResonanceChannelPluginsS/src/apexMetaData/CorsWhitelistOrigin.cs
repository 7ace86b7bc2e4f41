namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CorsWhitelistOrigin : Metadata {
        
        private string urlPatternField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string urlPattern {
            get {
                return this.urlPatternField;
            }
            set {
                this.urlPatternField = value;
                this.RaisePropertyChanged("urlPattern");
            }
        }
    }
}
