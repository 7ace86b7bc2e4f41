namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class FlowActionCall : FlowNode {

        private string actionNameField;

        private InvocableActionType actionTypeField;

        private FlowConnector connectorField;

        private FlowDataTypeMapping[] dataTypeMappingsField;

        private FlowConnector faultConnectorField;

        private FlowTransactionModel flowTransactionModelField;

        private bool flowTransactionModelFieldSpecified;

        private FlowActionCallInputParameter[] inputParametersField;

        private FlowActionCallOutputParameter[] outputParametersField;

        private bool storeOutputAutomaticallyField;

        private bool storeOutputAutomaticallyFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string actionName {
            get {
                return this.actionNameField;
            }
            set {
                this.actionNameField = value;
                this.RaisePropertyChanged("actionName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public InvocableActionType actionType {
            get {
                return this.actionTypeField;
            }
            set {
                this.actionTypeField = value;
                this.RaisePropertyChanged("actionType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FlowConnector connector {
            get {
                return this.connectorField;
            }
            set {
                this.connectorField = value;
                this.RaisePropertyChanged("connector");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("dataTypeMappings", Order=3)]
        public FlowDataTypeMapping[] dataTypeMappings {
            get {
                return this.dataTypeMappingsField;
            }
            set {
                this.dataTypeMappingsField = value;
                this.RaisePropertyChanged("dataTypeMappings");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FlowConnector faultConnector {
            get {
                return this.faultConnectorField;
            }
            set {
                this.faultConnectorField = value;
                this.RaisePropertyChanged("faultConnector");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public FlowTransactionModel flowTransactionModel {
            get {
                return this.flowTransactionModelField;
            }
            set {
                this.flowTransactionModelField = value;
                this.RaisePropertyChanged("flowTransactionModel");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flowTransactionModelSpecified {
            get {
                return this.flowTransactionModelFieldSpecified;
            }
            set {
                this.flowTransactionModelFieldSpecified = value;
                this.RaisePropertyChanged("flowTransactionModelSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("inputParameters", Order=6)]
        public FlowActionCallInputParameter[] inputParameters {
            get {
                return this.inputParametersField;
            }
            set {
                this.inputParametersField = value;
                this.RaisePropertyChanged("inputParameters");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("outputParameters", Order=7)]
        public FlowActionCallOutputParameter[] outputParameters {
            get {
                return this.outputParametersField;
            }
            set {
                this.outputParametersField = value;
                this.RaisePropertyChanged("outputParameters");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool storeOutputAutomatically {
            get {
                return this.storeOutputAutomaticallyField;
            }
            set {
                this.storeOutputAutomaticallyField = value;
                this.RaisePropertyChanged("storeOutputAutomatically");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storeOutputAutomaticallySpecified {
            get {
                return this.storeOutputAutomaticallyFieldSpecified;
            }
            set {
                this.storeOutputAutomaticallyFieldSpecified = value;
                this.RaisePropertyChanged("storeOutputAutomaticallySpecified");
            }
        }
    }
}
