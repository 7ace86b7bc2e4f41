namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Diagnostics;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class Workflow : Metadata {
        
        private WorkflowAlert[] alertsField;
        
        private WorkflowFieldUpdate[] fieldUpdatesField;
        
        private WorkflowFlowAction[] flowActionsField;
        
        private WorkflowKnowledgePublish[] knowledgePublishesField;
        
        private WorkflowOutboundMessage[] outboundMessagesField;
        
        private WorkflowRule[] rulesField;
        
        private WorkflowSend[] sendField;
        
        private WorkflowTask[] tasksField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alerts", Order=0)]
        public WorkflowAlert[] alerts {
            get {
                return this.alertsField;
            }
            set {
                this.alertsField = value;
                this.RaisePropertyChanged("alerts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fieldUpdates", Order=1)]
        public WorkflowFieldUpdate[] fieldUpdates {
            get {
                return this.fieldUpdatesField;
            }
            set {
                this.fieldUpdatesField = value;
                this.RaisePropertyChanged("fieldUpdates");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flowActions", Order=2)]
        public WorkflowFlowAction[] flowActions {
            get {
                return this.flowActionsField;
            }
            set {
                this.flowActionsField = value;
                this.RaisePropertyChanged("flowActions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("knowledgePublishes", Order=3)]
        public WorkflowKnowledgePublish[] knowledgePublishes {
            get {
                return this.knowledgePublishesField;
            }
            set {
                this.knowledgePublishesField = value;
                this.RaisePropertyChanged("knowledgePublishes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("outboundMessages", Order=4)]
        public WorkflowOutboundMessage[] outboundMessages {
            get {
                return this.outboundMessagesField;
            }
            set {
                this.outboundMessagesField = value;
                this.RaisePropertyChanged("outboundMessages");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rules", Order=5)]
        public WorkflowRule[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
                this.RaisePropertyChanged("rules");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("send", Order=6)]
        public WorkflowSend[] send {
            get {
                return this.sendField;
            }
            set {
                this.sendField = value;
                this.RaisePropertyChanged("send");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tasks", Order=7)]
        public WorkflowTask[] tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
                this.RaisePropertyChanged("tasks");
            }
        }
    }
}
