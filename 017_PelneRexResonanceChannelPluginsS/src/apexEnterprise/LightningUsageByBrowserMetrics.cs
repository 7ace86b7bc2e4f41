namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class LightningUsageByBrowserMetrics : sObject {
        
        private string browserField;
        
        private System.Nullable<int> eptBin3To5Field;
        
        private bool eptBin3To5FieldSpecified;
        
        private System.Nullable<int> eptBin5To8Field;
        
        private bool eptBin5To8FieldSpecified;
        
        private System.Nullable<int> eptBin8To10Field;
        
        private bool eptBin8To10FieldSpecified;
        
        private System.Nullable<int> eptBinOver10Field;
        
        private bool eptBinOver10FieldSpecified;
        
        private System.Nullable<int> eptBinUnder3Field;
        
        private bool eptBinUnder3FieldSpecified;
        
        private System.Nullable<System.DateTime> metricsDateField;
        
        private bool metricsDateFieldSpecified;
        
        private string pageNameField;
        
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
        public string Browser {
            get {
                return this.browserField;
            }
            set {
                this.browserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> EptBin3To5 {
            get {
                return this.eptBin3To5Field;
            }
            set {
                this.eptBin3To5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EptBin3To5Specified {
            get {
                return this.eptBin3To5FieldSpecified;
            }
            set {
                this.eptBin3To5FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> EptBin5To8 {
            get {
                return this.eptBin5To8Field;
            }
            set {
                this.eptBin5To8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EptBin5To8Specified {
            get {
                return this.eptBin5To8FieldSpecified;
            }
            set {
                this.eptBin5To8FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> EptBin8To10 {
            get {
                return this.eptBin8To10Field;
            }
            set {
                this.eptBin8To10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EptBin8To10Specified {
            get {
                return this.eptBin8To10FieldSpecified;
            }
            set {
                this.eptBin8To10FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> EptBinOver10 {
            get {
                return this.eptBinOver10Field;
            }
            set {
                this.eptBinOver10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EptBinOver10Specified {
            get {
                return this.eptBinOver10FieldSpecified;
            }
            set {
                this.eptBinOver10FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> EptBinUnder3 {
            get {
                return this.eptBinUnder3Field;
            }
            set {
                this.eptBinUnder3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EptBinUnder3Specified {
            get {
                return this.eptBinUnder3FieldSpecified;
            }
            set {
                this.eptBinUnder3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string PageName {
            get {
                return this.pageNameField;
            }
            set {
                this.pageNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
