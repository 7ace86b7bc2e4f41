#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class SiteSettings : Metadata {
        
        private bool enableProxyLoginICHeaderField;
        
        private bool enableProxyLoginICHeaderFieldSpecified;
        
        private bool enableSitesRecordReassignOrgPrefField;
        
        private bool enableSitesRecordReassignOrgPrefFieldSpecified;
        
        private bool enableTopicsInSitesField;
        
        private bool enableTopicsInSitesFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableProxyLoginICHeader {
            get {
                return this.enableProxyLoginICHeaderField;
            }
            set {
                this.enableProxyLoginICHeaderField = value;
                this.RaisePropertyChanged("enableProxyLoginICHeader");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableProxyLoginICHeaderSpecified {
            get {
                return this.enableProxyLoginICHeaderFieldSpecified;
            }
            set {
                this.enableProxyLoginICHeaderFieldSpecified = value;
                this.RaisePropertyChanged("enableProxyLoginICHeaderSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableSitesRecordReassignOrgPref {
            get {
                return this.enableSitesRecordReassignOrgPrefField;
            }
            set {
                this.enableSitesRecordReassignOrgPrefField = value;
                this.RaisePropertyChanged("enableSitesRecordReassignOrgPref");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSitesRecordReassignOrgPrefSpecified {
            get {
                return this.enableSitesRecordReassignOrgPrefFieldSpecified;
            }
            set {
                this.enableSitesRecordReassignOrgPrefFieldSpecified = value;
                this.RaisePropertyChanged("enableSitesRecordReassignOrgPrefSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableTopicsInSites {
            get {
                return this.enableTopicsInSitesField;
            }
            set {
                this.enableTopicsInSitesField = value;
                this.RaisePropertyChanged("enableTopicsInSites");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTopicsInSitesSpecified {
            get {
                return this.enableTopicsInSitesFieldSpecified;
            }
            set {
                this.enableTopicsInSitesFieldSpecified = value;
                this.RaisePropertyChanged("enableTopicsInSitesSpecified");
            }
        }
    }
}
