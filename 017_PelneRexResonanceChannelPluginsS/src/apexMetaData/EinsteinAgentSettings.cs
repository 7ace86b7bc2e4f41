namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class EinsteinAgentSettings : Metadata
    {
        
        private bool einsteinAgentRecommendationsField;

        private bool einsteinAgentRecommendationsFieldSpecified;

        private bool reRunAttributeBasedRulesField;

        private bool reRunAttributeBasedRulesFieldSpecified;

        private bool runAssignmentRulesField;

        private bool runAssignmentRulesFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool einsteinAgentRecommendations
        {
            get
            {
                return this.einsteinAgentRecommendationsField;
            }
            set
            {
                this.einsteinAgentRecommendationsField = value;
                this.RaisePropertyChanged("einsteinAgentRecommendations");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool einsteinAgentRecommendationsSpecified
        {
            get
            {
                return this.einsteinAgentRecommendationsFieldSpecified;
            }
            set
            {
                this.einsteinAgentRecommendationsFieldSpecified = value;
                this.RaisePropertyChanged("einsteinAgentRecommendationsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool reRunAttributeBasedRules
        {
            get
            {
                return this.reRunAttributeBasedRulesField;
            }
            set
            {
                this.reRunAttributeBasedRulesField = value;
                this.RaisePropertyChanged("reRunAttributeBasedRules");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reRunAttributeBasedRulesSpecified
        {
            get
            {
                return this.reRunAttributeBasedRulesFieldSpecified;
            }
            set
            {
                this.reRunAttributeBasedRulesFieldSpecified = value;
                this.RaisePropertyChanged("reRunAttributeBasedRulesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool runAssignmentRules
        {
            get
            {
                return this.runAssignmentRulesField;
            }
            set
            {
                this.runAssignmentRulesField = value;
                this.RaisePropertyChanged("runAssignmentRules");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool runAssignmentRulesSpecified
        {
            get
            {
                return this.runAssignmentRulesFieldSpecified;
            }
            set
            {
                this.runAssignmentRulesFieldSpecified = value;
                this.RaisePropertyChanged("runAssignmentRulesSpecified");
            }
        }
    }
}
