/*
 * Holds two dates, an external id, a name and a 64-bit value for one PlatformEventUsageMetric
 * record, which XmlSerializer reads and writes, adding to the members inherited from sObject. Each
 * of the three Nullable values is written only while its XmlIgnore'd Specified flag is true, and
 * Order fixes the element sequence from 0 to 4.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class PlatformEventUsageMetric : sObject {
        
        /// <summary>
        /// EndDate is not checked against StartDate. The class stores whatever the XML or caller
        /// supplies, including an end that comes before the start.
        /// </summary>
        private System.Nullable<global::System.DateTime> endDateField;

        private bool endDateFieldSpecified;

        private string externalIdField;
        
        private string nameField;
        
        private System.Nullable<global::System.DateTime> startDateField;

        private bool startDateFieldSpecified;

        /// <summary>
        /// Typed long rather than int, so values beyond 2,147,483,647 fit. For example,
        /// 3,000,000,000 round-trips intact, which an int field could not hold.
        /// </summary>
        private System.Nullable<long> valueField;

        private bool valueFieldSpecified;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<global::System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<global::System.DateTime> StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<long> Value {
            get {
                return this.valueField;
            }
            set {
                // Setting Value leaves ValueSpecified unchanged. With the flag false, a stored 0
                // and a stored null both produce no element.
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            // The serializer sets this flag to true when it reads a Value element. So after
            // reading, ValueSpecified true with Value null means the element came as xsi:nil.
            get {
                return this.valueFieldSpecified;
            }
            set {
                this.valueFieldSpecified = value;
            }
        }
    }
}
