/*
 * Holds a slice of a permission-set record's flags as nullable booleans, each paired with a
 * Specified switch, so System.Xml.Serialization can read and write them as XML elements. Every
 * accessor here only stores or returns its own field, and nothing links one flag to another.
 * XmlSerializer drives the flow. When writing, it visits these elements in ascending Order from
 * 174 upward and checks each companion flag to decide whether the element is emitted. When
 * reading, it fills the value and marks the companion. Code that builds an object by hand must set
 * both halves of each pair.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    using System.Xml.Serialization;


    public partial class MutingPermissionSet : sObject {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=174)]
        public bool? PermissionsManageNetworks {
            // The getter hands back the stored nullable value as is. Null is distinct from false
            // and, because IsNullable is set, is written as an element carrying xsi:nil="true"
            // when PermissionsManageNetworksSpecified lets the element out at all.
            get {
                return this.permissionsManageNetworksField;
            }
            // Assigning a value leaves PermissionsManageNetworksSpecified untouched, so setting
            // true while that flag stays false still produces no element in serialized output.
            set {
                this.permissionsManageNetworksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageNetworksSpecified {
            // XmlSerializer pairs a public bool named after a member plus Specified with that
            // member and consults it before writing PermissionsManageNetworks; XmlIgnore keeps the
            // flag itself from appearing as an element.
            get {
                return this.permissionsManageNetworksFieldSpecified;
            }
            // During deserialization the serializer calls this setter with true when a
            // PermissionsManageNetworks element is read, so false afterwards means the element was
            // absent from the input.
            set {
                this.permissionsManageNetworksFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=175)]
        public bool? PermissionsManagePasswordPolicies {
            // Worked case at Order 175: value false with the flag true writes an element holding
            // the text false; value null with the flag true writes a nil element; flag false
            // writes nothing whatever the value.
            get {
                return this.permissionsManagePasswordPoliciesField;
            }
            set {
                this.permissionsManagePasswordPoliciesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManagePasswordPoliciesSpecified {
            // Clearing this flag drops PermissionsManagePasswordPolicies from outgoing XML without
            // discarding the value held in its field, since the writer only checks the flag.
            get {
                return this.permissionsManagePasswordPoliciesFieldSpecified;
            }
            set {
                this.permissionsManagePasswordPoliciesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=176)]
        public bool? PermissionsManageProfilesPermissionsets {
            // The element name comes from the property name because the attribute gives none, so
            // renaming PermissionsManageProfilesPermissionsets changes the XML the serializer
            // reads and writes.
            get {
                return this.permissionsManageProfilesPermissionsetsField;
            }
            set {
                this.permissionsManageProfilesPermissionsetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageProfilesPermissionsetsSpecified {
            get {
                return this.permissionsManageProfilesPermissionsetsFieldSpecified;
            }
            set {
                this.permissionsManageProfilesPermissionsetsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=177)]
        public bool? PermissionsManagePropositions {
            // Reading the text 1 or true from this element yields true here, and 0 or false yields
            // false, following XmlConvert's xs:boolean rules; other text makes deserialization
            // throw.
            get {
                return this.permissionsManagePropositionsField;
            }
            set {
                this.permissionsManagePropositionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManagePropositionsSpecified {
            // Only the pair together says what a reader saw: flag true with a value means the
            // PermissionsManagePropositions element was present, flag false means it was not in
            // the input.
            get {
                return this.permissionsManagePropositionsFieldSpecified;
            }
            set {
                this.permissionsManagePropositionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=178)]
        public bool? PermissionsManagePvtRptsAndDashbds {
            // Order 178 places this element after PermissionsManagePropositions and before
            // PermissionsManageRecommendationStrategies when written; the Order values here step
            // by one from 174 to 230.
            get {
                return this.permissionsManagePvtRptsAndDashbdsField;
            }
            set {
                this.permissionsManagePvtRptsAndDashbdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManagePvtRptsAndDashbdsSpecified {
            // This flag is a plain stored bool with no link to the value; setting
            // PermissionsManagePvtRptsAndDashbds to null does not clear it.
            get {
                return this.permissionsManagePvtRptsAndDashbdsFieldSpecified;
            }
            set {
                this.permissionsManagePvtRptsAndDashbdsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=179)]
        public bool? PermissionsManageRecommendationStrategies {
            // Once any serialized member of a type carries an Order, XmlSerializer demands one on
            // every serialized member, so a property added beside this one needs its own Order or
            // building the serializer fails.
            get {
                return this.permissionsManageRecommendationStrategiesField;
            }
            set {
                this.permissionsManageRecommendationStrategiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageRecommendationStrategiesSpecified {
            get {
                return this.permissionsManageRecommendationStrategiesFieldSpecified;
            }
            set {
                this.permissionsManageRecommendationStrategiesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=180)]
        public bool? PermissionsManageReleaseUpdates {
            // A nullable bool gives the element three states, true, false and null, where null
            // becomes xsi:nil only when written with the flag on.
            get {
                return this.permissionsManageReleaseUpdatesField;
            }
            set {
                this.permissionsManageReleaseUpdatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageReleaseUpdatesSpecified {
            // Copying an object property by property must copy both this flag and
            // PermissionsManageReleaseUpdates; copying only the value gives a copy that serializes
            // without the element.
            get {
                return this.permissionsManageReleaseUpdatesFieldSpecified;
            }
            set {
                this.permissionsManageReleaseUpdatesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=181)]
        public bool? PermissionsManageRemoteAccess {
            // No checks run in either accessor, so true, false and null are all accepted and
            // stored exactly as given.
            get {
                return this.permissionsManageRemoteAccessField;
            }
            set {
                this.permissionsManageRemoteAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageRemoteAccessSpecified {
            // Reading PermissionsManageRemoteAccess after deserialization is meaningful only when
            // this flag is true, since otherwise the field still holds its default null.
            get {
                return this.permissionsManageRemoteAccessFieldSpecified;
            }
            set {
                this.permissionsManageRemoteAccessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=182)]
        public bool? PermissionsManageReportsInPubFolders {
            // Example: with the value true and the flag true, the serializer writes a
            // PermissionsManageReportsInPubFolders element with the text true in the slot fixed by
            // Order 182.
            get {
                return this.permissionsManageReportsInPubFoldersField;
            }
            set {
                this.permissionsManageReportsInPubFoldersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageReportsInPubFoldersSpecified {
            // Starts false on a new object, like every bool field, so a freshly built record sends
            // none of these elements until code turns their flags on one by one.
            get {
                return this.permissionsManageReportsInPubFoldersFieldSpecified;
            }
            set {
                this.permissionsManageReportsInPubFoldersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=183)]
        public bool? PermissionsManageRoles {
            // The accessors touch only this one field; nothing reacts to PermissionsManageRoles
            // changing, so no derived value or event follows an assignment.
            get {
                return this.permissionsManageRolesField;
            }
            set {
                this.permissionsManageRolesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageRolesSpecified {
            // Treat this flag as part of the data when comparing objects: equal
            // PermissionsManageRoles values with different flags serialize differently.
            get {
                return this.permissionsManageRolesFieldSpecified;
            }
            set {
                this.permissionsManageRolesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=184)]
        public bool? PermissionsManageSearchPromotionRules {
            // Order 184 sets only the position in the written sequence; the element is still named
            // PermissionsManageSearchPromotionRules and holds one boolean text value.
            get {
                return this.permissionsManageSearchPromotionRulesField;
            }
            set {
                this.permissionsManageSearchPromotionRulesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSearchPromotionRulesSpecified {
            // Flag false on a write keeps the element out even when
            // PermissionsManageSearchPromotionRules holds true, so omitting the element and
            // setting it to false are different operations.
            get {
                return this.permissionsManageSearchPromotionRulesFieldSpecified;
            }
            set {
                this.permissionsManageSearchPromotionRulesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=185)]
        public bool? PermissionsManageSecurityCommandCenter {
            // A null result means either that no boolean was supplied or that a nil element was
            // read, and the companion flag tells whether the element appeared at all.
            get {
                return this.permissionsManageSecurityCommandCenterField;
            }
            set {
                this.permissionsManageSecurityCommandCenterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSecurityCommandCenterSpecified {
            get {
                return this.permissionsManageSecurityCommandCenterFieldSpecified;
            }
            set {
                this.permissionsManageSecurityCommandCenterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=186)]
        public bool? PermissionsManageSessionPermissionSets {
            // At Order 186 this element is written after PermissionsManageSecurityCommandCenter at
            // 185 and before PermissionsManageSharing at 187, provided each has its flag on;
            // skipped neighbours leave no placeholder.
            get {
                return this.permissionsManageSessionPermissionSetsField;
            }
            set {
                this.permissionsManageSessionPermissionSetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSessionPermissionSetsSpecified {
            // Setting this to true while PermissionsManageSessionPermissionSets is still null
            // sends an explicit nil element rather than leaving the element out.
            get {
                return this.permissionsManageSessionPermissionSetsFieldSpecified;
            }
            set {
                this.permissionsManageSessionPermissionSetsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=187)]
        public bool? PermissionsManageSharing {
            // The nullable type lets a deserialized object show no value instead of a false that
            // was never in the input.
            get {
                return this.permissionsManageSharingField;
            }
            set {
                this.permissionsManageSharingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSharingSpecified {
            // Turning this flag back to false after a write does not affect XML already produced;
            // it governs only the next serialization pass.
            get {
                return this.permissionsManageSharingFieldSpecified;
            }
            set {
                this.permissionsManageSharingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=188)]
        public bool? PermissionsManageSolutions {
            get {
                return this.permissionsManageSolutionsField;
            }
            set {
                this.permissionsManageSolutionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSolutionsSpecified {
            // The name PermissionsManageSolutionsSpecified must stay exactly the value property's
            // name plus Specified, or XmlSerializer stops consulting it for that element.
            get {
                return this.permissionsManageSolutionsFieldSpecified;
            }
            set {
                this.permissionsManageSolutionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=189)]
        public bool? PermissionsManageSubscriptions {
            // Example at Order 189: value true and flag true writes the element with true; setting
            // the value to null while keeping the flag writes a nil element in the same position.
            get {
                return this.permissionsManageSubscriptionsField;
            }
            set {
                this.permissionsManageSubscriptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSubscriptionsSpecified {
            // XmlIgnore keeps this flag out of the element list, so it needs no Order of its own
            // and never appears in the XML.
            get {
                return this.permissionsManageSubscriptionsFieldSpecified;
            }
            set {
                this.permissionsManageSubscriptionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=190)]
        public bool? PermissionsManageSurveys {
            // Order 190 follows 189 with no gap, so inserting a new element between two existing
            // ones would require renumbering the following Order values.
            get {
                return this.permissionsManageSurveysField;
            }
            set {
                this.permissionsManageSurveysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSurveysSpecified {
            // On a fresh read this flag is true only when a PermissionsManageSurveys element was
            // present in the input.
            get {
                return this.permissionsManageSurveysFieldSpecified;
            }
            set {
                this.permissionsManageSurveysFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=191)]
        public bool? PermissionsManageSynonyms {
            // Lifted comparison rules apply: with a null value, both PermissionsManageSynonyms ==
            // true and PermissionsManageSynonyms == false evaluate to false.
            get {
                return this.permissionsManageSynonymsField;
            }
            set {
                this.permissionsManageSynonymsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSynonymsSpecified {
            // Turning this off hides the element but keeps the stored PermissionsManageSynonyms
            // value, so turning it on again resends the same value.
            get {
                return this.permissionsManageSynonymsFieldSpecified;
            }
            set {
                this.permissionsManageSynonymsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=192)]
        public bool? PermissionsManageTemplatedApp {
            // Test this with PermissionsManageTemplatedApp == true, since a null value neither
            // equals true nor converts implicitly to bool.
            get {
                return this.permissionsManageTemplatedAppField;
            }
            set {
                this.permissionsManageTemplatedAppField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageTemplatedAppSpecified {
            get {
                return this.permissionsManageTemplatedAppFieldSpecified;
            }
            set {
                this.permissionsManageTemplatedAppFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=193)]
        public bool? PermissionsManageTwoFactor {
            // Example: PermissionsManageTwoFactor = false with PermissionsManageTwoFactorSpecified
            // = true writes the element with text false at Order 193, and reading that XML
            // restores false with the flag set.
            get {
                return this.permissionsManageTwoFactorField;
            }
            set {
                this.permissionsManageTwoFactorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageTwoFactorSpecified {
            // Leaving this false is how outgoing XML skips PermissionsManageTwoFactor entirely
            // instead of carrying false.
            get {
                return this.permissionsManageTwoFactorFieldSpecified;
            }
            set {
                this.permissionsManageTwoFactorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=194)]
        public bool? PermissionsManageUnlistedGroups {
            // With the flag on when writing, each of null, false and true round-trips through the
            // serializer back to the same value here.
            get {
                return this.permissionsManageUnlistedGroupsField;
            }
            set {
                this.permissionsManageUnlistedGroupsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageUnlistedGroupsSpecified {
            // A reader that finds no PermissionsManageUnlistedGroups element never calls this
            // setter, so the flag keeps the false the newly created object started with.
            get {
                return this.permissionsManageUnlistedGroupsFieldSpecified;
            }
            set {
                this.permissionsManageUnlistedGroupsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=195)]
        public bool? PermissionsManageUsers {
            // Order 195 sits between PermissionsManageUnlistedGroups and
            // PermissionsMassInlineEdit; in this span the numbering follows the element names
            // alphabetically.
            get {
                return this.permissionsManageUsersField;
            }
            set {
                this.permissionsManageUsersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageUsersSpecified {
            // The pair lets false be sent explicitly: PermissionsManageUsers = false plus this
            // flag true writes the element, while leaving the flag false sends nothing.
            get {
                return this.permissionsManageUsersFieldSpecified;
            }
            set {
                this.permissionsManageUsersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=196)]
        public bool? PermissionsMassInlineEdit {
            // At Order 196 this element follows PermissionsManageUsers when both flags are on, and
            // otherwise follows whichever earlier element was last written.
            get {
                return this.permissionsMassInlineEditField;
            }
            set {
                this.permissionsMassInlineEditField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsMassInlineEditSpecified {
            // The reader marks this true for any present element, including
            // <PermissionsMassInlineEdit>1</PermissionsMassInlineEdit>, which XmlConvert reads as
            // true.
            get {
                return this.permissionsMassInlineEditFieldSpecified;
            }
            set {
                this.permissionsMassInlineEditFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=197)]
        public bool? PermissionsMergeTopics {
            // GetValueOrDefault() on this value treats both an absent and a nil element as false
            // when a plain bool is needed.
            get {
                return this.permissionsMergeTopicsField;
            }
            set {
                this.permissionsMergeTopicsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsMergeTopicsSpecified {
            // Clearing this flag after a read lets the object be serialized again without echoing
            // PermissionsMergeTopics back out.
            get {
                return this.permissionsMergeTopicsFieldSpecified;
            }
            set {
                this.permissionsMergeTopicsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=198)]
        public bool? PermissionsModerateChatter {
            get {
                return this.permissionsModerateChatterField;
            }
            set {
                this.permissionsModerateChatterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModerateChatterSpecified {
            // Stays false on an object where only PermissionsModerateChatter was assigned, so that
            // assignment alone leaves the element out of written XML.
            get {
                return this.permissionsModerateChatterFieldSpecified;
            }
            set {
                this.permissionsModerateChatterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=199)]
        public bool? PermissionsModerateNetworkUsers {
            // Example: reading <PermissionsModerateNetworkUsers xsi:nil="true"/> yields null here,
            // because IsNullable=true lets the serializer map nil to a null bool?.
            get {
                return this.permissionsModerateNetworkUsersField;
            }
            set {
                this.permissionsModerateNetworkUsersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModerateNetworkUsersSpecified {
            get {
                return this.permissionsModerateNetworkUsersFieldSpecified;
            }
            set {
                this.permissionsModerateNetworkUsersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=200)]
        public bool? PermissionsModifyAllData {
            // Order 200 only fixes this element's place in the sequence from 174 to 230.
            get {
                return this.permissionsModifyAllDataField;
            }
            set {
                this.permissionsModifyAllDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModifyAllDataSpecified {
            // Default false on new objects, so PermissionsModifyAllData is left out of output
            // until code turns this flag on explicitly.
            get {
                return this.permissionsModifyAllDataFieldSpecified;
            }
            set {
                this.permissionsModifyAllDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=201)]
        public bool? PermissionsModifyDataClassification {
            // A null value with the flag off and a null value with the flag on differ in output:
            // no element versus an explicit nil PermissionsModifyDataClassification element.
            get {
                return this.permissionsModifyDataClassificationField;
            }
            set {
                this.permissionsModifyDataClassificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModifyDataClassificationSpecified {
            get {
                return this.permissionsModifyDataClassificationFieldSpecified;
            }
            set {
                this.permissionsModifyDataClassificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=202)]
        public bool? PermissionsModifyMetadata {
            // Text written for this element is lowercase true or false, the xs:boolean form
            // XmlSerializer produces for bool values.
            get {
                return this.permissionsModifyMetadataField;
            }
            set {
                this.permissionsModifyMetadataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModifyMetadataSpecified {
            // Setting only this flag while PermissionsModifyMetadata is still null sends a nil
            // element, so assign the value too when building objects in code.
            get {
                return this.permissionsModifyMetadataFieldSpecified;
            }
            set {
                this.permissionsModifyMetadataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=203)]
        public bool? PermissionsNativeWebviewScrolling {
            // Order 203 keeps this element after PermissionsModifyMetadata; changing the number
            // moves the element within every serialized document.
            get {
                return this.permissionsNativeWebviewScrollingField;
            }
            set {
                this.permissionsNativeWebviewScrollingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsNativeWebviewScrollingSpecified {
            // Read the flag first when consuming deserialized data: false means
            // PermissionsNativeWebviewScrolling was not in the input and its null is only the
            // default.
            get {
                return this.permissionsNativeWebviewScrollingFieldSpecified;
            }
            set {
                this.permissionsNativeWebviewScrollingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=204)]
        public bool? PermissionsNewReportBuilder {
            // Example: PermissionsNewReportBuilder = b for a plain bool b lifts b to bool? and
            // stores true or false, never null.
            get {
                return this.permissionsNewReportBuilderField;
            }
            set {
                this.permissionsNewReportBuilderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsNewReportBuilderSpecified {
            // The serializer finds this member by name, so it must keep its exact name and stay
            // public.
            get {
                return this.permissionsNewReportBuilderFieldSpecified;
            }
            set {
                this.permissionsNewReportBuilderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=205)]
        public bool? PermissionsOmnichannelInventorySync {
            // Order 205 ties this element to one slot in the written sequence, between
            // PermissionsNewReportBuilder and PermissionsPackaging2.
            get {
                return this.permissionsOmnichannelInventorySyncField;
            }
            set {
                this.permissionsOmnichannelInventorySyncField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsOmnichannelInventorySyncSpecified {
            // Clearing the flag while keeping the value lets the same object serve a later pass
            // that includes PermissionsOmnichannelInventorySync again.
            get {
                return this.permissionsOmnichannelInventorySyncFieldSpecified;
            }
            set {
                this.permissionsOmnichannelInventorySyncFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=206)]
        public bool? PermissionsPackaging2 {
            // The 2 in PermissionsPackaging2 is part of the element name read and written by the
            // serializer.
            get {
                return this.permissionsPackaging2Field;
            }
            set {
                this.permissionsPackaging2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPackaging2Specified {
            // Separate from the flag of PermissionsPackaging2Delete; each of the two neighbouring
            // elements is switched on its own.
            get {
                return this.permissionsPackaging2FieldSpecified;
            }
            set {
                this.permissionsPackaging2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=207)]
        public bool? PermissionsPackaging2Delete {
            // Order 207 comes right after PermissionsPackaging2 at 206, so when both are written
            // they appear as adjacent elements.
            get {
                return this.permissionsPackaging2DeleteField;
            }
            set {
                this.permissionsPackaging2DeleteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPackaging2DeleteSpecified {
            // After deserialization, true here means an element named PermissionsPackaging2Delete
            // was read from the input.
            get {
                return this.permissionsPackaging2DeleteFieldSpecified;
            }
            set {
                this.permissionsPackaging2DeleteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=208)]
        public bool? PermissionsPasswordNeverExpires {
            // The test PermissionsPasswordNeverExpires != true holds for both false and null, so
            // it cannot tell an explicit false from missing data.
            get {
                return this.permissionsPasswordNeverExpiresField;
            }
            set {
                this.permissionsPasswordNeverExpiresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPasswordNeverExpiresSpecified {
            get {
                return this.permissionsPasswordNeverExpiresFieldSpecified;
            }
            set {
                this.permissionsPasswordNeverExpiresFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=209)]
        public bool? PermissionsPaymentsAPIUser {
            // Order 209; the element name is case-sensitive and taken from the property name, so
            // its casing must be kept exactly.
            get {
                return this.permissionsPaymentsAPIUserField;
            }
            set {
                this.permissionsPaymentsAPIUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPaymentsAPIUserSpecified {
            // XmlSerializer reads this before writing PermissionsPaymentsAPIUser and skips that
            // element when it is false.
            get {
                return this.permissionsPaymentsAPIUserFieldSpecified;
            }
            set {
                this.permissionsPaymentsAPIUserFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=210)]
        public bool? PermissionsPreventClassicExperience {
            // Example: deserializing
            // <PermissionsPreventClassicExperience>false</PermissionsPreventClassicExperience>
            // stores false here and sets the companion flag true.
            get {
                return this.permissionsPreventClassicExperienceField;
            }
            set {
                this.permissionsPreventClassicExperienceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPreventClassicExperienceSpecified {
            // Unlike the value, this flag is never null; its two states only decide whether the
            // element is written.
            get {
                return this.permissionsPreventClassicExperienceFieldSpecified;
            }
            set {
                this.permissionsPreventClassicExperienceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=211)]
        public bool? PermissionsPrivacyDataAccess {
            // Order 211 is one above PermissionsPreventClassicExperience; renumbering any member
            // here shifts where its element lands in output.
            get {
                return this.permissionsPrivacyDataAccessField;
            }
            set {
                this.permissionsPrivacyDataAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPrivacyDataAccessSpecified {
            // Setting this true with a null PermissionsPrivacyDataAccess writes a nil element,
            // which reads as present but empty rather than missing.
            get {
                return this.permissionsPrivacyDataAccessFieldSpecified;
            }
            set {
                this.permissionsPrivacyDataAccessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=212)]
        public bool? PermissionsPublishPackaging {
            get {
                return this.permissionsPublishPackagingField;
            }
            set {
                this.permissionsPublishPackagingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPublishPackagingSpecified {
            // Left false, the serializer drops PermissionsPublishPackaging from the element
            // sequence, and the next written element follows with no placeholder.
            get {
                return this.permissionsPublishPackagingFieldSpecified;
            }
            set {
                this.permissionsPublishPackagingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=213)]
        public bool? PermissionsQueryAllFiles {
            // Order 213; the Order values from 174 to 230 here do not repeat, which keeps each
            // element's slot unambiguous.
            get {
                return this.permissionsQueryAllFilesField;
            }
            set {
                this.permissionsQueryAllFilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsQueryAllFilesSpecified {
            // The flag must be true for PermissionsQueryAllFiles to appear even when the value is
            // false, since false is a real value and not treated as absent.
            get {
                return this.permissionsQueryAllFilesFieldSpecified;
            }
            set {
                this.permissionsQueryAllFilesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=214)]
        public bool? PermissionsQuipMetricsAccess {
            // Example: a null stored here with the flag on gives <PermissionsQuipMetricsAccess
            // xsi:nil="true" /> in the output.
            get {
                return this.permissionsQuipMetricsAccessField;
            }
            set {
                this.permissionsQuipMetricsAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsQuipMetricsAccessSpecified {
            // Each Specified flag in this class starts false because bool fields default to false,
            // so new objects serialize none of these flagged elements.
            get {
                return this.permissionsQuipMetricsAccessFieldSpecified;
            }
            set {
                this.permissionsQuipMetricsAccessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=215)]
        public bool? PermissionsQuipUserEngagementMetrics {
            // Reading .Value on this property throws InvalidOperationException when it is null, so
            // check HasValue first or use GetValueOrDefault.
            get {
                return this.permissionsQuipUserEngagementMetricsField;
            }
            set {
                this.permissionsQuipUserEngagementMetricsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsQuipUserEngagementMetricsSpecified {
            get {
                return this.permissionsQuipUserEngagementMetricsFieldSpecified;
            }
            set {
                this.permissionsQuipUserEngagementMetricsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=216)]
        public bool? PermissionsRemoveDirectMessageMembers {
            // Order 216 places this element after PermissionsQuipUserEngagementMetrics; the order
            // of elements in output follows these numbers, not declaration order.
            get {
                return this.permissionsRemoveDirectMessageMembersField;
            }
            set {
                this.permissionsRemoveDirectMessageMembersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsRemoveDirectMessageMembersSpecified {
            // The writer takes whatever PermissionsRemoveDirectMessageMembers holds at
            // serialization time, so switch this on only when that value is the one meant to be
            // sent.
            get {
                return this.permissionsRemoveDirectMessageMembersFieldSpecified;
            }
            set {
                this.permissionsRemoveDirectMessageMembersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=217)]
        public bool? PermissionsResetPasswords {
            // Worked case: value true with flag false writes nothing, so reading that XML ends
            // with null here and the companion flag false.
            get {
                return this.permissionsResetPasswordsField;
            }
            set {
                this.permissionsResetPasswordsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsResetPasswordsSpecified {
            // The reader sets this to true when a PermissionsResetPasswords element is present and
            // otherwise leaves it untouched.
            get {
                return this.permissionsResetPasswordsFieldSpecified;
            }
            set {
                this.permissionsResetPasswordsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=218)]
        public bool? PermissionsRunFlow {
            get {
                return this.permissionsRunFlowField;
            }
            set {
                this.permissionsRunFlowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsRunFlowSpecified {
            get {
                return this.permissionsRunFlowFieldSpecified;
            }
            set {
                this.permissionsRunFlowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=219)]
        public bool? PermissionsRunReports {
            // PermissionsRunReports ?? false gives a plain bool that counts both a missing and a
            // nil element as false.
            get {
                return this.permissionsRunReportsField;
            }
            set {
                this.permissionsRunReportsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsRunReportsSpecified {
            // Keep the exact casing PermissionsRunReportsSpecified, since the serializer matches
            // the companion by name.
            get {
                return this.permissionsRunReportsFieldSpecified;
            }
            set {
                this.permissionsRunReportsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=220)]
        public bool? PermissionsSalesConsole {
            // Order 220; with PermissionsSalesConsoleSpecified on, this value is written as an
            // element named PermissionsSalesConsole holding boolean text or xsi:nil.
            get {
                return this.permissionsSalesConsoleField;
            }
            set {
                this.permissionsSalesConsoleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSalesConsoleSpecified {
            get {
                return this.permissionsSalesConsoleFieldSpecified;
            }
            set {
                this.permissionsSalesConsoleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=221)]
        public bool? PermissionsSandboxTestingInCommunityApp {
            // Example: setting the value to true and then to null before serializing writes a nil
            // element, because only the last assignment is held.
            get {
                return this.permissionsSandboxTestingInCommunityAppField;
            }
            set {
                this.permissionsSandboxTestingInCommunityAppField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSandboxTestingInCommunityAppSpecified {
            // This flag and PermissionsSandboxTestingInCommunityApp can be set in either order,
            // since the writer looks at both only at serialization time.
            get {
                return this.permissionsSandboxTestingInCommunityAppFieldSpecified;
            }
            set {
                this.permissionsSandboxTestingInCommunityAppFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=222)]
        public bool? PermissionsScheduleReports {
            // Order 222 falls between PermissionsSandboxTestingInCommunityApp and
            // PermissionsSchedulingFacilityManager in the written sequence.
            get {
                return this.permissionsScheduleReportsField;
            }
            set {
                this.permissionsScheduleReportsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsScheduleReportsSpecified {
            // Leaving this flag off is the way to omit PermissionsScheduleReports; assigning null
            // with the flag on would still write a nil element.
            get {
                return this.permissionsScheduleReportsFieldSpecified;
            }
            set {
                this.permissionsScheduleReportsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=223)]
        public bool? PermissionsSchedulingFacilityManager {
            get {
                return this.permissionsSchedulingFacilityManagerField;
            }
            set {
                this.permissionsSchedulingFacilityManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSchedulingFacilityManagerSpecified {
            // XmlIgnore means this flag never becomes XML content; it serves only as the writer's
            // switch and the reader's presence marker.
            get {
                return this.permissionsSchedulingFacilityManagerFieldSpecified;
            }
            set {
                this.permissionsSchedulingFacilityManagerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=224)]
        public bool? PermissionsSchedulingLineAmbassador {
            // Order 224 follows 223, so the two Scheduling elements appear adjacent when both
            // flags are on.
            get {
                return this.permissionsSchedulingLineAmbassadorField;
            }
            set {
                this.permissionsSchedulingLineAmbassadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSchedulingLineAmbassadorSpecified {
            // Check this before trusting PermissionsSchedulingLineAmbassador after a read, because
            // a null value alone cannot say whether the element was missing.
            get {
                return this.permissionsSchedulingLineAmbassadorFieldSpecified;
            }
            set {
                this.permissionsSchedulingLineAmbassadorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=225)]
        public bool? PermissionsSelectFilesFromSalesforce {
            // Example: reading
            // <PermissionsSelectFilesFromSalesforce>0</PermissionsSelectFilesFromSalesforce> gives
            // false here, because XmlConvert accepts 0 for xs:boolean.
            get {
                return this.permissionsSelectFilesFromSalesforceField;
            }
            set {
                this.permissionsSelectFilesFromSalesforceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSelectFilesFromSalesforceSpecified {
            // Reset this to false to keep PermissionsSelectFilesFromSalesforce out of the next
            // serialization without touching its stored value.
            get {
                return this.permissionsSelectFilesFromSalesforceFieldSpecified;
            }
            set {
                this.permissionsSelectFilesFromSalesforceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=226)]
        public bool? PermissionsSendAnnouncementEmails {
            // Order 226; text such as yes in this element is not valid xs:boolean and makes
            // Deserialize throw instead of storing a value.
            get {
                return this.permissionsSendAnnouncementEmailsField;
            }
            set {
                this.permissionsSendAnnouncementEmailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSendAnnouncementEmailsSpecified {
            get {
                return this.permissionsSendAnnouncementEmailsFieldSpecified;
            }
            set {
                this.permissionsSendAnnouncementEmailsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=227)]
        public bool? PermissionsSendCustomNotifications {
            get {
                return this.permissionsSendCustomNotificationsField;
            }
            set {
                this.permissionsSendCustomNotificationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSendCustomNotificationsSpecified {
            get {
                return this.permissionsSendCustomNotificationsFieldSpecified;
            }
            set {
                this.permissionsSendCustomNotificationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=228)]
        public bool? PermissionsSendSitRequests {
            // The name PermissionsSendSitRequests is used verbatim as the element name, so a
            // spelling change alters the XML read and written.
            get {
                return this.permissionsSendSitRequestsField;
            }
            set {
                this.permissionsSendSitRequestsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSendSitRequestsSpecified {
            // True after a read only if that element appeared; when writing, it must be true for
            // PermissionsSendSitRequests to be emitted.
            get {
                return this.permissionsSendSitRequestsFieldSpecified;
            }
            set {
                this.permissionsSendSitRequestsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=229)]
        public bool? PermissionsShareInternalArticles {
            // Order 229 places this element just before PermissionsShowCompanyNameAsUserBadge at
            // 230.
            get {
                return this.permissionsShareInternalArticlesField;
            }
            set {
                this.permissionsShareInternalArticlesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsShareInternalArticlesSpecified {
            // Whether PermissionsShareInternalArticles is written depends on this flag at the
            // moment Serialize runs, not when the value was assigned.
            get {
                return this.permissionsShareInternalArticlesFieldSpecified;
            }
            set {
                this.permissionsShareInternalArticlesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=230)]
        public bool? PermissionsShowCompanyNameAsUserBadge {
            // Order 230 is the highest number in this range, so when written this element comes
            // after every element declared above it; a null value is written as xsi:nil through
            // IsNullable.
            get {
                return this.permissionsShowCompanyNameAsUserBadgeField;
            }
            set {
                this.permissionsShowCompanyNameAsUserBadgeField = value;
            }
        }
    }
}
