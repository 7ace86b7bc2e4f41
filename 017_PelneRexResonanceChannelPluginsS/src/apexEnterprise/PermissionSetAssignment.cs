namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class PermissionSetAssignment : sObject {
        
        private User assigneeField;
        
        private string assigneeIdField;
        
        private System.DateTime? expirationDateField;
        
        private bool expirationDateFieldSpecified;
        
        private bool? isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private PermissionSet permissionSetField;
        
        private PermissionSetGroup permissionSetGroupField;
        
        private string permissionSetGroupIdField;
        
        private string permissionSetIdField;
        
        private System.DateTime? systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public User Assignee {
            get {
                return this.assigneeField;
            }
            set {
                this.assigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string AssigneeId {
            get {
                return this.assigneeIdField;
            }
            set {
                this.assigneeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.DateTime? ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public bool? IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public PermissionSet PermissionSet {
            get {
                return this.permissionSetField;
            }
            set {
                this.permissionSetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public PermissionSetGroup PermissionSetGroup {
            get {
                return this.permissionSetGroupField;
            }
            set {
                this.permissionSetGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string PermissionSetGroupId {
            get {
                return this.permissionSetGroupIdField;
            }
            set {
                this.permissionSetGroupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string PermissionSetId {
            get {
                return this.permissionSetIdField;
            }
            set {
                this.permissionSetIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.DateTime? SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }
    }
}
