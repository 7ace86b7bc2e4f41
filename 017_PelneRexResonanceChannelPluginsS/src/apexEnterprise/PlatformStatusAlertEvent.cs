/*
 * Holds one PlatformStatusAlertEvent record for XmlSerializer, adding to the members inherited
 * from sObject. Most of its members are strings: error codes, component and service names,
 * identifiers and a subject. It also has two dates and two user references. Order fixes the
 * sequence from 0 to 19, and IsNullable lets a null string go out as xsi:nil. Only the two
 * DateTime values, CreatedDate and EventDate, have Specified flags gating their output. User is
 * typed as the base sObject while CreatedBy is typed as User, so the two references accept
 * different sets of objects.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class PlatformStatusAlertEvent : sObject {
        
        /// <summary>
        /// Error codes are held as plain strings, so any text is accepted and no code list is
        /// checked. ApiErrorCode and ExtendedErrorCode are independent fields.
        /// </summary>
        private string apiErrorCodeField;
        
        private string componentNameField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<global::System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;

        /// <summary>
        /// EventDate sits beside CreatedDate with its own flag, so a record can carry one date
        /// without the other. For example, EventDateSpecified true and CreatedDateSpecified false
        /// writes only EventDate.
        /// </summary>
        private System.Nullable<global::System.DateTime> eventDateField;

        private bool eventDateFieldSpecified;

        /// <summary>
        /// EventIdentifier, EventUuid, RelatedEventIdentifier, ReplayId and RequestId are all
        /// stored as strings with no format check. A value that is not a well-formed id passes
        /// through unchanged.
        /// </summary>
        private string eventIdentifierField;
        
        private string eventUuidField;
        
        private string extendedErrorCodeField;
        
        private string relatedEventIdentifierField;
        
        /// <summary>
        /// Kept as a string, so comparing two ReplayId values compares text: for instance, "10"
        /// sorts before "9".
        /// </summary>
        private string replayIdField;
        
        private string requestIdField;
        
        private string serviceJobIdField;
        
        private string serviceNameField;
        
        private string statusTypeField;
        
        private string subComponentNameField;
        
        private string subjectField;
        
        /// <summary>
        /// Typed as sObject rather than User, so it can hold any sObject-derived instance. When
        /// that instance is of a derived class, the XML element carries an xsi:type naming it, and
        /// the reader uses that to build the right class.
        /// </summary>
        private sObject userField;
        
        /// <summary>
        /// UserId and Username are separate strings and are not derived from the User object, so a
        /// record may carry any mix of the three.
        /// </summary>
        private string userIdField;
        
        private string usernameField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ApiErrorCode {
            get {
                return this.apiErrorCodeField;
            }
            set {
                this.apiErrorCodeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string ComponentName {
            get {
                return this.componentNameField;
            }
            set {
                this.componentNameField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<global::System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                // The serializer sets this to true when it reads a CreatedDate element. Code that
                // builds an event by hand must set it for the date to be sent.
                this.createdDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<global::System.DateTime> EventDate {
            get {
                return this.eventDateField;
            }
            set {
                this.eventDateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventDateSpecified {
            get {
                return this.eventDateFieldSpecified;
            }
            set {
                // Same gate for EventDate: with the flag false, the stored value is skipped on
                // output, so assigning EventDate alone sends nothing.
                this.eventDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string EventIdentifier {
            get {
                return this.eventIdentifierField;
            }
            set {
                this.eventIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string EventUuid {
            get {
                return this.eventUuidField;
            }
            set {
                this.eventUuidField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string ExtendedErrorCode {
            get {
                return this.extendedErrorCodeField;
            }
            set {
                this.extendedErrorCodeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string RelatedEventIdentifier {
            get {
                return this.relatedEventIdentifierField;
            }
            set {
                this.relatedEventIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string ReplayId {
            // Strings have no Specified flag, so a null ReplayId is still written, as an xsi:nil
            // element, because IsNullable=true.
            get {
                return this.replayIdField;
            }
            set {
                this.replayIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string RequestId {
            get {
                return this.requestIdField;
            }
            set {
                this.requestIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string ServiceJobId {
            get {
                return this.serviceJobIdField;
            }
            set {
                this.serviceJobIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string ServiceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string StatusType {
            get {
                return this.statusTypeField;
            }
            set {
                this.statusTypeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string SubComponentName {
            get {
                return this.subComponentNameField;
            }
            set {
                this.subComponentNameField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public sObject User {
            // The getter returns the base type, so callers who need a User must cast or test with
            // 'is'. A direct cast fails when the stored object is of another class.
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string Username {
            // Username is the last element, at Order=19. A new property written after it needs an
            // Order of 20 or more, since XmlSerializer rejects a type where some elements have an
            // Order and others do not.
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
    }
}
