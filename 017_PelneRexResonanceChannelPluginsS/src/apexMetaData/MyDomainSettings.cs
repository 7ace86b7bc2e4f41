namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class MyDomainSettings : Metadata {
        
        private bool canOnlyLoginWithMyDomainUrlField;
        
        private bool canOnlyLoginWithMyDomainUrlFieldSpecified;
        
        private bool doesApiLoginRequireOrgDomainField;
        
        private bool doesApiLoginRequireOrgDomainFieldSpecified;
        
        private bool enableNativeBrowserForAuthOnAndroidField;
        
        private bool enableNativeBrowserForAuthOnAndroidFieldSpecified;
        
        private bool enableNativeBrowserForAuthOnIosField;
        
        private bool enableNativeBrowserForAuthOnIosFieldSpecified;
        
        private string myDomainNameField;
        
        private OrgDomainProdSuffix myDomainSuffixField;
        
        private bool myDomainSuffixFieldSpecified;
        
        private bool use3rdPartyCookieBlockingCompatibleHostnamesField;
        
        private bool use3rdPartyCookieBlockingCompatibleHostnamesFieldSpecified;
        
        private bool useEdgeField;
        
        private bool useEdgeFieldSpecified;
        
        private bool useStabilizedMyDomainHostnamesField;
        
        private bool useStabilizedMyDomainHostnamesFieldSpecified;
        
        private bool useStabilizedSandboxMyDomainHostnamesField;
        
        private bool useStabilizedSandboxMyDomainHostnamesFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool canOnlyLoginWithMyDomainUrl {
            get {
                return this.canOnlyLoginWithMyDomainUrlField;
            }
            set {
                this.canOnlyLoginWithMyDomainUrlField = value;
                this.RaisePropertyChanged("canOnlyLoginWithMyDomainUrl");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canOnlyLoginWithMyDomainUrlSpecified {
            get {
                return this.canOnlyLoginWithMyDomainUrlFieldSpecified;
            }
            set {
                this.canOnlyLoginWithMyDomainUrlFieldSpecified = value;
                this.RaisePropertyChanged("canOnlyLoginWithMyDomainUrlSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool doesApiLoginRequireOrgDomain {
            get {
                return this.doesApiLoginRequireOrgDomainField;
            }
            set {
                this.doesApiLoginRequireOrgDomainField = value;
                this.RaisePropertyChanged("doesApiLoginRequireOrgDomain");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesApiLoginRequireOrgDomainSpecified {
            get {
                return this.doesApiLoginRequireOrgDomainFieldSpecified;
            }
            set {
                this.doesApiLoginRequireOrgDomainFieldSpecified = value;
                this.RaisePropertyChanged("doesApiLoginRequireOrgDomainSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableNativeBrowserForAuthOnAndroid {
            get {
                return this.enableNativeBrowserForAuthOnAndroidField;
            }
            set {
                this.enableNativeBrowserForAuthOnAndroidField = value;
                this.RaisePropertyChanged("enableNativeBrowserForAuthOnAndroid");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNativeBrowserForAuthOnAndroidSpecified {
            get {
                return this.enableNativeBrowserForAuthOnAndroidFieldSpecified;
            }
            set {
                this.enableNativeBrowserForAuthOnAndroidFieldSpecified = value;
                this.RaisePropertyChanged("enableNativeBrowserForAuthOnAndroidSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableNativeBrowserForAuthOnIos {
            get {
                return this.enableNativeBrowserForAuthOnIosField;
            }
            set {
                this.enableNativeBrowserForAuthOnIosField = value;
                this.RaisePropertyChanged("enableNativeBrowserForAuthOnIos");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNativeBrowserForAuthOnIosSpecified {
            get {
                return this.enableNativeBrowserForAuthOnIosFieldSpecified;
            }
            set {
                this.enableNativeBrowserForAuthOnIosFieldSpecified = value;
                this.RaisePropertyChanged("enableNativeBrowserForAuthOnIosSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string myDomainName {
            get {
                return this.myDomainNameField;
            }
            set {
                this.myDomainNameField = value;
                this.RaisePropertyChanged("myDomainName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public OrgDomainProdSuffix myDomainSuffix {
            get {
                return this.myDomainSuffixField;
            }
            set {
                this.myDomainSuffixField = value;
                this.RaisePropertyChanged("myDomainSuffix");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool myDomainSuffixSpecified {
            get {
                return this.myDomainSuffixFieldSpecified;
            }
            set {
                this.myDomainSuffixFieldSpecified = value;
                this.RaisePropertyChanged("myDomainSuffixSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool use3rdPartyCookieBlockingCompatibleHostnames {
            get {
                return this.use3rdPartyCookieBlockingCompatibleHostnamesField;
            }
            set {
                this.use3rdPartyCookieBlockingCompatibleHostnamesField = value;
                this.RaisePropertyChanged("use3rdPartyCookieBlockingCompatibleHostnames");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool use3rdPartyCookieBlockingCompatibleHostnamesSpecified {
            get {
                return this.use3rdPartyCookieBlockingCompatibleHostnamesFieldSpecified;
            }
            set {
                this.use3rdPartyCookieBlockingCompatibleHostnamesFieldSpecified = value;
                this.RaisePropertyChanged("use3rdPartyCookieBlockingCompatibleHostnamesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool useEdge {
            get {
                return this.useEdgeField;
            }
            set {
                this.useEdgeField = value;
                this.RaisePropertyChanged("useEdge");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useEdgeSpecified {
            get {
                return this.useEdgeFieldSpecified;
            }
            set {
                this.useEdgeFieldSpecified = value;
                this.RaisePropertyChanged("useEdgeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool useStabilizedMyDomainHostnames {
            get {
                return this.useStabilizedMyDomainHostnamesField;
            }
            set {
                this.useStabilizedMyDomainHostnamesField = value;
                this.RaisePropertyChanged("useStabilizedMyDomainHostnames");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useStabilizedMyDomainHostnamesSpecified {
            get {
                return this.useStabilizedMyDomainHostnamesFieldSpecified;
            }
            set {
                this.useStabilizedMyDomainHostnamesFieldSpecified = value;
                this.RaisePropertyChanged("useStabilizedMyDomainHostnamesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool useStabilizedSandboxMyDomainHostnames {
            get {
                return this.useStabilizedSandboxMyDomainHostnamesField;
            }
            set {
                this.useStabilizedSandboxMyDomainHostnamesField = value;
                this.RaisePropertyChanged("useStabilizedSandboxMyDomainHostnames");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useStabilizedSandboxMyDomainHostnamesSpecified {
            get {
                return this.useStabilizedSandboxMyDomainHostnamesFieldSpecified;
            }
            set {
                this.useStabilizedSandboxMyDomainHostnamesFieldSpecified = value;
                this.RaisePropertyChanged("useStabilizedSandboxMyDomainHostnamesSpecified");
            }
        }
    }
}
