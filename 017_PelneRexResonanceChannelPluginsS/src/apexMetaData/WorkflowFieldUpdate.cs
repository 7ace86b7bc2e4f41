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
    public class WorkflowFieldUpdate : WorkflowAction {
        
        private string descriptionField;
        
        private string fieldField;
        
        private string formulaField;
        
        private string literalValueField;
        
        private string lookupValueField;
        
        private LookupValueType lookupValueTypeField;
        
        private bool lookupValueTypeFieldSpecified;
        
        private string nameField;
        
        private bool notifyAssigneeField;
        
        private FieldUpdateOperation operationField;
        
        private bool protectedField;
        
        private bool reevaluateOnChangeField;
        
        private bool reevaluateOnChangeFieldSpecified;
        
        private string targetObjectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
                this.RaisePropertyChanged("field");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string formula {
            get {
                return this.formulaField;
            }
            set {
                this.formulaField = value;
                this.RaisePropertyChanged("formula");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string literalValue {
            get {
                return this.literalValueField;
            }
            set {
                this.literalValueField = value;
                this.RaisePropertyChanged("literalValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string lookupValue {
            get {
                return this.lookupValueField;
            }
            set {
                this.lookupValueField = value;
                this.RaisePropertyChanged("lookupValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LookupValueType lookupValueType {
            get {
                return this.lookupValueTypeField;
            }
            set {
                this.lookupValueTypeField = value;
                this.RaisePropertyChanged("lookupValueType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lookupValueTypeSpecified {
            get {
                return this.lookupValueTypeFieldSpecified;
            }
            set {
                this.lookupValueTypeFieldSpecified = value;
                this.RaisePropertyChanged("lookupValueTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool notifyAssignee {
            get {
                return this.notifyAssigneeField;
            }
            set {
                this.notifyAssigneeField = value;
                this.RaisePropertyChanged("notifyAssignee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public FieldUpdateOperation operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
                this.RaisePropertyChanged("operation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool @protected {
            get {
                return this.protectedField;
            }
            set {
                this.protectedField = value;
                this.RaisePropertyChanged("protected");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool reevaluateOnChange {
            get {
                return this.reevaluateOnChangeField;
            }
            set {
                this.reevaluateOnChangeField = value;
                this.RaisePropertyChanged("reevaluateOnChange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reevaluateOnChangeSpecified {
            get {
                return this.reevaluateOnChangeFieldSpecified;
            }
            set {
                this.reevaluateOnChangeFieldSpecified = value;
                this.RaisePropertyChanged("reevaluateOnChangeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string targetObject {
            get {
                return this.targetObjectField;
            }
            set {
                this.targetObjectField = value;
                this.RaisePropertyChanged("targetObject");
            }
        }
    }
}
