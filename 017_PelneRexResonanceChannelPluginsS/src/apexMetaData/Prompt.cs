namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class Prompt : Metadata {
        
        private string masterLabelField;
        
        private PromptVersion[] promptVersionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("promptVersions", Order=1)]
        public PromptVersion[] promptVersions {
            get {
                return this.promptVersionsField;
            }
            set {
                this.promptVersionsField = value;
                this.RaisePropertyChanged("promptVersions");
            }
        }
    }
}
