/*
 * Holds one permission set record as a plain data object that XmlSerializer maps to and from XML,
 * one child element per public property. Elements are written in the sequence given by each Order
 * value. IsNullable=true lets a null appear as an element marked xsi:nil rather than vanish. Each
 * bool? or DateTime? property is paired with an XmlIgnore'd ...Specified flag that the serializer
 * finds by name: it decides whether the element is written, and after reading it records whether
 * the element was there. Nested related objects sit next to plain string Id properties, and
 * nothing here keeps the two in step.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    public partial class PermissionSet : sObject {
        
        /// <summary>
        /// Order=0 makes Assignments the first child element written. Once Order appears on one
        /// element member, XmlSerializer requires it on every element member of the class and
        /// throws InvalidOperationException when the serializer is built if one lacks it, so any
        /// new property here needs its own Order too.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public QueryResult Assignments {
            get {
                return assignmentsField;
            }
            set {
                // Stores whatever reference it is given; with IsNullable=true a null is written as
                // an Assignments element carrying xsi:nil rather than being dropped from the
                // output.
                assignmentsField = value;
            }
        }
        
        /// <summary>
        /// The nested User object here and the CreatedById string below are separate properties
        /// with plain setters; assigning one leaves the other untouched, so the code that fills a
        /// record decides which of the two carries the creator.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public User CreatedBy {
            get {
                return createdByField;
            }
            set {
                createdByField = value;
            }
        }
        
        /// <summary>
        /// A null here is written as an element marked xsi:nil, while an empty string is written as
        /// an empty element; the two differ on the wire and read back differently, as null and as
        /// an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string CreatedById {
            get {
                return createdByIdField;
            }
            set {
                createdByIdField = value;
            }
        }
        
        /// <summary>
        /// A date stored here is written only while CreatedDateSpecified is true. Example:
        /// assigning CreatedDate but leaving the flag false produces no CreatedDate element at all,
        /// so the value is silently not sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return createdDateField;
            }
            set {
                createdDateField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag from becoming an element of its own; XmlSerializer still uses
        /// it because its name is the value property's name plus Specified. Renaming either side
        /// breaks the pairing without any compile error.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return createdDateFieldSpecified;
            }
            set {
                // When reading, the serializer sets this to true for each CreatedDate element it
                // meets, including one marked nil, and leaves it untouched when the element is
                // absent.
                createdDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// No ElementName is given, so the element takes the property's own name; renaming
        /// Description, or any property here, changes the element name that goes over the wire.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string Description {
            get {
                return descriptionField;
            }
            set {
                descriptionField = value;
            }
        }
        
        /// <summary>
        /// Like Assignments and ObjectPerms, this related collection is typed as a nested
        /// QueryResult, so it serializes as a single element holding that type's own child elements
        /// rather than as a repeated list here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public QueryResult FieldPerms {
            get {
                return fieldPermsField;
            }
            set {
                fieldPermsField = value;
            }
        }
        
        /// <summary>
        /// Three outgoing states come from this pair. Specified false: no element. Specified true
        /// with a null value: an element marked xsi:nil. Specified true with false: an element
        /// whose text is false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> HasActivationRequired {
            get {
                return hasActivationRequiredField;
            }
            set {
                hasActivationRequiredField = value;
            }
        }
        
        /// <summary>
        /// After deserialization, false here means the element was missing, whereas true with a
        /// null HasActivationRequired means it was present and nil; the bool? value alone cannot
        /// tell these cases apart.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasActivationRequiredSpecified {
            get {
                return hasActivationRequiredFieldSpecified;
            }
            set {
                hasActivationRequiredFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Reading an IsCustom element whose text is true or 1 yields true, and false or 0 yields
        /// false, because the serializer parses xs:boolean text through XmlConvert, which accepts
        /// both spellings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> IsCustom {
            get {
                return isCustomField;
            }
            set {
                isCustomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCustomSpecified {
            get {
                return isCustomFieldSpecified;
            }
            set {
                isCustomFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// An IsOwnedByProfile element with empty text cannot be parsed as a boolean, so
        /// deserialization fails with an exception instead of giving null; only an explicit nil
        /// marker reads back as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<bool> IsOwnedByProfile {
            get {
                return isOwnedByProfileField;
            }
            set {
                isOwnedByProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsOwnedByProfileSpecified {
            get {
                return isOwnedByProfileFieldSpecified;
            }
            set {
                isOwnedByProfileFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Neither this setter nor the ones for Name and Description check, trim or compare their
        /// input, so any text, including null or empty, is stored and later written exactly as
        /// given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string Label {
            get {
                return labelField;
            }
            set {
                labelField = value;
            }
        }
        
        /// <summary>
        /// The User object at Order 10 and the LastModifiedById string at Order 11 are written one
        /// after the other, yet only the code that fills them keeps the object and the Id referring
        /// to the same user.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public User LastModifiedBy {
            get {
                return lastModifiedByField;
            }
            set {
                lastModifiedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string LastModifiedById {
            get {
                return lastModifiedByIdField;
            }
            set {
                lastModifiedByIdField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer writes DateTime in xs:dateTime form and uses the value's Kind for the
        /// zone: a trailing Z for Utc, a local offset for Local and no zone for Unspecified, so the
        /// Kind chosen by the caller reaches the wire.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return lastModifiedDateField;
            }
            set {
                lastModifiedDateField = value;
            }
        }
        
        /// <summary>
        /// This must be set to true together with LastModifiedDate for the date to be sent; the
        /// serializer only reads the flag while writing and only sets it while reading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return lastModifiedDateFieldSpecified;
            }
            set {
                lastModifiedDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// License is typed as the base sObject, so it can hold any derived record object;
        /// XmlSerializer can write a derived instance only when that derived type is known to it,
        /// and otherwise throws InvalidOperationException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public sObject License {
            get {
                return licenseField;
            }
            set {
                licenseField = value;
            }
        }
        
        /// <summary>
        /// LicenseId is the plain Id string beside the License object; the two are written as
        /// separate elements, Order 13 then 14, and may disagree if filled independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string LicenseId {
            get {
                return licenseIdField;
            }
            set {
                licenseIdField = value;
            }
        }
        
        /// <summary>
        /// Every Order value in this class follows ordinal, case-sensitive name order, and a name
        /// that is a prefix of another sorts first, which is why Name takes 15 and NamespacePrefix
        /// 16.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string Name {
            get {
                return nameField;
            }
            set {
                nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string NamespacePrefix {
            get {
                return namespacePrefixField;
            }
            set {
                namespacePrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public QueryResult ObjectPerms {
            get {
                return objectPermsField;
            }
            set {
                objectPermsField = value;
            }
        }
        
        /// <summary>
        /// The property shares its name with its type, which C# allows; the element written is
        /// named PermissionSetGroup and holds the nested group object's own elements, or carries
        /// xsi:nil when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public PermissionSetGroup PermissionSetGroup {
            get {
                return permissionSetGroupField;
            }
            set {
                permissionSetGroupField = value;
            }
        }
        
        /// <summary>
        /// PermissionSetGroupComponents takes 19, ahead of PermissionSetGroupId at 20, because C
        /// sorts before I, even though the Id belongs with the PermissionSetGroup object at 18.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public QueryResult PermissionSetGroupComponents {
            get {
                return permissionSetGroupComponentsField;
            }
            set {
                permissionSetGroupComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string PermissionSetGroupId {
            get {
                return permissionSetGroupIdField;
            }
            set {
                permissionSetGroupIdField = value;
            }
        }
        
        /// <summary>
        /// Order 21 follows PermissionSetGroupId at 20 because uppercase S sorts before lowercase s
        /// in ordinal comparison, which places all PermissionSetGroup names ahead of the
        /// Permissions flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<bool> PermissionsAICreateInsightObjects {
            get {
                return permissionsAICreateInsightObjectsField;
            }
            set {
                permissionsAICreateInsightObjectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAICreateInsightObjectsSpecified {
            get {
                return permissionsAICreateInsightObjectsFieldSpecified;
            }
            set {
                permissionsAICreateInsightObjectsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<bool> PermissionsAIViewInsightObjects {
            get {
                return permissionsAIViewInsightObjectsField;
            }
            set {
                permissionsAIViewInsightObjectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAIViewInsightObjectsSpecified {
            get {
                return permissionsAIViewInsightObjectsFieldSpecified;
            }
            set {
                permissionsAIViewInsightObjectsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// bool? cannot be used directly as an if condition, so callers compare with == true, which
        /// treats null, meaning nil or never sent, as not granted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<bool> PermissionsAccessCMC {
            get {
                return permissionsAccessCMCField;
            }
            set {
                permissionsAccessCMCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAccessCMCSpecified {
            get {
                return permissionsAccessCMCFieldSpecified;
            }
            set {
                permissionsAccessCMCFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<bool> PermissionsAccessContentBuilder {
            get {
                return permissionsAccessContentBuilderField;
            }
            set {
                permissionsAccessContentBuilderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAccessContentBuilderSpecified {
            get {
                return permissionsAccessContentBuilderFieldSpecified;
            }
            set {
                permissionsAccessContentBuilderFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// GetValueOrDefault() on this property returns false for null, so an absent element and an
        /// explicit false look the same after that call; check
        /// PermissionsAccountSwitcherUserSpecified first when the difference matters.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<bool> PermissionsAccountSwitcherUser {
            get {
                return permissionsAccountSwitcherUserField;
            }
            set {
                permissionsAccountSwitcherUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAccountSwitcherUserSpecified {
            get {
                return permissionsAccountSwitcherUserFieldSpecified;
            }
            set {
                permissionsAccountSwitcherUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Combining flags follows C# three-valued logic on bool?: with PermissionsActivateContract
        /// null and PermissionsActivateOrder false, the &amp; result is false, but with the second
        /// flag true the result is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> PermissionsActivateContract {
            get {
                return permissionsActivateContractField;
            }
            set {
                permissionsActivateContractField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsActivateContractSpecified {
            get {
                return permissionsActivateContractFieldSpecified;
            }
            set {
                permissionsActivateContractFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Sending this flag takes two assignments, the value and PermissionsActivateOrderSpecified
        /// = true; the value alone leaves the element out, and the flag alone sends a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> PermissionsActivateOrder {
            get {
                return permissionsActivateOrderField;
            }
            set {
                permissionsActivateOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsActivateOrderSpecified {
            get {
                return permissionsActivateOrderFieldSpecified;
            }
            set {
                permissionsActivateOrderFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Copying permissions from one PermissionSet to another must copy each Specified flag
        /// along with its value, or the copy writes a different set of elements than the source.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> PermissionsActivitiesAccess {
            get {
                return permissionsActivitiesAccessField;
            }
            set {
                permissionsActivitiesAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsActivitiesAccessSpecified {
            get {
                return permissionsActivitiesAccessFieldSpecified;
            }
            set {
                permissionsActivitiesAccessFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer writes xs:boolean values in lowercase, so true stored here appears as the
        /// text true inside a PermissionsAddAnalyticsRemoteConnections element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<bool> PermissionsAddAnalyticsRemoteConnections {
            get {
                return permissionsAddAnalyticsRemoteConnectionsField;
            }
            set {
                permissionsAddAnalyticsRemoteConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAddAnalyticsRemoteConnectionsSpecified {
            get {
                return permissionsAddAnalyticsRemoteConnectionsFieldSpecified;
            }
            set {
                permissionsAddAnalyticsRemoteConnectionsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 30 sits between 29 and 31; the three flags sharing the Add prefix are ranked by
        /// the next letter, A, then D, then W.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<bool> PermissionsAddDirectMessageMembers {
            get {
                return permissionsAddDirectMessageMembersField;
            }
            set {
                permissionsAddDirectMessageMembersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAddDirectMessageMembersSpecified {
            get {
                return permissionsAddDirectMessageMembersFieldSpecified;
            }
            set {
                permissionsAddDirectMessageMembersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// To stop sending this flag, set PermissionsAddWaveNotificationRecipientsSpecified to
        /// false; setting only the value to null still emits an element marked xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<bool> PermissionsAddWaveNotificationRecipients {
            get {
                return permissionsAddWaveNotificationRecipientsField;
            }
            set {
                permissionsAddWaveNotificationRecipientsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAddWaveNotificationRecipientsSpecified {
            get {
                return permissionsAddWaveNotificationRecipientsFieldSpecified;
            }
            set {
                permissionsAddWaveNotificationRecipientsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The setter accepts null, true or false without checks, and a plain bool converts
        /// implicitly to bool?, so assigning true directly compiles.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<bool> PermissionsAllowEmailIC {
            get {
                return permissionsAllowEmailICField;
            }
            set {
                permissionsAllowEmailICField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAllowEmailICSpecified {
            get {
                return permissionsAllowEmailICFieldSpecified;
            }
            set {
                permissionsAllowEmailICFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Each flag is independent: every setter here assigns only its own stored value, so
        /// granting one permission neither implies nor clears any other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<bool> PermissionsAllowLightningLogin {
            get {
                return permissionsAllowLightningLoginField;
            }
            set {
                permissionsAllowLightningLoginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAllowLightningLoginSpecified {
            get {
                return permissionsAllowLightningLoginFieldSpecified;
            }
            set {
                permissionsAllowLightningLoginFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// An element carrying xsi:nil reads back as a null value with
        /// PermissionsAllowUniversalSearchSpecified set to true, not as false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<bool> PermissionsAllowUniversalSearch {
            get {
                return permissionsAllowUniversalSearchField;
            }
            set {
                permissionsAllowUniversalSearchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAllowUniversalSearchSpecified {
            get {
                return permissionsAllowUniversalSearchFieldSpecified;
            }
            set {
                permissionsAllowUniversalSearchFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Ranked 35, ahead of AllowViewKnowledge at 36, because after the shared AllowView prefix
        /// E sorts before K.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<bool> PermissionsAllowViewEditConvertedLeads {
            get {
                return permissionsAllowViewEditConvertedLeadsField;
            }
            set {
                permissionsAllowViewEditConvertedLeadsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAllowViewEditConvertedLeadsSpecified {
            get {
                return permissionsAllowViewEditConvertedLeadsFieldSpecified;
            }
            set {
                permissionsAllowViewEditConvertedLeadsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<bool> PermissionsAllowViewKnowledge {
            get {
                return permissionsAllowViewKnowledgeField;
            }
            set {
                permissionsAllowViewKnowledgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAllowViewKnowledgeSpecified {
            get {
                return permissionsAllowViewKnowledgeFieldSpecified;
            }
            set {
                permissionsAllowViewKnowledgeFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// ApexRestServices at 37 precedes ApiEnabled at 38: both begin with Ap, and e sorts before
        /// i.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<bool> PermissionsApexRestServices {
            get {
                return permissionsApexRestServicesField;
            }
            set {
                permissionsApexRestServicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsApexRestServicesSpecified {
            get {
                return permissionsApexRestServicesFieldSpecified;
            }
            set {
                permissionsApexRestServicesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Whitespace around the text of this element, such as a line break before true, is
        /// tolerated on reading because XmlConvert trims xs:boolean input before parsing it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public System.Nullable<bool> PermissionsApiEnabled {
            get {
                return permissionsApiEnabledField;
            }
            set {
                permissionsApiEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsApiEnabledSpecified {
            get {
                return permissionsApiEnabledFieldSpecified;
            }
            set {
                permissionsApiEnabledFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// An object initializer can set both halves at once, for example
        /// PermissionsAppointmentBookingUserAccess = true together with
        /// PermissionsAppointmentBookingUserAccessSpecified = true, which yields one element with
        /// the text true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<bool> PermissionsAppointmentBookingUserAccess {
            get {
                return permissionsAppointmentBookingUserAccessField;
            }
            set {
                permissionsAppointmentBookingUserAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAppointmentBookingUserAccessSpecified {
            get {
                return permissionsAppointmentBookingUserAccessFieldSpecified;
            }
            set {
                permissionsAppointmentBookingUserAccessFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A value of false is still written when PermissionsAssignPermissionSetsSpecified is true;
        /// only the flag decides whether the element is present, while the value decides its
        /// content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public System.Nullable<bool> PermissionsAssignPermissionSets {
            get {
                return permissionsAssignPermissionSetsField;
            }
            set {
                permissionsAssignPermissionSetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAssignPermissionSetsSpecified {
            get {
                return permissionsAssignPermissionSetsFieldSpecified;
            }
            set {
                permissionsAssignPermissionSetsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public System.Nullable<bool> PermissionsAssignTopics {
            get {
                return permissionsAssignTopicsField;
            }
            set {
                permissionsAssignTopicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAssignTopicsSpecified {
            get {
                return permissionsAssignTopicsFieldSpecified;
            }
            set {
                permissionsAssignTopicsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Comparing flags with == on bool? treats two nulls as equal and null as unequal to false,
        /// so an unsent PermissionsAuthorApex does not match an explicit false on another record.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public System.Nullable<bool> PermissionsAuthorApex {
            get {
                return permissionsAuthorApexField;
            }
            set {
                permissionsAuthorApexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAuthorApexSpecified {
            get {
                return permissionsAuthorApexFieldSpecified;
            }
            set {
                permissionsAuthorApexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public System.Nullable<bool> PermissionsAutomaticActivityCapture {
            get {
                return permissionsAutomaticActivityCaptureField;
            }
            set {
                permissionsAutomaticActivityCaptureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsAutomaticActivityCaptureSpecified {
            get {
                return permissionsAutomaticActivityCaptureFieldSpecified;
            }
            set {
                permissionsAutomaticActivityCaptureFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// B2BMarketingAnalyticsUser takes 44, before the Bot flags, because the digit 2 sorts
        /// before the letter o.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public System.Nullable<bool> PermissionsB2BMarketingAnalyticsUser {
            get {
                return permissionsB2BMarketingAnalyticsUserField;
            }
            set {
                permissionsB2BMarketingAnalyticsUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsB2BMarketingAnalyticsUserSpecified {
            get {
                return permissionsB2BMarketingAnalyticsUserFieldSpecified;
            }
            set {
                permissionsB2BMarketingAnalyticsUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// BotManageBots at 45 comes before BotManageBotsTrainingData at 46, since a name that is a
        /// prefix of another sorts first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<bool> PermissionsBotManageBots {
            get {
                return permissionsBotManageBotsField;
            }
            set {
                permissionsBotManageBotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsBotManageBotsSpecified {
            get {
                return permissionsBotManageBotsFieldSpecified;
            }
            set {
                permissionsBotManageBotsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public System.Nullable<bool> PermissionsBotManageBotsTrainingData {
            get {
                return permissionsBotManageBotsTrainingDataField;
            }
            set {
                permissionsBotManageBotsTrainingDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsBotManageBotsTrainingDataSpecified {
            get {
                return permissionsBotManageBotsTrainingDataFieldSpecified;
            }
            set {
                permissionsBotManageBotsTrainingDataFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// This pair is read the same way as every other flag: once deserialized, a null with
        /// PermissionsBulkApiHardDeleteSpecified true means the document sent nil for it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<bool> PermissionsBulkApiHardDelete {
            get {
                return permissionsBulkApiHardDeleteField;
            }
            set {
                permissionsBulkApiHardDeleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsBulkApiHardDeleteSpecified {
            get {
                return permissionsBulkApiHardDeleteFieldSpecified;
            }
            set {
                permissionsBulkApiHardDeleteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<bool> PermissionsBulkMacrosAllowed {
            get {
                return permissionsBulkMacrosAllowedField;
            }
            set {
                permissionsBulkMacrosAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsBulkMacrosAllowedSpecified {
            get {
                return permissionsBulkMacrosAllowedFieldSpecified;
            }
            set {
                permissionsBulkMacrosAllowedFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The trailing digit is part of the element name; with no ElementName set, the element is
        /// written exactly as PermissionsCampaignInfluence2.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<bool> PermissionsCampaignInfluence2 {
            get {
                return permissionsCampaignInfluence2Field;
            }
            set {
                permissionsCampaignInfluence2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCampaignInfluence2Specified {
            get {
                return permissionsCampaignInfluence2FieldSpecified;
            }
            set {
                permissionsCampaignInfluence2FieldSpecified = value;
            }
        }
        
        /// <summary>
        /// CanAccessCE at 50 begins the run of Can flags, 50 through 57, ordered by the word after
        /// Can: Access, Approve, Edit, Insert, Manage, Use, Verify.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<bool> PermissionsCanAccessCE {
            get {
                return permissionsCanAccessCEField;
            }
            set {
                permissionsCanAccessCEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCanAccessCESpecified {
            get {
                return permissionsCanAccessCEFieldSpecified;
            }
            set {
                permissionsCanAccessCEFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public System.Nullable<bool> PermissionsCanApproveFeedPost {
            get {
                return permissionsCanApproveFeedPostField;
            }
            set {
                permissionsCanApproveFeedPostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCanApproveFeedPostSpecified {
            get {
                return permissionsCanApproveFeedPostFieldSpecified;
            }
            set {
                permissionsCanApproveFeedPostFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// CanEditDataPrepRecipe at 52 precedes CanEditPrompts at 53 because D sorts before P after
        /// the shared CanEdit prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public System.Nullable<bool> PermissionsCanEditDataPrepRecipe {
            get {
                return permissionsCanEditDataPrepRecipeField;
            }
            set {
                permissionsCanEditDataPrepRecipeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCanEditDataPrepRecipeSpecified {
            get {
                return permissionsCanEditDataPrepRecipeFieldSpecified;
            }
            set {
                permissionsCanEditDataPrepRecipeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public System.Nullable<bool> PermissionsCanEditPrompts {
            get {
                return permissionsCanEditPromptsField;
            }
            set {
                permissionsCanEditPromptsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCanEditPromptsSpecified {
            get {
                return permissionsCanEditPromptsFieldSpecified;
            }
            set {
                permissionsCanEditPromptsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public System.Nullable<bool> PermissionsCanInsertFeedSystemFields {
            get {
                return permissionsCanInsertFeedSystemFieldsField;
            }
            set {
                permissionsCanInsertFeedSystemFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCanInsertFeedSystemFieldsSpecified {
            get {
                return permissionsCanInsertFeedSystemFieldsFieldSpecified;
            }
            set {
                permissionsCanInsertFeedSystemFieldsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public System.Nullable<bool> PermissionsCanManageMaps {
            get {
                return permissionsCanManageMapsField;
            }
            set {
                permissionsCanManageMapsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCanManageMapsSpecified {
            get {
                return permissionsCanManageMapsFieldSpecified;
            }
            set {
                permissionsCanManageMapsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 56 and CanVerifyComment's 57 follow U before V; inserting a new Can flag between
        /// them means shifting every later Order by one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public System.Nullable<bool> PermissionsCanUseNewDashboardBuilder {
            get {
                return permissionsCanUseNewDashboardBuilderField;
            }
            set {
                permissionsCanUseNewDashboardBuilderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCanUseNewDashboardBuilderSpecified {
            get {
                return permissionsCanUseNewDashboardBuilderFieldSpecified;
            }
            set {
                permissionsCanUseNewDashboardBuilderFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public System.Nullable<bool> PermissionsCanVerifyComment {
            get {
                return permissionsCanVerifyCommentField;
            }
            set {
                permissionsCanVerifyCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCanVerifyCommentSpecified {
            get {
                return permissionsCanVerifyCommentFieldSpecified;
            }
            set {
                permissionsCanVerifyCommentFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// ChangeDashboardColors at 58 follows all the Can flags because, after the leading C, a
        /// sorts before h.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public System.Nullable<bool> PermissionsChangeDashboardColors {
            get {
                return permissionsChangeDashboardColorsField;
            }
            set {
                permissionsChangeDashboardColorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsChangeDashboardColorsSpecified {
            get {
                return permissionsChangeDashboardColorsFieldSpecified;
            }
            set {
                permissionsChangeDashboardColorsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The Chatter flags run from 59 to 65, ordered by the word after Chatter, and all follow
        /// ChangeDashboardColors since n sorts before t.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public System.Nullable<bool> PermissionsChatterComposeUiCodesnippet {
            get {
                return permissionsChatterComposeUiCodesnippetField;
            }
            set {
                permissionsChatterComposeUiCodesnippetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsChatterComposeUiCodesnippetSpecified {
            get {
                return permissionsChatterComposeUiCodesnippetFieldSpecified;
            }
            set {
                permissionsChatterComposeUiCodesnippetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public System.Nullable<bool> PermissionsChatterEditOwnPost {
            get {
                return permissionsChatterEditOwnPostField;
            }
            set {
                permissionsChatterEditOwnPostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsChatterEditOwnPostSpecified {
            get {
                return permissionsChatterEditOwnPostFieldSpecified;
            }
            set {
                permissionsChatterEditOwnPostFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// ChatterEditOwnPost at 60 precedes ChatterEditOwnRecordPost at 61 because P sorts before
        /// R.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public System.Nullable<bool> PermissionsChatterEditOwnRecordPost {
            get {
                return permissionsChatterEditOwnRecordPostField;
            }
            set {
                permissionsChatterEditOwnRecordPostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsChatterEditOwnRecordPostSpecified {
            get {
                return permissionsChatterEditOwnRecordPostFieldSpecified;
            }
            set {
                permissionsChatterEditOwnRecordPostFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public System.Nullable<bool> PermissionsChatterFileLink {
            get {
                return permissionsChatterFileLinkField;
            }
            set {
                permissionsChatterFileLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsChatterFileLinkSpecified {
            get {
                return permissionsChatterFileLinkFieldSpecified;
            }
            set {
                permissionsChatterFileLinkFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public System.Nullable<bool> PermissionsChatterInternalUser {
            get {
                return permissionsChatterInternalUserField;
            }
            set {
                permissionsChatterInternalUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsChatterInternalUserSpecified {
            get {
                return permissionsChatterInternalUserFieldSpecified;
            }
            set {
                permissionsChatterInternalUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// ChatterInviteExternalUsers at 64 follows ChatterInternalUser at 63: both begin with
        /// ChatterIn, and t sorts before v.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public System.Nullable<bool> PermissionsChatterInviteExternalUsers {
            get {
                return permissionsChatterInviteExternalUsersField;
            }
            set {
                permissionsChatterInviteExternalUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsChatterInviteExternalUsersSpecified {
            get {
                return permissionsChatterInviteExternalUsersFieldSpecified;
            }
            set {
                permissionsChatterInviteExternalUsersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public System.Nullable<bool> PermissionsChatterOwnGroups {
            get {
                return permissionsChatterOwnGroupsField;
            }
            set {
                permissionsChatterOwnGroupsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsChatterOwnGroupsSpecified {
            get {
                return permissionsChatterOwnGroupsFieldSpecified;
            }
            set {
                permissionsChatterOwnGroupsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 66 places CloseConversations after ChatterOwnGroups at 65, since l sorts after h;
        /// the getter returns whatever was stored, null included.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public System.Nullable<bool> PermissionsCloseConversations {
            get {
                return permissionsCloseConversationsField;
            }
            set {
                permissionsCloseConversationsField = value;
            }
        }
    }
}
