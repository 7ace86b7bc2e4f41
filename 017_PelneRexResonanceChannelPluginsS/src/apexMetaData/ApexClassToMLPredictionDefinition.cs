/*
 * Defines XmlSerializer data classes for metadata records in the XML namespace named on each type,
 * plus the nested values those records carry. Each class keeps one private backing field per
 * property; every setter stores the value and then announces the property name through
 * RaisePropertyChanged, so bound listeners see the new value. Classes deriving from Metadata use
 * the notifier they inherit, while MatchingRuleItem, ManagedContentNodeType and MLFilter derive
 * from object and declare their own PropertyChanged event. On output, the serializer writes
 * elements in each class's Order sequence and uses the XmlIgnore'd "Specified" flags to decide
 * whether optional members appear at all.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <summary>
    /// ApexClass adds an API version, package version list and status after whatever
    /// MetadataWithContent writes, since XmlSerializer emits base-type members before a derived
    /// type's own elements. Every serialized member here carries an Order value, as XmlSerializer
    /// requires: once one member of a type uses Order, all its element members must use it or
    /// building the serializer fails.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ApexClass : MetadataWithContent {
        
        /// <summary>
        /// A double has no companion Specified flag, so it is written on every serialization; an
        /// untouched instance sends 0, and a value of 48.0 is written as "48".
        /// </summary>
        private double apiVersionField;
        
        private PackageVersion[] packageVersionsField;
        
        private ApexCodeUnitStatus statusField;

        /// <summary>
        /// Because there is no apiVersionSpecified member, callers cannot suppress this element;
        /// set it explicitly before sending, or a 0 goes out with the record.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double apiVersion {
            get {
                return this.apiVersionField;
            }
            set {
                this.apiVersionField = value;
                // The field is assigned before the notification fires, so a handler reading
                // apiVersion inside the callback gets the value just set, not the old one.
                this.RaisePropertyChanged("apiVersion");
            }
        }
        
        /// <summary>
        /// Naming the XmlElement on an array makes each entry a repeated sibling
        /// &lt;packageVersions&gt; element with no wrapper element around them; a null array and an
        /// empty array both produce no elements, and reading a document with no such elements
        /// leaves the property null.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("packageVersions", Order=1)]
        public PackageVersion[] packageVersions {
            get {
                return this.packageVersionsField;
            }
            set {
                this.packageVersionsField = value;
                this.RaisePropertyChanged("packageVersions");
            }
        }
        
        /// <summary>
        /// status has no Specified flag, so whether it is written depends only on its own value and
        /// type, not on a separate switch.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ApexCodeUnitStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
    }
    
    /// <summary>
    /// MeetingsSettings holds three optional boolean switches; each is paired with a Specified flag
    /// so that false can be sent explicitly or the setting left out of the document entirely.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class MeetingsSettings : Metadata {
        
        /// <summary>
        /// Holds the switch value itself; it reaches the XML only when
        /// enableSalesforceMeetingsFieldSpecified is also true.
        /// </summary>
        private bool enableSalesforceMeetingsField;
        
        /// <summary>
        /// XmlSerializer reads the enableSalesforceMeetingsSpecified property by naming convention:
        /// while it is false the element is omitted on write, and on read it is set to true when
        /// the element is present.
        /// </summary>
        private bool enableSalesforceMeetingsFieldSpecified;
        
        private bool enableSalesforceMeetingsSyncCheckField;
        
        private bool enableSalesforceMeetingsSyncCheckFieldSpecified;
        
        private bool enableZoomVideoConferenceField;
        
        private bool enableZoomVideoConferenceFieldSpecified;

        /// <summary>
        /// Setting only this property does not send it. For example, enableSalesforceMeetings =
        /// true with enableSalesforceMeetingsSpecified left false writes no element; setting both
        /// writes &lt;enableSalesforceMeetings&gt;true&lt;/enableSalesforceMeetings&gt;.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableSalesforceMeetings {
            get {
                return this.enableSalesforceMeetingsField;
            }
            set {
                this.enableSalesforceMeetingsField = value;
                this.RaisePropertyChanged("enableSalesforceMeetings");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself from becoming an element while leaving it visible to the
        /// serializer's Specified-name lookup; removing the attribute would add a stray element and
        /// break the pairing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSalesforceMeetingsSpecified {
            get {
                return this.enableSalesforceMeetingsFieldSpecified;
            }
            set {
                this.enableSalesforceMeetingsFieldSpecified = value;
                // The flag raises its own notification under the "...Specified" name, so listeners
                // watching the value do not hear when only its presence flag changes.
                this.RaisePropertyChanged("enableSalesforceMeetingsSpecified");
            }
        }
        
        /// <summary>
        /// Written second, and only when enableSalesforceMeetingsSyncCheckSpecified is true; a read
        /// that lacks this element leaves it false and its flag false.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableSalesforceMeetingsSyncCheck {
            get {
                return this.enableSalesforceMeetingsSyncCheckField;
            }
            set {
                this.enableSalesforceMeetingsSyncCheckField = value;
                this.RaisePropertyChanged("enableSalesforceMeetingsSyncCheck");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSalesforceMeetingsSyncCheckSpecified {
            get {
                return this.enableSalesforceMeetingsSyncCheckFieldSpecified;
            }
            set {
                this.enableSalesforceMeetingsSyncCheckFieldSpecified = value;
                this.RaisePropertyChanged("enableSalesforceMeetingsSyncCheckSpecified");
            }
        }
        
        /// <summary>
        /// Last element of this type; as with the two above, sending false needs
        /// enableZoomVideoConferenceSpecified = true, otherwise false and "not sent" look the same
        /// to the receiver.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableZoomVideoConference {
            get {
                return this.enableZoomVideoConferenceField;
            }
            set {
                this.enableZoomVideoConferenceField = value;
                this.RaisePropertyChanged("enableZoomVideoConference");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableZoomVideoConferenceSpecified {
            get {
                return this.enableZoomVideoConferenceFieldSpecified;
            }
            set {
                this.enableZoomVideoConferenceFieldSpecified = value;
                this.RaisePropertyChanged("enableZoomVideoConferenceSpecified");
            }
        }
    }
    
    /// <summary>
    /// MatchingRules is a container whose only own content is a flat run of &lt;matchingRules&gt;
    /// elements, one per MatchingRule, following the base Metadata members.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class MatchingRules : Metadata {
        
        private MatchingRule[] matchingRulesField;

        /// <summary>
        /// Each array entry is written as a full MatchingRule element in array order; a null or
        /// empty array writes none, so callers that need to send an empty set cannot tell it apart
        /// from an omitted one here.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("matchingRules", Order=0)]
        public MatchingRule[] matchingRules {
            get {
                return this.matchingRulesField;
            }
            set {
                this.matchingRulesField = value;
                this.RaisePropertyChanged("matchingRules");
            }
        }
    }
    
    /// <summary>
    /// MatchingRule describes one rule: optional text fields, the list of field-level items it
    /// compares, and a status written on every serialization.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class MatchingRule : Metadata {
        
        /// <summary>
        /// Reference-type strings need no Specified flag: a null value means the element is left
        /// out, while an empty string writes an empty element.
        /// </summary>
        private string booleanFilterField;
        
        private string descriptionField;
        
        private string labelField;
        
        private MatchingRuleItem[] matchingRuleItemsField;
        
        private MatchingRuleStatus ruleStatusField;

        /// <summary>
        /// booleanFilter is carried as plain text; nothing in this class parses or checks it
        /// against the item list.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string booleanFilter {
            get {
                return this.booleanFilterField;
            }
            set {
                this.booleanFilterField = value;
                this.RaisePropertyChanged("booleanFilter");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }
        
        /// <summary>
        /// Items are written in array order as repeated &lt;matchingRuleItems&gt; elements; reading
        /// them back yields an array in document order.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("matchingRuleItems", Order=3)]
        public MatchingRuleItem[] matchingRuleItems {
            get {
                return this.matchingRuleItemsField;
            }
            set {
                this.matchingRuleItemsField = value;
                this.RaisePropertyChanged("matchingRuleItems");
            }
        }
        
        /// <summary>
        /// ruleStatus has no Specified flag, so it is always governed by its own value alone and
        /// sits last among this type's elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public MatchingRuleStatus ruleStatus {
            get {
                return this.ruleStatusField;
            }
            set {
                this.ruleStatusField = value;
                this.RaisePropertyChanged("ruleStatus");
            }
        }
    }
    
    /// <summary>
    /// MatchingRuleItem is a nested value rather than a Metadata record, so it derives from object
    /// and declares its own PropertyChanged event and RaisePropertyChanged helper with the same
    /// behaviour the Metadata-derived classes rely on.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class MatchingRuleItem : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Sent only when blankValueBehaviorSpecified is true; otherwise the element is dropped and
        /// the receiver's own default applies.
        /// </summary>
        private BlankValueBehavior blankValueBehaviorField;
        
        private bool blankValueBehaviorFieldSpecified;
        
        private string fieldNameField;
        
        private MatchingMethod matchingMethodField;
        
        /// <summary>
        /// With blankValueBehaviorSpecified false this element is skipped even if a value was
        /// assigned; after a read, the flag tells whether the document actually contained it.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BlankValueBehavior blankValueBehavior {
            get {
                return this.blankValueBehaviorField;
            }
            set {
                this.blankValueBehaviorField = value;
                this.RaisePropertyChanged("blankValueBehavior");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blankValueBehaviorSpecified {
            get {
                return this.blankValueBehaviorFieldSpecified;
            }
            set {
                this.blankValueBehaviorFieldSpecified = value;
                this.RaisePropertyChanged("blankValueBehaviorSpecified");
            }
        }
        
        /// <summary>
        /// fieldName is a string, so a null value omits the element and a non-null one is written
        /// between blankValueBehavior and matchingMethod.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string fieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
                this.RaisePropertyChanged("fieldName");
            }
        }
        
        /// <summary>
        /// matchingMethod has no Specified flag, so its presence depends only on its value, and it
        /// is written last.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MatchingMethod matchingMethod {
            get {
                return this.matchingMethodField;
            }
            set {
                this.matchingMethodField = value;
                this.RaisePropertyChanged("matchingMethod");
            }
        }
        
        /// <summary>
        /// Field-like event; handlers attach and detach through the compiler-generated add and
        /// remove accessors, and RaisePropertyChanged below is the only place in this class that
        /// invokes it.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Every setter in this class calls this with a literal that matches the property's name,
        /// which is what data-binding listeners compare against; renaming a property without its
        /// literal leaves listeners hearing the old name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local before testing it means a handler removed on another
            // thread between the null check and the call cannot turn the invocation into a null
            // dereference.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the delegate is null and the setter finishes silently; a new
            // PropertyChangedEventArgs is allocated only when someone is listening.
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// ManagedTopics wraps a list of ManagedTopic records, written as repeated &lt;managedTopic&gt;
    /// elements after the base members.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ManagedTopics : Metadata {
        
        private ManagedTopic[] managedTopicField;

        /// <summary>
        /// The element name is singular while the property holds an array; each entry becomes one
        /// &lt;managedTopic&gt; sibling, and a null or empty array writes nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("managedTopic", Order=0)]
        public ManagedTopic[] managedTopic {
            get {
                return this.managedTopicField;
            }
            set {
                this.managedTopicField = value;
                this.RaisePropertyChanged("managedTopic");
            }
        }
    }
    
    /// <summary>
    /// ManagedTopic carries a topic's type, name, parent name, position and description; all but
    /// position are strings and vanish from the XML when null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ManagedTopic : Metadata {
        
        private string managedTopicTypeField;
        
        private string nameField;
        
        private string parentNameField;
        
        /// <summary>
        /// An int without a Specified flag, so position is written on every serialization; an
        /// untouched instance sends 0.
        /// </summary>
        private int positionField;
        
        private string topicDescriptionField;

        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string managedTopicType {
            get {
                return this.managedTopicTypeField;
            }
            set {
                this.managedTopicTypeField = value;
                this.RaisePropertyChanged("managedTopicType");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        /// <summary>
        /// parentName is stored as given; this class does not check that it names another topic in
        /// the same list.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string parentName {
            get {
                return this.parentNameField;
            }
            set {
                this.parentNameField = value;
                this.RaisePropertyChanged("parentName");
            }
        }
        
        /// <summary>
        /// Because position is always emitted, a caller that never sets it sends
        /// &lt;position&gt;0&lt;/position&gt; rather than leaving the element out.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
                this.RaisePropertyChanged("position");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string topicDescription {
            get {
                return this.topicDescriptionField;
            }
            set {
                this.topicDescriptionField = value;
                this.RaisePropertyChanged("topicDescription");
            }
        }
    }
    
    /// <summary>
    /// ManagedContentType groups a description, developer name and master label with the list of
    /// node types that make up the content type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ManagedContentType : Metadata {
        
        private string descriptionField;
        
        private string developerNameField;
        
        private ManagedContentNodeType[] managedContentNodeTypesField;
        
        private string masterLabelField;

        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string developerName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
                this.RaisePropertyChanged("developerName");
            }
        }
        
        /// <summary>
        /// Node types are written in array order as repeated &lt;managedContentNodeTypes&gt;
        /// elements between developerName and masterLabel, as fixed by the Order values.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("managedContentNodeTypes", Order=2)]
        public ManagedContentNodeType[] managedContentNodeTypes {
            get {
                return this.managedContentNodeTypesField;
            }
            set {
                this.managedContentNodeTypesField = value;
                this.RaisePropertyChanged("managedContentNodeTypes");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
    }
    
    /// <summary>
    /// ManagedContentNodeType is a nested value, not a Metadata record, and so carries its own
    /// PropertyChanged event; its two booleans are optional through Specified flags while nodeType
    /// has none.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ManagedContentNodeType : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        private string helpTextField;
        
        /// <summary>
        /// isLocalizable reaches the XML only together with isLocalizableFieldSpecified; the pair
        /// lets a caller distinguish "explicitly false" from "not given".
        /// </summary>
        private bool isLocalizableField;
        
        private bool isLocalizableFieldSpecified;
        
        private bool isRequiredField;
        
        private bool isRequiredFieldSpecified;
        
        private string nodeLabelField;
        
        private string nodeNameField;
        
        private MCNodeType nodeTypeField;
        
        private string placeholderTextField;
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string helpText {
            get {
                return this.helpTextField;
            }
            set {
                this.helpTextField = value;
                this.RaisePropertyChanged("helpText");
            }
        }
        
        /// <summary>
        /// Example: isLocalizable = false with isLocalizableSpecified = true writes
        /// &lt;isLocalizable&gt;false&lt;/isLocalizable&gt;; with the flag false nothing is written
        /// and the receiver decides.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool isLocalizable {
            get {
                return this.isLocalizableField;
            }
            set {
                this.isLocalizableField = value;
                this.RaisePropertyChanged("isLocalizable");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLocalizableSpecified {
            get {
                return this.isLocalizableFieldSpecified;
            }
            set {
                this.isLocalizableFieldSpecified = value;
                this.RaisePropertyChanged("isLocalizableSpecified");
            }
        }
        
        /// <summary>
        /// Same pattern as isLocalizable: isRequired is sent only while isRequiredSpecified is
        /// true, and a read sets that flag when the element appears.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isRequired {
            get {
                return this.isRequiredField;
            }
            set {
                this.isRequiredField = value;
                this.RaisePropertyChanged("isRequired");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRequiredSpecified {
            get {
                return this.isRequiredFieldSpecified;
            }
            set {
                this.isRequiredFieldSpecified = value;
                this.RaisePropertyChanged("isRequiredSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string nodeLabel {
            get {
                return this.nodeLabelField;
            }
            set {
                this.nodeLabelField = value;
                this.RaisePropertyChanged("nodeLabel");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string nodeName {
            get {
                return this.nodeNameField;
            }
            set {
                this.nodeNameField = value;
                this.RaisePropertyChanged("nodeName");
            }
        }
        
        /// <summary>
        /// nodeType has no Specified flag, so its presence depends only on its value; it is written
        /// between nodeName and placeholderText.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public MCNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
                this.RaisePropertyChanged("nodeType");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string placeholderText {
            get {
                return this.placeholderTextField;
            }
            set {
                this.placeholderTextField = value;
                this.RaisePropertyChanged("placeholderText");
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same notifier as in MatchingRuleItem: the delegate is copied to a local before the null
        /// test, and the argument is the literal property name from each setter.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// MacroSettings holds three optional boolean switches, each sent only when its matching
    /// Specified flag is true.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class MacroSettings : Metadata {
        
        private bool contextualMacroFilteringField;
        
        private bool contextualMacroFilteringFieldSpecified;
        
        private bool enableAdvancedSearchField;
        
        private bool enableAdvancedSearchFieldSpecified;
        
        private bool macrosInFoldersField;
        
        private bool macrosInFoldersFieldSpecified;

        /// <summary>
        /// contextualMacroFiltering is the first element of this type and is dropped from the
        /// output unless contextualMacroFilteringSpecified is set.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool contextualMacroFiltering {
            get {
                return this.contextualMacroFilteringField;
            }
            set {
                this.contextualMacroFilteringField = value;
                this.RaisePropertyChanged("contextualMacroFiltering");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contextualMacroFilteringSpecified {
            get {
                return this.contextualMacroFilteringFieldSpecified;
            }
            set {
                this.contextualMacroFilteringFieldSpecified = value;
                this.RaisePropertyChanged("contextualMacroFilteringSpecified");
            }
        }
        
        /// <summary>
        /// enableAdvancedSearch follows the same rule: assign the value and set
        /// enableAdvancedSearchSpecified = true, or the element does not reach the XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableAdvancedSearch {
            get {
                return this.enableAdvancedSearchField;
            }
            set {
                this.enableAdvancedSearchField = value;
                this.RaisePropertyChanged("enableAdvancedSearch");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAdvancedSearchSpecified {
            get {
                return this.enableAdvancedSearchFieldSpecified;
            }
            set {
                this.enableAdvancedSearchFieldSpecified = value;
                this.RaisePropertyChanged("enableAdvancedSearchSpecified");
            }
        }
        
        /// <summary>
        /// macrosInFolders is written last when its flag is on; after a read,
        /// macrosInFoldersSpecified false means the document left the setting out.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool macrosInFolders {
            get {
                return this.macrosInFoldersField;
            }
            set {
                this.macrosInFoldersField = value;
                this.RaisePropertyChanged("macrosInFolders");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macrosInFoldersSpecified {
            get {
                return this.macrosInFoldersFieldSpecified;
            }
            set {
                this.macrosInFoldersFieldSpecified = value;
                this.RaisePropertyChanged("macrosInFoldersSpecified");
            }
        }
    }
    
    /// <summary>
    /// MLRecommendationDefinition describes a recommendation setup with text identifiers, two
    /// optional MLFilter trees and a status written on every serialization.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class MLRecommendationDefinition : Metadata {
        
        private string aiApplicationDeveloperNameField;
        
        private string descriptionField;
        
        private string developerNameField;
        
        /// <summary>
        /// externalId is kept as opaque text; nothing here parses or validates it.
        /// </summary>
        private string externalIdField;
        
        /// <summary>
        /// The property is called interactionDateTimeField, so its backing field takes the doubled
        /// "FieldField" suffix; it holds text naming a field, not a date value.
        /// </summary>
        private string interactionDateTimeFieldField;
        
        private string masterLabelField;
        
        /// <summary>
        /// A null filter omits the whole &lt;negativeExpression&gt; element; a non-null one is
        /// written with its nested MLFilter content in MLFilter's own element order.
        /// </summary>
        private MLFilter negativeExpressionField;
        
        private MLFilter positiveExpressionField;
        
        private MLRecommendationDefinitionStatus statusField;

        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string aiApplicationDeveloperName {
            get {
                return this.aiApplicationDeveloperNameField;
            }
            set {
                this.aiApplicationDeveloperNameField = value;
                this.RaisePropertyChanged("aiApplicationDeveloperName");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string developerName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
                this.RaisePropertyChanged("developerName");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string externalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
                this.RaisePropertyChanged("externalId");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string interactionDateTimeField {
            get {
                return this.interactionDateTimeFieldField;
            }
            set {
                this.interactionDateTimeFieldField = value;
                this.RaisePropertyChanged("interactionDateTimeField");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        /// <summary>
        /// negativeExpression and positiveExpression share the MLFilter type but are written under
        /// different element names, so swapping the two values swaps their meaning in the output.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public MLFilter negativeExpression {
            get {
                return this.negativeExpressionField;
            }
            set {
                this.negativeExpressionField = value;
                this.RaisePropertyChanged("negativeExpression");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public MLFilter positiveExpression {
            get {
                return this.positiveExpressionField;
            }
            set {
                this.positiveExpressionField = value;
                this.RaisePropertyChanged("positiveExpression");
            }
        }
        
        /// <summary>
        /// status comes last among this type's elements and has no Specified flag, so whether it is
        /// written depends only on its own value.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public MLRecommendationDefinitionStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
    }
    
    /// <summary>
    /// MLFilter is one node of a filter expression: a left side, an operation and a right side,
    /// where each side may be a nested MLFilter, a prediction field, or a typed value with a unit.
    /// Nodes nest through lhFilter and rhFilter, which the serializer writes by recursion, so the
    /// nodes must form a tree; a filter that contains itself cannot be written as nested XML.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class MLFilter : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        private string filterNameField;
        
        /// <summary>
        /// A child node for the left side; when null the element is skipped and the left side is
        /// given only by the flat fields that follow.
        /// </summary>
        private MLFilter lhFilterField;
        
        private string lhPredictionFieldField;
        
        /// <summary>
        /// lhType and lhUnit each have a Specified flag, so a left side described only by lhValue
        /// or lhPredictionField can leave both out of the XML.
        /// </summary>
        private AIValueType lhTypeField;
        
        private bool lhTypeFieldSpecified;
        
        private AIFilterUnit lhUnitField;
        
        private bool lhUnitFieldSpecified;
        
        private string lhValueField;
        
        /// <summary>
        /// operation has no Specified flag, so its presence depends only on its value; it sits at
        /// Order 6, between the left-side and right-side groups.
        /// </summary>
        private AIFilterOperation operationField;
        
        private MLFilter rhFilterField;
        
        private string rhPredictionFieldField;
        
        private AIValueType rhTypeField;
        
        private bool rhTypeFieldSpecified;
        
        private AIFilterUnit rhUnitField;
        
        private bool rhUnitFieldSpecified;
        
        private string rhValueField;
        
        /// <summary>
        /// sortOrder is optional through sortOrderFieldSpecified; an int left unflagged is not
        /// written, even though its field still holds 0.
        /// </summary>
        private int sortOrderField;
        
        private bool sortOrderFieldSpecified;

        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string filterName {
            get {
                return this.filterNameField;
            }
            set {
                this.filterNameField = value;
                this.RaisePropertyChanged("filterName");
            }
        }
        
        /// <summary>
        /// Each nested filter is written as a complete &lt;lhFilter&gt; element containing its own
        /// filterName through sortOrder sequence, to any depth.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MLFilter lhFilter {
            get {
                return this.lhFilterField;
            }
            set {
                this.lhFilterField = value;
                this.RaisePropertyChanged("lhFilter");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string lhPredictionField {
            get {
                return this.lhPredictionFieldField;
            }
            set {
                this.lhPredictionFieldField = value;
                this.RaisePropertyChanged("lhPredictionField");
            }
        }
        
        /// <summary>
        /// Example: lhType assigned with lhTypeSpecified false writes no &lt;lhType&gt; element;
        /// setting the flag writes it at Order 3, just after lhPredictionField.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AIValueType lhType {
            get {
                return this.lhTypeField;
            }
            set {
                this.lhTypeField = value;
                this.RaisePropertyChanged("lhType");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lhTypeSpecified {
            get {
                return this.lhTypeFieldSpecified;
            }
            set {
                this.lhTypeFieldSpecified = value;
                this.RaisePropertyChanged("lhTypeSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AIFilterUnit lhUnit {
            get {
                return this.lhUnitField;
            }
            set {
                this.lhUnitField = value;
                this.RaisePropertyChanged("lhUnit");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lhUnitSpecified {
            get {
                return this.lhUnitFieldSpecified;
            }
            set {
                this.lhUnitFieldSpecified = value;
                this.RaisePropertyChanged("lhUnitSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string lhValue {
            get {
                return this.lhValueField;
            }
            set {
                this.lhValueField = value;
                this.RaisePropertyChanged("lhValue");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public AIFilterOperation operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
                this.RaisePropertyChanged("operation");
            }
        }
        
        /// <summary>
        /// Right-side mirror of lhFilter at Order 7; the right-side members run Orders 7 to 11,
        /// matching the left side's 1 to 5.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public MLFilter rhFilter {
            get {
                return this.rhFilterField;
            }
            set {
                this.rhFilterField = value;
                this.RaisePropertyChanged("rhFilter");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string rhPredictionField {
            get {
                return this.rhPredictionFieldField;
            }
            set {
                this.rhPredictionFieldField = value;
                this.RaisePropertyChanged("rhPredictionField");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public AIValueType rhType {
            get {
                return this.rhTypeField;
            }
            set {
                this.rhTypeField = value;
                this.RaisePropertyChanged("rhType");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rhTypeSpecified {
            get {
                return this.rhTypeFieldSpecified;
            }
            set {
                this.rhTypeFieldSpecified = value;
                this.RaisePropertyChanged("rhTypeSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public AIFilterUnit rhUnit {
            get {
                return this.rhUnitField;
            }
            set {
                this.rhUnitField = value;
                this.RaisePropertyChanged("rhUnit");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rhUnitSpecified {
            get {
                return this.rhUnitFieldSpecified;
            }
            set {
                this.rhUnitFieldSpecified = value;
                this.RaisePropertyChanged("rhUnitSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string rhValue {
            get {
                return this.rhValueField;
            }
            set {
                this.rhValueField = value;
                this.RaisePropertyChanged("rhValue");
            }
        }
        
        /// <summary>
        /// sortOrder is written last and only when sortOrderSpecified is true; a read sets that
        /// flag only if the element was present.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
                this.RaisePropertyChanged("sortOrder");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sortOrderSpecified {
            get {
                return this.sortOrderFieldSpecified;
            }
            set {
                this.sortOrderFieldSpecified = value;
                this.RaisePropertyChanged("sortOrderSpecified");
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same notifier as the other object-derived classes: a snapshot of the delegate is tested
        /// and then invoked with the setter's literal property name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// MLPredictionDefinition describes a prediction setup: identifiers, two optional MLFilter
    /// trees, the predicted and pushback field names, an optional nullable priority, a status and a
    /// type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class MLPredictionDefinition : Metadata {
        
        private string aiApplicationDeveloperNameField;
        
        private string descriptionField;
        
        private string developerNameField;
        
        private string masterLabelField;
        
        private MLFilter negativeExpressionField;
        
        private MLFilter positiveExpressionField;
        
        private string predictionFieldField;
        
        /// <summary>
        /// Nullable int paired with a Specified flag gives three outgoing states: element omitted,
        /// element marked nil, or element carrying a number.
        /// </summary>
        private System.Nullable<int> priorityField;
        
        /// <summary>
        /// Backs prioritySpecified, which decides whether the priority element is written at all,
        /// before its null or numeric value is considered.
        /// </summary>
        private bool priorityFieldSpecified;
        
        private string pushbackFieldField;
        
        private MLPredictionDefinitionStatus statusField;
        
        private AIPredictionType typeField;

        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string aiApplicationDeveloperName {
            get {
                return this.aiApplicationDeveloperNameField;
            }
            set {
                this.aiApplicationDeveloperNameField = value;
                this.RaisePropertyChanged("aiApplicationDeveloperName");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string developerName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
                this.RaisePropertyChanged("developerName");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public MLFilter negativeExpression {
            get {
                return this.negativeExpressionField;
            }
            set {
                this.negativeExpressionField = value;
                this.RaisePropertyChanged("negativeExpression");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public MLFilter positiveExpression {
            get {
                return this.positiveExpressionField;
            }
            set {
                this.positiveExpressionField = value;
                this.RaisePropertyChanged("positiveExpression");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string predictionField {
            get {
                return this.predictionFieldField;
            }
            set {
                this.predictionFieldField = value;
                this.RaisePropertyChanged("predictionField");
            }
        }
        
        /// <summary>
        /// IsNullable=true makes a null priority go out as an element marked xsi:nil="true" rather
        /// than being dropped, and an incoming nil element reads back as null. Example traces:
        /// prioritySpecified false writes nothing; true with null writes a nil &lt;priority/&gt;;
        /// true with 5 writes &lt;priority&gt;5&lt;/priority&gt;.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<int> priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
                this.RaisePropertyChanged("priority");
            }
        }
        
        /// <summary>
        /// Unlike the plain optional values, this flag also gates the nil form: an explicit null is
        /// not sent unless prioritySpecified is true.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prioritySpecified {
            get {
                return this.priorityFieldSpecified;
            }
            set {
                this.priorityFieldSpecified = value;
                this.RaisePropertyChanged("prioritySpecified");
            }
        }
        
        /// <summary>
        /// pushbackField is a string written at Order 8 when non-null; like predictionField it
        /// names a field as text and is not validated here.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string pushbackField {
            get {
                return this.pushbackFieldField;
            }
            set {
                this.pushbackFieldField = value;
                this.RaisePropertyChanged("pushbackField");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public MLPredictionDefinitionStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <summary>
        /// type is the last element and, like status, has no Specified flag, so whether it is
        /// written depends only on its own value.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public AIPredictionType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
    }
}
