#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class SocialProfileSettings : Metadata {
        
        private bool enableSocialProfilesField;
        
        private bool enableSocialProfilesFieldSpecified;
        
        private bool isFacebookSocialProfilesDisabledField;
        
        private bool isFacebookSocialProfilesDisabledFieldSpecified;
        
        private bool isLinkedInSocialProfilesDisabledField;
        
        private bool isLinkedInSocialProfilesDisabledFieldSpecified;
        
        private bool isTwitterSocialProfilesDisabledField;
        
        private bool isTwitterSocialProfilesDisabledFieldSpecified;
        
        private bool isYouTubeSocialProfilesDisabledField;
        
        private bool isYouTubeSocialProfilesDisabledFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableSocialProfiles {
            get {
                return this.enableSocialProfilesField;
            }
            set {
                this.enableSocialProfilesField = value;
                this.RaisePropertyChanged("enableSocialProfiles");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSocialProfilesSpecified {
            get {
                return this.enableSocialProfilesFieldSpecified;
            }
            set {
                this.enableSocialProfilesFieldSpecified = value;
                this.RaisePropertyChanged("enableSocialProfilesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool isFacebookSocialProfilesDisabled {
            get {
                return this.isFacebookSocialProfilesDisabledField;
            }
            set {
                this.isFacebookSocialProfilesDisabledField = value;
                this.RaisePropertyChanged("isFacebookSocialProfilesDisabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isFacebookSocialProfilesDisabledSpecified {
            get {
                return this.isFacebookSocialProfilesDisabledFieldSpecified;
            }
            set {
                this.isFacebookSocialProfilesDisabledFieldSpecified = value;
                this.RaisePropertyChanged("isFacebookSocialProfilesDisabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isLinkedInSocialProfilesDisabled {
            get {
                return this.isLinkedInSocialProfilesDisabledField;
            }
            set {
                this.isLinkedInSocialProfilesDisabledField = value;
                this.RaisePropertyChanged("isLinkedInSocialProfilesDisabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLinkedInSocialProfilesDisabledSpecified {
            get {
                return this.isLinkedInSocialProfilesDisabledFieldSpecified;
            }
            set {
                this.isLinkedInSocialProfilesDisabledFieldSpecified = value;
                this.RaisePropertyChanged("isLinkedInSocialProfilesDisabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool isTwitterSocialProfilesDisabled {
            get {
                return this.isTwitterSocialProfilesDisabledField;
            }
            set {
                this.isTwitterSocialProfilesDisabledField = value;
                this.RaisePropertyChanged("isTwitterSocialProfilesDisabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTwitterSocialProfilesDisabledSpecified {
            get {
                return this.isTwitterSocialProfilesDisabledFieldSpecified;
            }
            set {
                this.isTwitterSocialProfilesDisabledFieldSpecified = value;
                this.RaisePropertyChanged("isTwitterSocialProfilesDisabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool isYouTubeSocialProfilesDisabled {
            get {
                return this.isYouTubeSocialProfilesDisabledField;
            }
            set {
                this.isYouTubeSocialProfilesDisabledField = value;
                this.RaisePropertyChanged("isYouTubeSocialProfilesDisabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isYouTubeSocialProfilesDisabledSpecified {
            get {
                return this.isYouTubeSocialProfilesDisabledFieldSpecified;
            }
            set {
                this.isYouTubeSocialProfilesDisabledFieldSpecified = value;
                this.RaisePropertyChanged("isYouTubeSocialProfilesDisabledSpecified");
            }
        }
    }
}
