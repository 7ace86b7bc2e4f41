namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class FlowAssignment : FlowNode {
        
        private FlowAssignmentItem[] assignmentItemsField;
        
        private FlowConnector connectorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("assignmentItems", Order=0)]
        public FlowAssignmentItem[] assignmentItems {
            get {
                return this.assignmentItemsField;
            }
            set {
                this.assignmentItemsField = value;
                this.RaisePropertyChanged("assignmentItems");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FlowConnector connector {
            get {
                return this.connectorField;
            }
            set {
                this.connectorField = value;
                this.RaisePropertyChanged("connector");
            }
        }
    }
}
