namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class DashboardMobileSettings : System.ComponentModel.INotifyPropertyChanged {

        private bool enableDashboardIPadAppField;

        private bool enableDashboardIPadAppFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool enableDashboardIPadApp {
            get {
                return this.enableDashboardIPadAppField;
            }
            set {
                this.enableDashboardIPadAppField = value;
                this.RaisePropertyChanged("enableDashboardIPadApp");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDashboardIPadAppSpecified {
            get {
                return this.enableDashboardIPadAppFieldSpecified;
            }
            set {
                this.enableDashboardIPadAppFieldSpecified = value;
                this.RaisePropertyChanged("enableDashboardIPadAppSpecified");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
