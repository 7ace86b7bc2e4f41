namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class QueueMembers : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] publicGroupsField;
        
        private string[] roleAndSubordinatesField;
        
        private string[] roleAndSubordinatesInternalField;
        
        private string[] rolesField;
        
        private string[] usersField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("publicGroup", IsNullable=false)]
        public string[] publicGroups {
            get {
                return this.publicGroupsField;
            }
            set {
                this.publicGroupsField = value;
                this.RaisePropertyChanged("publicGroups");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("roleAndSubordinate", IsNullable=false)]
        public string[] roleAndSubordinates {
            get {
                return this.roleAndSubordinatesField;
            }
            set {
                this.roleAndSubordinatesField = value;
                this.RaisePropertyChanged("roleAndSubordinates");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("roleAndSubordinateInternal", IsNullable=false)]
        public string[] roleAndSubordinatesInternal {
            get {
                return this.roleAndSubordinatesInternalField;
            }
            set {
                this.roleAndSubordinatesInternalField = value;
                this.RaisePropertyChanged("roleAndSubordinatesInternal");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("role", IsNullable=false)]
        public string[] roles {
            get {
                return this.rolesField;
            }
            set {
                this.rolesField = value;
                this.RaisePropertyChanged("roles");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("user", IsNullable=false)]
        public string[] users {
            get {
                return this.usersField;
            }
            set {
                this.usersField = value;
                this.RaisePropertyChanged("users");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
