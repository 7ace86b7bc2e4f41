namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class UIObjectRelationConfig : Metadata
    {
        private UIObjectRelationFieldConfig[] uIObjectRelationFieldConfigsField;
        
        private string contextObjectField;
        
        private string contextObjectRecordTypeField;
        
        private string directRelationshipFieldField;
        
        private string indirectObjectContextFieldField;
        
        private string indirectObjectRelatedFieldField;
        
        private string indirectRelationshipObjectField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private string masterLabelField;
        
        private string relatedObjectField;

        private string relatedObjectRecordTypeField;

        private ObjectRelationshipType relationshipTypeField;

        [System.Xml.Serialization.XmlElementAttribute("UIObjectRelationFieldConfigs", Order=0)]
        public UIObjectRelationFieldConfig[] UIObjectRelationFieldConfigs {
            get {
                return this.uIObjectRelationFieldConfigsField;
            }
            set {
                this.uIObjectRelationFieldConfigsField = value;
                this.RaisePropertyChanged("UIObjectRelationFieldConfigs");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string contextObject {
            get {
                return this.contextObjectField;
            }
            set {
                this.contextObjectField = value;
                this.RaisePropertyChanged("contextObject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string contextObjectRecordType {
            get {
                return this.contextObjectRecordTypeField;
            }
            set {
                this.contextObjectRecordTypeField = value;
                this.RaisePropertyChanged("contextObjectRecordType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string directRelationshipField {
            get {
                return this.directRelationshipFieldField;
            }
            set {
                this.directRelationshipFieldField = value;
                this.RaisePropertyChanged("directRelationshipField");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string indirectObjectContextField {
            get {
                return this.indirectObjectContextFieldField;
            }
            set {
                this.indirectObjectContextFieldField = value;
                this.RaisePropertyChanged("indirectObjectContextField");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string indirectObjectRelatedField {
            get {
                return this.indirectObjectRelatedFieldField;
            }
            set {
                this.indirectObjectRelatedFieldField = value;
                this.RaisePropertyChanged("indirectObjectRelatedField");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string indirectRelationshipObject {
            get {
                return this.indirectRelationshipObjectField;
            }
            set {
                this.indirectRelationshipObjectField = value;
                this.RaisePropertyChanged("indirectRelationshipObject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
                this.RaisePropertyChanged("isActive");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
                this.RaisePropertyChanged("isActiveSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string relatedObject {
            get {
                return this.relatedObjectField;
            }
            set {
                this.relatedObjectField = value;
                this.RaisePropertyChanged("relatedObject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string relatedObjectRecordType {
            get {
                return this.relatedObjectRecordTypeField;
            }
            set {
                this.relatedObjectRecordTypeField = value;
                this.RaisePropertyChanged("relatedObjectRecordType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ObjectRelationshipType relationshipType {
            get {
                return this.relationshipTypeField;
            }
            set {
                this.relationshipTypeField = value;
                this.RaisePropertyChanged("relationshipType");
            }
        }
    }
}
