/*
 * Exposes a run of nullable boolean flags of a PermissionSet record to XmlSerializer, each value
 * property paired with a bool companion whose name is the value's name plus Specified. During
 * serialization XmlSerializer reads each companion and leaves the paired element out when it is
 * false. During deserialization it sets the companion to true whenever that element appears. Each
 * value property carries IsNullable=true, so a present element with a null value is written as an
 * empty element marked xsi:nil="true"; a pair therefore has three wire states: absent, nil, or
 * true/false. Order values 180 to 236 fix where each element falls in the written sequence, and
 * every accessor here only reads or writes its own backing field.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    public partial class PermissionSet : sObject {
        
        /// <summary>
        /// XmlIgnore keeps this companion from becoming an element of its own and exempts it from
        /// needing an Order value. XmlSerializer still finds it by name, the
        /// PermissionsManageKnowledge member name plus Specified, and reads it to decide whether
        /// that element is emitted at all.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageKnowledgeSpecified {
            // XmlSerializer calls this getter just before writing; a false here makes it skip the
            // element even when the paired value holds true or false.
            get {
                return this.permissionsManageKnowledgeFieldSpecified;
            }
            // XmlSerializer calls this setter with true whenever it reads the matching element, so
            // after deserialization the flag reports whether the element was present in the input.
            set {
                this.permissionsManageKnowledgeFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=180 is the lowest number here, so this element is written before every other
        /// element in this part. IsNullable=true means a null value whose companion is true goes
        /// out as an empty element carrying xsi:nil="true" instead of being dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=180)]
        public System.Nullable<bool> PermissionsManageKnowledgeImportExport {
            // Hands back the raw Nullable<bool>; null means no value and is a separate state from
            // false.
            get {
                return this.permissionsManageKnowledgeImportExportField;
            }
            // Assigning a value leaves PermissionsManageKnowledgeImportExportSpecified untouched,
            // so setting true while the companion is still false produces no element in the
            // output.
            set {
                this.permissionsManageKnowledgeImportExportField = value;
            }
        }

        /// <summary>
        /// Worked case: value true and this flag true writes the element with text true. Value true
        /// and this flag false writes nothing, so the true never reaches the wire.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageKnowledgeImportExportSpecified {
            get {
                return this.permissionsManageKnowledgeImportExportFieldSpecified;
            }
            set {
                this.permissionsManageKnowledgeImportExportFieldSpecified = value;
            }
        }

        /// <summary>
        /// Because members of this type carry Order, XmlSerializer requires an Order on every
        /// serialized element member; adding a property without one makes constructing the
        /// serializer throw InvalidOperationException. Order=181 puts PermissionsManageLeads right
        /// after the ImportExport element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=181)]
        public System.Nullable<bool> PermissionsManageLeads {
            get {
                return this.permissionsManageLeadsField;
            }
            set {
                // Stores whatever is passed, null included; nothing here checks or normalizes the
                // value.
                this.permissionsManageLeadsField = value;
            }
        }

        /// <summary>
        /// Three wire states follow from this pair. Flag false gives no element, flag true with a
        /// null value gives an xsi:nil element, and flag true with false gives an element whose
        /// text is false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageLeadsSpecified {
            get {
                return this.permissionsManageLeadsFieldSpecified;
            }
            set {
                this.permissionsManageLeadsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=182 places PermissionsManageLearningReporting after PermissionsManageLeads;
        /// changing the number moves the element within the written sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=182)]
        public System.Nullable<bool> PermissionsManageLearningReporting {
            get {
                return this.permissionsManageLearningReportingField;
            }
            set {
                // Writes only its own field, so setting the properties of this type in any order
                // leaves the same object state.
                this.permissionsManageLearningReportingField = value;
            }
        }

        /// <summary>
        /// When the incoming XML lacks the PermissionsManageLearningReporting element, the
        /// serializer does not touch this flag. It keeps whatever it held before, and the value is
        /// not assigned either.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageLearningReportingSpecified {
            get {
                return this.permissionsManageLearningReportingFieldSpecified;
            }
            set {
                this.permissionsManageLearningReportingFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=183. The type is Nullable&lt;bool&gt; rather than bool so
        /// PermissionsManageLoginAccessPolicies can hold null, which with IsNullable=true
        /// round-trips as xsi:nil rather than collapsing to false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=183)]
        public System.Nullable<bool> PermissionsManageLoginAccessPolicies {
            get {
                return this.permissionsManageLoginAccessPoliciesField;
            }
            set {
                this.permissionsManageLoginAccessPoliciesField = value;
            }
        }

        /// <summary>
        /// To send PermissionsManageLoginAccessPolicies as false, a caller sets the value to false
        /// and this flag to true. Setting only the flag while the value is still null sends an
        /// xsi:nil element instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageLoginAccessPoliciesSpecified {
            get {
                return this.permissionsManageLoginAccessPoliciesFieldSpecified;
            }
            set {
                this.permissionsManageLoginAccessPoliciesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=184 for PermissionsManageMobile. No ElementName is given in the attribute, so the
        /// element name written and expected is the property name itself, casing included.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=184)]
        public System.Nullable<bool> PermissionsManageMobile {
            get {
                return this.permissionsManageMobileField;
            }
            set {
                this.permissionsManageMobileField = value;
            }
        }

        /// <summary>
        /// The getter and setter only mirror the backing flag; nothing ties the companion to
        /// whether PermissionsManageMobile is null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageMobileSpecified {
            get {
                return this.permissionsManageMobileFieldSpecified;
            }
            set {
                this.permissionsManageMobileFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=185 for PermissionsManageNetworks. Worked read: an input element whose text is
        /// true sets this value to true, and the serializer also sets the companion below to true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=185)]
        public System.Nullable<bool> PermissionsManageNetworks {
            get {
                return this.permissionsManageNetworksField;
            }
            set {
                this.permissionsManageNetworksField = value;
            }
        }

        /// <summary>
        /// Clearing this flag is how a caller drops PermissionsManageNetworks from the next
        /// serialized output without discarding the stored value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageNetworksSpecified {
            get {
                return this.permissionsManageNetworksFieldSpecified;
            }
            set {
                this.permissionsManageNetworksFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=186 for PermissionsManagePasswordPolicies. Values are written in xsd:boolean form,
        /// as the text true or false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=186)]
        public System.Nullable<bool> PermissionsManagePasswordPolicies {
            get {
                return this.permissionsManagePasswordPoliciesField;
            }
            set {
                this.permissionsManagePasswordPoliciesField = value;
            }
        }

        /// <summary>
        /// The companion is matched purely by name, so the Specified suffix must follow the value
        /// property name exactly. Renaming either side of this pair breaks the link, and the
        /// element is then written every time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManagePasswordPoliciesSpecified {
            get {
                return this.permissionsManagePasswordPoliciesFieldSpecified;
            }
            set {
                this.permissionsManagePasswordPoliciesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=187 for PermissionsManageProfilesPermissionsets. Incoming XML must use this exact
        /// spelling and casing, or the value and its companion stay unassigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=187)]
        public System.Nullable<bool> PermissionsManageProfilesPermissionsets {
            get {
                return this.permissionsManageProfilesPermissionsetsField;
            }
            set {
                this.permissionsManageProfilesPermissionsetsField = value;
            }
        }

        /// <summary>
        /// Worked read: an input element PermissionsManageProfilesPermissionsets with
        /// xsi:nil="true" yields a null value while this flag becomes true. Serializing the same
        /// instance again therefore writes the nil element back out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageProfilesPermissionsetsSpecified {
            get {
                return this.permissionsManageProfilesPermissionsetsFieldSpecified;
            }
            set {
                this.permissionsManageProfilesPermissionsetsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=188 for PermissionsManagePropositions. Whether this element appears in output is
        /// decided by its companion, not by whether the value is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=188)]
        public System.Nullable<bool> PermissionsManagePropositions {
            get {
                return this.permissionsManagePropositionsField;
            }
            set {
                this.permissionsManagePropositionsField = value;
            }
        }

        /// <summary>
        /// XmlSerializer uses this property only through reflection on its name, so it takes effect
        /// without any explicit call site.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManagePropositionsSpecified {
            get {
                return this.permissionsManagePropositionsFieldSpecified;
            }
            set {
                this.permissionsManagePropositionsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=189 for PermissionsManagePvtRptsAndDashbds. The element name, abbreviations and
        /// all, must match the incoming XML exactly for the value to be read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=189)]
        public System.Nullable<bool> PermissionsManagePvtRptsAndDashbds {
            get {
                return this.permissionsManagePvtRptsAndDashbdsField;
            }
            set {
                this.permissionsManagePvtRptsAndDashbdsField = value;
            }
        }

        /// <summary>
        /// Reading the element sets this flag to true even when the element's text is false, so the
        /// flag reports presence, not the permission itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManagePvtRptsAndDashbdsSpecified {
            get {
                return this.permissionsManagePvtRptsAndDashbdsFieldSpecified;
            }
            set {
                this.permissionsManagePvtRptsAndDashbdsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=190 for PermissionsManageRecommendationStrategies. A false value is still written
        /// when the companion is true, because only the companion gates output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=190)]
        public System.Nullable<bool> PermissionsManageRecommendationStrategies {
            get {
                return this.permissionsManageRecommendationStrategiesField;
            }
            set {
                this.permissionsManageRecommendationStrategiesField = value;
            }
        }

        /// <summary>
        /// Worked write: companion true with a null value emits a
        /// PermissionsManageRecommendationStrategies element marked xsi:nil; companion false with
        /// the same null emits nothing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageRecommendationStrategiesSpecified {
            get {
                return this.permissionsManageRecommendationStrategiesFieldSpecified;
            }
            set {
                this.permissionsManageRecommendationStrategiesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=191 for PermissionsManageReleaseUpdates. The numbers here run without gaps from
        /// 180 to 236, one per value property. An element inserted mid-sequence therefore needs
        /// either the following numbers shifted or a number outside this run.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=191)]
        public System.Nullable<bool> PermissionsManageReleaseUpdates {
            get {
                return this.permissionsManageReleaseUpdatesField;
            }
            set {
                this.permissionsManageReleaseUpdatesField = value;
            }
        }

        /// <summary>
        /// Serialization only reads this flag, never resets it, so a reused instance keeps sending
        /// PermissionsManageReleaseUpdates until a caller sets it back to false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageReleaseUpdatesSpecified {
            get {
                return this.permissionsManageReleaseUpdatesFieldSpecified;
            }
            set {
                this.permissionsManageReleaseUpdatesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=192 for PermissionsManageRemoteAccess. The attribute sets no Namespace, so the
        /// element takes the namespace in effect for the containing type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=192)]
        public System.Nullable<bool> PermissionsManageRemoteAccess {
            get {
                return this.permissionsManageRemoteAccessField;
            }
            set {
                this.permissionsManageRemoteAccessField = value;
            }
        }

        /// <summary>
        /// To leave PermissionsManageRemoteAccess out of an outgoing message, keep this false; the
        /// serializer then ignores the stored value entirely.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageRemoteAccessSpecified {
            get {
                return this.permissionsManageRemoteAccessFieldSpecified;
            }
            set {
                this.permissionsManageRemoteAccessFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=193 for PermissionsManageReportsInPubFolders. With the companion true and the
        /// value true, the element is written with the text true between its tags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=193)]
        public System.Nullable<bool> PermissionsManageReportsInPubFolders {
            get {
                return this.permissionsManageReportsInPubFoldersField;
            }
            set {
                this.permissionsManageReportsInPubFoldersField = value;
            }
        }

        /// <summary>
        /// Neither this flag nor its value is cleared by serializing. If an instance is reused,
        /// both must be reset by the caller before the next send.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageReportsInPubFoldersSpecified {
            get {
                return this.permissionsManageReportsInPubFoldersFieldSpecified;
            }
            set {
                this.permissionsManageReportsInPubFoldersFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=194 for PermissionsManageRoles. With the companion true, true, false and null each
        /// survive a write-then-read round trip unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=194)]
        public System.Nullable<bool> PermissionsManageRoles {
            get {
                return this.permissionsManageRolesField;
            }
            set {
                this.permissionsManageRolesField = value;
            }
        }

        /// <summary>
        /// With this flag false, a round trip leaves PermissionsManageRoles unassigned on the
        /// reading side, since no element carries the value across.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageRolesSpecified {
            get {
                return this.permissionsManageRolesFieldSpecified;
            }
            set {
                this.permissionsManageRolesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=195 for PermissionsManageSearchPromotionRules. The XML type comes from the
        /// Nullable&lt;bool&gt; property type, since no DataType override is set in the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=195)]
        public System.Nullable<bool> PermissionsManageSearchPromotionRules {
            get {
                return this.permissionsManageSearchPromotionRulesField;
            }
            set {
                this.permissionsManageSearchPromotionRulesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSearchPromotionRulesSpecified {
            get {
                return this.permissionsManageSearchPromotionRulesFieldSpecified;
            }
            set {
                this.permissionsManageSearchPromotionRulesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=196 for PermissionsManageSecurityCommandCenter; it is written after
        /// PermissionsManageSearchPromotionRules and before PermissionsManageSessionPermissionSets.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=196)]
        public System.Nullable<bool> PermissionsManageSecurityCommandCenter {
            get {
                return this.permissionsManageSecurityCommandCenterField;
            }
            set {
                this.permissionsManageSecurityCommandCenterField = value;
            }
        }

        /// <summary>
        /// Setting this flag to true with a value of false is the only way to send an explicit
        /// false for PermissionsManageSecurityCommandCenter; false with this flag false sends
        /// nothing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSecurityCommandCenterSpecified {
            get {
                return this.permissionsManageSecurityCommandCenterFieldSpecified;
            }
            set {
                this.permissionsManageSecurityCommandCenterFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=197 for PermissionsManageSessionPermissionSets. IsNullable=true also lets the
        /// reader accept xsi:nil="true" on this element and map it to null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=197)]
        public System.Nullable<bool> PermissionsManageSessionPermissionSets {
            get {
                return this.permissionsManageSessionPermissionSetsField;
            }
            set {
                this.permissionsManageSessionPermissionSetsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSessionPermissionSetsSpecified {
            get {
                return this.permissionsManageSessionPermissionSetsFieldSpecified;
            }
            set {
                this.permissionsManageSessionPermissionSetsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=198 for PermissionsManageSharing. Worked write: null with the companion true gives
        /// a nil element, and null with the companion false gives no element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=198)]
        public System.Nullable<bool> PermissionsManageSharing {
            get {
                return this.permissionsManageSharingField;
            }
            set {
                this.permissionsManageSharingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSharingSpecified {
            get {
                return this.permissionsManageSharingFieldSpecified;
            }
            set {
                this.permissionsManageSharingFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=199 for PermissionsManageSolutions. Output order comes from the Order number, not
        /// from where the property sits in source, so moving this block within the class changes
        /// nothing on the wire.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=199)]
        public System.Nullable<bool> PermissionsManageSolutions {
            get {
                return this.permissionsManageSolutionsField;
            }
            set {
                this.permissionsManageSolutionsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSolutionsSpecified {
            get {
                return this.permissionsManageSolutionsFieldSpecified;
            }
            set {
                this.permissionsManageSolutionsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=200 for PermissionsManageSubscriptions. It follows PermissionsManageSolutions at
        /// 199 and precedes PermissionsManageSurveys at 201.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=200)]
        public System.Nullable<bool> PermissionsManageSubscriptions {
            get {
                return this.permissionsManageSubscriptionsField;
            }
            set {
                this.permissionsManageSubscriptionsField = value;
            }
        }

        /// <summary>
        /// Both accessors are plain field reads and writes, so toggling this flag back and forth
        /// has no effect until the next serialization reads it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSubscriptionsSpecified {
            get {
                return this.permissionsManageSubscriptionsFieldSpecified;
            }
            set {
                this.permissionsManageSubscriptionsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=201 for PermissionsManageSurveys. Worked read: input text false sets the value to
        /// false and the companion to true, the same presence signal as for true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=201)]
        public System.Nullable<bool> PermissionsManageSurveys {
            get {
                return this.permissionsManageSurveysField;
            }
            set {
                this.permissionsManageSurveysField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSurveysSpecified {
            get {
                return this.permissionsManageSurveysFieldSpecified;
            }
            set {
                this.permissionsManageSurveysFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=202 for PermissionsManageSynonyms. Like each value property here, it keeps a null
        /// distinct from false, so an unset permission is never silently sent as false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=202)]
        public System.Nullable<bool> PermissionsManageSynonyms {
            get {
                return this.permissionsManageSynonymsField;
            }
            set {
                this.permissionsManageSynonymsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageSynonymsSpecified {
            get {
                return this.permissionsManageSynonymsFieldSpecified;
            }
            set {
                this.permissionsManageSynonymsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=203 for PermissionsManageTemplatedApp. Whether the element is emitted depends
        /// solely on PermissionsManageTemplatedAppSpecified at the moment of serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=203)]
        public System.Nullable<bool> PermissionsManageTemplatedApp {
            get {
                return this.permissionsManageTemplatedAppField;
            }
            set {
                this.permissionsManageTemplatedAppField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageTemplatedAppSpecified {
            get {
                return this.permissionsManageTemplatedAppFieldSpecified;
            }
            set {
                this.permissionsManageTemplatedAppFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=204 for PermissionsManageTwoFactor. Assigning this value alone does not cause it
        /// to be sent; its companion must also be true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=204)]
        public System.Nullable<bool> PermissionsManageTwoFactor {
            get {
                return this.permissionsManageTwoFactorField;
            }
            set {
                this.permissionsManageTwoFactorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageTwoFactorSpecified {
            get {
                return this.permissionsManageTwoFactorFieldSpecified;
            }
            set {
                this.permissionsManageTwoFactorFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=205 for PermissionsManageUnlistedGroups. With IsNullable=true, null is emitted as
        /// nil when requested rather than being treated as absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=205)]
        public System.Nullable<bool> PermissionsManageUnlistedGroups {
            get {
                return this.permissionsManageUnlistedGroupsField;
            }
            set {
                this.permissionsManageUnlistedGroupsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageUnlistedGroupsSpecified {
            get {
                return this.permissionsManageUnlistedGroupsFieldSpecified;
            }
            set {
                this.permissionsManageUnlistedGroupsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=206 for PermissionsManageUsers. A caller that wants to send it must set both this
        /// value and PermissionsManageUsersSpecified, in either order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=206)]
        public System.Nullable<bool> PermissionsManageUsers {
            get {
                return this.permissionsManageUsersField;
            }
            set {
                this.permissionsManageUsersField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsManageUsersSpecified {
            get {
                return this.permissionsManageUsersFieldSpecified;
            }
            set {
                this.permissionsManageUsersFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=207 for PermissionsMassInlineEdit. The name is used verbatim as the XML element
        /// name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=207)]
        public System.Nullable<bool> PermissionsMassInlineEdit {
            get {
                return this.permissionsMassInlineEditField;
            }
            set {
                this.permissionsMassInlineEditField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsMassInlineEditSpecified {
            get {
                return this.permissionsMassInlineEditFieldSpecified;
            }
            set {
                this.permissionsMassInlineEditFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=208 for PermissionsMergeTopics. Worked case: companion false and value true write
        /// nothing; flipping the companion to true writes the element with text true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=208)]
        public System.Nullable<bool> PermissionsMergeTopics {
            get {
                return this.permissionsMergeTopicsField;
            }
            set {
                this.permissionsMergeTopicsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsMergeTopicsSpecified {
            get {
                return this.permissionsMergeTopicsFieldSpecified;
            }
            set {
                this.permissionsMergeTopicsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=209 for PermissionsModerateChatter. It is written after PermissionsMergeTopics and
        /// before PermissionsModerateNetworkUsers in the output sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=209)]
        public System.Nullable<bool> PermissionsModerateChatter {
            get {
                return this.permissionsModerateChatterField;
            }
            set {
                this.permissionsModerateChatterField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModerateChatterSpecified {
            get {
                return this.permissionsModerateChatterFieldSpecified;
            }
            set {
                this.permissionsModerateChatterFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=210 for PermissionsModerateNetworkUsers. A nil element on input leaves the value
        /// null but still marks the companion as present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=210)]
        public System.Nullable<bool> PermissionsModerateNetworkUsers {
            get {
                return this.permissionsModerateNetworkUsersField;
            }
            set {
                this.permissionsModerateNetworkUsersField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModerateNetworkUsersSpecified {
            get {
                return this.permissionsModerateNetworkUsersFieldSpecified;
            }
            set {
                this.permissionsModerateNetworkUsersFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=211 for PermissionsModifyAllData. Nothing here guards the value, so whatever the
        /// caller sets, including null, is what is serialized once the companion is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=211)]
        public System.Nullable<bool> PermissionsModifyAllData {
            get {
                return this.permissionsModifyAllDataField;
            }
            set {
                this.permissionsModifyAllDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModifyAllDataSpecified {
            get {
                return this.permissionsModifyAllDataFieldSpecified;
            }
            set {
                this.permissionsModifyAllDataFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=212 for PermissionsModifyDataClassification. Its companion, not the value, decides
        /// whether the element appears.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=212)]
        public System.Nullable<bool> PermissionsModifyDataClassification {
            get {
                return this.permissionsModifyDataClassificationField;
            }
            set {
                this.permissionsModifyDataClassificationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModifyDataClassificationSpecified {
            get {
                return this.permissionsModifyDataClassificationFieldSpecified;
            }
            set {
                this.permissionsModifyDataClassificationFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=213 for PermissionsModifyMetadata. A read that omits this element leaves both the
        /// value and PermissionsModifyMetadataSpecified untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=213)]
        public System.Nullable<bool> PermissionsModifyMetadata {
            get {
                return this.permissionsModifyMetadataField;
            }
            set {
                this.permissionsModifyMetadataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsModifyMetadataSpecified {
            get {
                return this.permissionsModifyMetadataFieldSpecified;
            }
            set {
                this.permissionsModifyMetadataFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=214 for PermissionsNativeWebviewScrolling. Keeping the element name unchanged is
        /// needed for existing XML to keep mapping onto this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=214)]
        public System.Nullable<bool> PermissionsNativeWebviewScrolling {
            get {
                return this.permissionsNativeWebviewScrollingField;
            }
            set {
                this.permissionsNativeWebviewScrollingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsNativeWebviewScrollingSpecified {
            get {
                return this.permissionsNativeWebviewScrollingFieldSpecified;
            }
            set {
                this.permissionsNativeWebviewScrollingFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=215 for PermissionsNewReportBuilder. True and false are written as lowercase
        /// xsd:boolean text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=215)]
        public System.Nullable<bool> PermissionsNewReportBuilder {
            get {
                return this.permissionsNewReportBuilderField;
            }
            set {
                this.permissionsNewReportBuilderField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsNewReportBuilderSpecified {
            get {
                return this.permissionsNewReportBuilderFieldSpecified;
            }
            set {
                this.permissionsNewReportBuilderFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=216 for PermissionsOmnichannelInventorySync. Worked write: value false with
        /// companion true produces the element with text false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=216)]
        public System.Nullable<bool> PermissionsOmnichannelInventorySync {
            get {
                return this.permissionsOmnichannelInventorySyncField;
            }
            set {
                this.permissionsOmnichannelInventorySyncField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsOmnichannelInventorySyncSpecified {
            get {
                return this.permissionsOmnichannelInventorySyncFieldSpecified;
            }
            set {
                this.permissionsOmnichannelInventorySyncFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=217 for PermissionsPackaging2. The digit is part of the element name as written
        /// and must appear the same in incoming XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=217)]
        public System.Nullable<bool> PermissionsPackaging2 {
            get {
                return this.permissionsPackaging2Field;
            }
            set {
                this.permissionsPackaging2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPackaging2Specified {
            get {
                return this.permissionsPackaging2FieldSpecified;
            }
            set {
                this.permissionsPackaging2FieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=218 for PermissionsPackaging2Delete, which is written right after
        /// PermissionsPackaging2 because its Order is exactly one higher.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=218)]
        public System.Nullable<bool> PermissionsPackaging2Delete {
            get {
                return this.permissionsPackaging2DeleteField;
            }
            set {
                this.permissionsPackaging2DeleteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPackaging2DeleteSpecified {
            get {
                return this.permissionsPackaging2DeleteFieldSpecified;
            }
            set {
                this.permissionsPackaging2DeleteFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=219 for PermissionsPasswordNeverExpires. Null with the companion true sends an
        /// explicit nil rather than false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=219)]
        public System.Nullable<bool> PermissionsPasswordNeverExpires {
            get {
                return this.permissionsPasswordNeverExpiresField;
            }
            set {
                this.permissionsPasswordNeverExpiresField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPasswordNeverExpiresSpecified {
            get {
                return this.permissionsPasswordNeverExpiresFieldSpecified;
            }
            set {
                this.permissionsPasswordNeverExpiresFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=220 for PermissionsPaymentsAPIUser. The uppercase run in the name is matched
        /// exactly against element names when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=220)]
        public System.Nullable<bool> PermissionsPaymentsAPIUser {
            get {
                return this.permissionsPaymentsAPIUserField;
            }
            set {
                this.permissionsPaymentsAPIUserField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPaymentsAPIUserSpecified {
            get {
                return this.permissionsPaymentsAPIUserFieldSpecified;
            }
            set {
                this.permissionsPaymentsAPIUserFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=221 for PermissionsPreventClassicExperience. It is emitted only when
        /// PermissionsPreventClassicExperienceSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=221)]
        public System.Nullable<bool> PermissionsPreventClassicExperience {
            get {
                return this.permissionsPreventClassicExperienceField;
            }
            set {
                this.permissionsPreventClassicExperienceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPreventClassicExperienceSpecified {
            get {
                return this.permissionsPreventClassicExperienceFieldSpecified;
            }
            set {
                this.permissionsPreventClassicExperienceFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=222 for PermissionsPrivacyDataAccess. A round trip with the companion true
        /// preserves null, true and false alike.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=222)]
        public System.Nullable<bool> PermissionsPrivacyDataAccess {
            get {
                return this.permissionsPrivacyDataAccessField;
            }
            set {
                this.permissionsPrivacyDataAccessField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPrivacyDataAccessSpecified {
            get {
                return this.permissionsPrivacyDataAccessFieldSpecified;
            }
            set {
                this.permissionsPrivacyDataAccessFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=223 for PermissionsPublishPackaging. Its companion works independently of every
        /// other companion here, so each element is switched on or off on its own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=223)]
        public System.Nullable<bool> PermissionsPublishPackaging {
            get {
                return this.permissionsPublishPackagingField;
            }
            set {
                this.permissionsPublishPackagingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsPublishPackagingSpecified {
            get {
                return this.permissionsPublishPackagingFieldSpecified;
            }
            set {
                this.permissionsPublishPackagingFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=224 for PermissionsQueryAllFiles. Worked read: an element with text true sets the
        /// value to true and PermissionsQueryAllFilesSpecified to true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=224)]
        public System.Nullable<bool> PermissionsQueryAllFiles {
            get {
                return this.permissionsQueryAllFilesField;
            }
            set {
                this.permissionsQueryAllFilesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsQueryAllFilesSpecified {
            get {
                return this.permissionsQueryAllFilesFieldSpecified;
            }
            set {
                this.permissionsQueryAllFilesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=225 for PermissionsQuipMetricsAccess, written directly before
        /// PermissionsQuipUserEngagementMetrics at 226.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=225)]
        public System.Nullable<bool> PermissionsQuipMetricsAccess {
            get {
                return this.permissionsQuipMetricsAccessField;
            }
            set {
                this.permissionsQuipMetricsAccessField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsQuipMetricsAccessSpecified {
            get {
                return this.permissionsQuipMetricsAccessFieldSpecified;
            }
            set {
                this.permissionsQuipMetricsAccessFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=226 for PermissionsQuipUserEngagementMetrics. Setting its companion to false drops
        /// it from output but keeps the stored value for later.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=226)]
        public System.Nullable<bool> PermissionsQuipUserEngagementMetrics {
            get {
                return this.permissionsQuipUserEngagementMetricsField;
            }
            set {
                this.permissionsQuipUserEngagementMetricsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsQuipUserEngagementMetricsSpecified {
            get {
                return this.permissionsQuipUserEngagementMetricsFieldSpecified;
            }
            set {
                this.permissionsQuipUserEngagementMetricsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=227 for PermissionsRemoveDirectMessageMembers. The serializer needs its companion
        /// to be true before the element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=227)]
        public System.Nullable<bool> PermissionsRemoveDirectMessageMembers {
            get {
                return this.permissionsRemoveDirectMessageMembersField;
            }
            set {
                this.permissionsRemoveDirectMessageMembersField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsRemoveDirectMessageMembersSpecified {
            get {
                return this.permissionsRemoveDirectMessageMembersFieldSpecified;
            }
            set {
                this.permissionsRemoveDirectMessageMembersFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=228 for PermissionsResetPasswords. A value of null with its companion true yields
        /// an xsi:nil element, not the text false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=228)]
        public System.Nullable<bool> PermissionsResetPasswords {
            get {
                return this.permissionsResetPasswordsField;
            }
            set {
                this.permissionsResetPasswordsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsResetPasswordsSpecified {
            get {
                return this.permissionsResetPasswordsFieldSpecified;
            }
            set {
                this.permissionsResetPasswordsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=229 for PermissionsRunFlow. Its accessors, like all here, have no side effects
        /// beyond their own field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=229)]
        public System.Nullable<bool> PermissionsRunFlow {
            get {
                return this.permissionsRunFlowField;
            }
            set {
                this.permissionsRunFlowField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsRunFlowSpecified {
            get {
                return this.permissionsRunFlowFieldSpecified;
            }
            set {
                this.permissionsRunFlowFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=230 for PermissionsRunReports. Worked case: companion false means the element is
        /// absent even when the value is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=230)]
        public System.Nullable<bool> PermissionsRunReports {
            get {
                return this.permissionsRunReportsField;
            }
            set {
                this.permissionsRunReportsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsRunReportsSpecified {
            get {
                return this.permissionsRunReportsFieldSpecified;
            }
            set {
                this.permissionsRunReportsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=231 for PermissionsSalesConsole, placed between PermissionsRunReports and
        /// PermissionsSandboxTestingInCommunityApp in the sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=231)]
        public System.Nullable<bool> PermissionsSalesConsole {
            get {
                return this.permissionsSalesConsoleField;
            }
            set {
                this.permissionsSalesConsoleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSalesConsoleSpecified {
            get {
                return this.permissionsSalesConsoleFieldSpecified;
            }
            set {
                this.permissionsSalesConsoleFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=232 for PermissionsSandboxTestingInCommunityApp. Its element name is the full
        /// property name and is matched exactly on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=232)]
        public System.Nullable<bool> PermissionsSandboxTestingInCommunityApp {
            get {
                return this.permissionsSandboxTestingInCommunityAppField;
            }
            set {
                this.permissionsSandboxTestingInCommunityAppField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSandboxTestingInCommunityAppSpecified {
            get {
                return this.permissionsSandboxTestingInCommunityAppFieldSpecified;
            }
            set {
                this.permissionsSandboxTestingInCommunityAppFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=233 for PermissionsScheduleReports. A present element on input flips
        /// PermissionsScheduleReportsSpecified to true whatever its text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=233)]
        public System.Nullable<bool> PermissionsScheduleReports {
            get {
                return this.permissionsScheduleReportsField;
            }
            set {
                this.permissionsScheduleReportsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsScheduleReportsSpecified {
            get {
                return this.permissionsScheduleReportsFieldSpecified;
            }
            set {
                this.permissionsScheduleReportsFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=234 for PermissionsSchedulingFacilityManager. Null, true and false each map to a
        /// distinct output when the companion is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=234)]
        public System.Nullable<bool> PermissionsSchedulingFacilityManager {
            get {
                return this.permissionsSchedulingFacilityManagerField;
            }
            set {
                this.permissionsSchedulingFacilityManagerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSchedulingFacilityManagerSpecified {
            get {
                return this.permissionsSchedulingFacilityManagerFieldSpecified;
            }
            set {
                this.permissionsSchedulingFacilityManagerFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=235 for PermissionsSchedulingLineAmbassador, written immediately before the final
        /// element at 236.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=235)]
        public System.Nullable<bool> PermissionsSchedulingLineAmbassador {
            get {
                return this.permissionsSchedulingLineAmbassadorField;
            }
            set {
                this.permissionsSchedulingLineAmbassadorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSchedulingLineAmbassadorSpecified {
            get {
                return this.permissionsSchedulingLineAmbassadorFieldSpecified;
            }
            set {
                this.permissionsSchedulingLineAmbassadorFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order=236 is the highest number here, so PermissionsSelectFilesFromSalesforce is written
        /// after every other element in this part. Like the others, IsNullable=true sends a null as
        /// xsi:nil rather than as false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=236)]
        public System.Nullable<bool> PermissionsSelectFilesFromSalesforce {
            get {
                return this.permissionsSelectFilesFromSalesforceField;
            }
            set {
                // Stores the value as given; assigning it does not change whether the element is
                // emitted.
                this.permissionsSelectFilesFromSalesforceField = value;
            }
        }
    }
}
