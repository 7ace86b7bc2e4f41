namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class PicklistValueInfo : sObject {
        
        private string durableIdField;
        
        private EntityParticle entityParticleField;
        
        private string entityParticleIdField;
        
        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private System.Nullable<bool> isDefaultValueField;
        
        private bool isDefaultValueFieldSpecified;
        
        private string labelField;
        
        private string validForField;
        
        private string valueField;
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string DurableId {
            get {
                return this.durableIdField;
            }
            set {
                this.durableIdField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public EntityParticle EntityParticle {
            get {
                return this.entityParticleField;
            }
            set {
                this.entityParticleField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string EntityParticleId {
            get {
                return this.entityParticleIdField;
            }
            set {
                this.entityParticleIdField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> IsDefaultValue {
            get {
                return this.isDefaultValueField;
            }
            set {
                this.isDefaultValueField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDefaultValueSpecified {
            get {
                return this.isDefaultValueFieldSpecified;
            }
            set {
                this.isDefaultValueFieldSpecified = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ValidFor {
            get {
                return this.validForField;
            }
            set {
                this.validForField = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
