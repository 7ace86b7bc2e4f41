namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class LightningUsageByPageMetrics : sObject {
        
        private System.Nullable<int> coresBin2To4Field;
        
        private bool coresBin2To4FieldSpecified;
        
        private System.Nullable<int> coresBin4To8Field;
        
        private bool coresBin4To8FieldSpecified;
        
        private System.Nullable<int> coresBinOver8Field;
        
        private bool coresBinOver8FieldSpecified;
        
        private System.Nullable<int> coresBinUnder2Field;
        
        private bool coresBinUnder2FieldSpecified;
        
        private System.Nullable<int> downlinkBin3To5Field;
        
        private bool downlinkBin3To5FieldSpecified;
        
        private System.Nullable<int> downlinkBin5To8Field;
        
        private bool downlinkBin5To8FieldSpecified;
        
        private System.Nullable<int> downlinkBin8To10Field;
        
        private bool downlinkBin8To10FieldSpecified;
        
        private System.Nullable<int> downlinkBinOver10Field;
        
        private bool downlinkBinOver10FieldSpecified;
        
        private System.Nullable<int> downlinkBinUnder3Field;
        
        private bool downlinkBinUnder3FieldSpecified;
        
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
        
        private System.Nullable<int> rttBin50To150Field;
        
        private bool rttBin50To150FieldSpecified;
        
        private System.Nullable<int> rttBinOver150Field;
        
        private bool rttBinOver150FieldSpecified;
        
        private System.Nullable<int> rttBinUnder50Field;
        
        private bool rttBinUnder50FieldSpecified;
        
        private System.Nullable<int> sumEPTField;
        
        private bool sumEPTFieldSpecified;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private System.Nullable<int> totalCountField;
        
        private bool totalCountFieldSpecified;
        
        private User userField;
        
        private string userIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> CoresBin2To4 {
            get {
                return this.coresBin2To4Field;
            }
            set {
                this.coresBin2To4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoresBin2To4Specified {
            get {
                return this.coresBin2To4FieldSpecified;
            }
            set {
                this.coresBin2To4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> CoresBin4To8 {
            get {
                return this.coresBin4To8Field;
            }
            set {
                this.coresBin4To8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoresBin4To8Specified {
            get {
                return this.coresBin4To8FieldSpecified;
            }
            set {
                this.coresBin4To8FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> CoresBinOver8 {
            get {
                return this.coresBinOver8Field;
            }
            set {
                this.coresBinOver8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoresBinOver8Specified {
            get {
                return this.coresBinOver8FieldSpecified;
            }
            set {
                this.coresBinOver8FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> CoresBinUnder2 {
            get {
                return this.coresBinUnder2Field;
            }
            set {
                this.coresBinUnder2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoresBinUnder2Specified {
            get {
                return this.coresBinUnder2FieldSpecified;
            }
            set {
                this.coresBinUnder2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> DownlinkBin3To5 {
            get {
                return this.downlinkBin3To5Field;
            }
            set {
                this.downlinkBin3To5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DownlinkBin3To5Specified {
            get {
                return this.downlinkBin3To5FieldSpecified;
            }
            set {
                this.downlinkBin3To5FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> DownlinkBin5To8 {
            get {
                return this.downlinkBin5To8Field;
            }
            set {
                this.downlinkBin5To8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DownlinkBin5To8Specified {
            get {
                return this.downlinkBin5To8FieldSpecified;
            }
            set {
                this.downlinkBin5To8FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> DownlinkBin8To10 {
            get {
                return this.downlinkBin8To10Field;
            }
            set {
                this.downlinkBin8To10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DownlinkBin8To10Specified {
            get {
                return this.downlinkBin8To10FieldSpecified;
            }
            set {
                this.downlinkBin8To10FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<int> DownlinkBinOver10 {
            get {
                return this.downlinkBinOver10Field;
            }
            set {
                this.downlinkBinOver10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DownlinkBinOver10Specified {
            get {
                return this.downlinkBinOver10FieldSpecified;
            }
            set {
                this.downlinkBinOver10FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> DownlinkBinUnder3 {
            get {
                return this.downlinkBinUnder3Field;
            }
            set {
                this.downlinkBinUnder3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DownlinkBinUnder3Specified {
            get {
                return this.downlinkBinUnder3FieldSpecified;
            }
            set {
                this.downlinkBinUnder3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string PageName {
            get {
                return this.pageNameField;
            }
            set {
                this.pageNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> RttBin50To150 {
            get {
                return this.rttBin50To150Field;
            }
            set {
                this.rttBin50To150Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RttBin50To150Specified {
            get {
                return this.rttBin50To150FieldSpecified;
            }
            set {
                this.rttBin50To150FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<int> RttBinOver150 {
            get {
                return this.rttBinOver150Field;
            }
            set {
                this.rttBinOver150Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RttBinOver150Specified {
            get {
                return this.rttBinOver150FieldSpecified;
            }
            set {
                this.rttBinOver150FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<int> RttBinUnder50 {
            get {
                return this.rttBinUnder50Field;
            }
            set {
                this.rttBinUnder50Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RttBinUnder50Specified {
            get {
                return this.rttBinUnder50FieldSpecified;
            }
            set {
                this.rttBinUnder50FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public User User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
}
