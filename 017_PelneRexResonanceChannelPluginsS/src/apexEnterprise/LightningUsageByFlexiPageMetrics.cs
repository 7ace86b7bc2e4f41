namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class LightningUsageByFlexiPageMetrics : sObject {
        
        private string flexiPageNameOrIdField;
        
        private string flexiPageTypeField;
        
        private System.Nullable<System.DateTime> metricsDateField;
        
        private bool metricsDateFieldSpecified;
        
        private System.Nullable<int> recordCountEPTField;
        
        private bool recordCountEPTFieldSpecified;
        
        private System.Nullable<int> sumEPTField;
        
        private bool sumEPTFieldSpecified;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private System.Nullable<int> totalCountField;
        
        private bool totalCountFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string FlexiPageNameOrId {
            get {
                return this.flexiPageNameOrIdField;
            }
            set {
                this.flexiPageNameOrIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string FlexiPageType {
            get {
                return this.flexiPageTypeField;
            }
            set {
                this.flexiPageTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> MetricsDate {
            get {
                return this.metricsDateField;
            }
            set {
                this.metricsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetricsDateSpecified {
            get {
                return this.metricsDateFieldSpecified;
            }
            set {
                this.metricsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> RecordCountEPT {
            get {
                return this.recordCountEPTField;
            }
            set {
                this.recordCountEPTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecordCountEPTSpecified {
            get {
                return this.recordCountEPTFieldSpecified;
            }
            set {
                this.recordCountEPTFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> SumEPT {
            get {
                return this.sumEPTField;
            }
            set {
                this.sumEPTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumEPTSpecified {
            get {
                return this.sumEPTFieldSpecified;
            }
            set {
                this.sumEPTFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> TotalCount {
            get {
                return this.totalCountField;
            }
            set {
                this.totalCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalCountSpecified {
            get {
                return this.totalCountFieldSpecified;
            }
            set {
                this.totalCountFieldSpecified = value;
            }
        }
    }
}
