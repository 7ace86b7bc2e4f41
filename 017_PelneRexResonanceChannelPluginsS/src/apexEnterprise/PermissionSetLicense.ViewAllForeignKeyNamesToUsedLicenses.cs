/*
 * Holds permission-limit flags, license counts and status values of a permission set license
 * record in a form that XmlSerializer reads from and writes to SOAP XML. Each property passes
 * straight through to a backing field, and no property checks, converts or cross-checks its value.
 * Nullable value properties come in pairs with a Specified flag: the serializer writes the element
 * only when the flag is true, and sets the flag to true when it reads the element. Reference-typed
 * properties have no flag and are always written, as an xsi:nil element when null. Order numbers
 * fix the sequence of elements in the XML.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Xml.Serialization;

    public partial class PermissionSetLicense : sObject {

        /// <summary>
        /// Order 262 places this element before 263 and after any lower-numbered member.
        /// XmlSerializer rejects the type if some members carry an Order and others do not, so any
        /// new property here needs its own Order value that fits the sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=262)]
        public bool? MaximumPermissionsViewAllForeignKeyNames {
            get {
                // Returns null both when the element was absent and when it arrived as xsi:nil;
                // only MaximumPermissionsViewAllForeignKeyNamesSpecified tells those two cases
                // apart.
                return this.maximumPermissionsViewAllForeignKeyNamesField;
            }
            set {
                // Storing a value does not touch the Specified flag. Unless
                // MaximumPermissionsViewAllForeignKeyNamesSpecified is also set to true, the value
                // is silently dropped when the record is serialized.
                this.maximumPermissionsViewAllForeignKeyNamesField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer pairs it with
        /// MaximumPermissionsViewAllForeignKeyNames by the Specified name suffix, so renaming
        /// either property alone breaks the pairing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewAllForeignKeyNamesSpecified {
            get {
                return this.maximumPermissionsViewAllForeignKeyNamesFieldSpecified;
            }
            set {
                // Example: value true with flag true writes the element holding true; value true
                // with flag false omits the element; value null with flag true writes the element
                // marked xsi:nil, because IsNullable is true.
                this.maximumPermissionsViewAllForeignKeyNamesFieldSpecified = value;
            }
        }

        /// <summary>
        /// The Order values here run one after another, 262 up to 296. Putting a new element
        /// between two existing ones means renumbering every later member if the element order is
        /// to be kept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=263)]
        public bool? MaximumPermissionsViewAllProfiles {
            get {
                return this.maximumPermissionsViewAllProfilesField;
            }
            set {
                this.maximumPermissionsViewAllProfilesField = value;
            }
        }

        /// <summary>
        /// A new instance starts with this flag false, the default for bool. A freshly built record
        /// therefore sends none of these optional flags until each one's Specified property is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewAllProfilesSpecified {
            get {
                return this.maximumPermissionsViewAllProfilesFieldSpecified;
            }
            set {
                this.maximumPermissionsViewAllProfilesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=264)]
        public bool? MaximumPermissionsViewAllUsers {
            get {
                return this.maximumPermissionsViewAllUsersField;
            }
            set {
                // When copying a record to send it on, copy
                // MaximumPermissionsViewAllUsersSpecified together with this value. Copying only
                // the value leaves the element out of the output.
                this.maximumPermissionsViewAllUsersField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewAllUsersSpecified {
            get {
                return this.maximumPermissionsViewAllUsersFieldSpecified;
            }
            set {
                this.maximumPermissionsViewAllUsersFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=265)]
        public bool? MaximumPermissionsViewAnomalyEvents {
            get {
                return this.maximumPermissionsViewAnomalyEventsField;
            }
            set {
                this.maximumPermissionsViewAnomalyEventsField = value;
            }
        }

        /// <summary>
        /// After deserialization, a false flag means the element was absent from the XML. A true
        /// flag with a null value means it was present and marked nil.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewAnomalyEventsSpecified {
            get {
                return this.maximumPermissionsViewAnomalyEventsFieldSpecified;
            }
            set {
                this.maximumPermissionsViewAnomalyEventsFieldSpecified = value;
            }
        }

        /// <summary>
        /// bool? gives three states, true, false and null. With the flag set, null is written as
        /// nil and false as false, so the two stay distinct in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=266)]
        public bool? MaximumPermissionsViewContent {
            get {
                return this.maximumPermissionsViewContentField;
            }
            set {
                this.maximumPermissionsViewContentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewContentSpecified {
            get {
                return this.maximumPermissionsViewContentFieldSpecified;
            }
            set {
                // Clearing this flag stops the value from being sent but leaves it in memory.
                // Setting the flag true again sends the stored value unchanged.
                this.maximumPermissionsViewContentFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=267)]
        public bool? MaximumPermissionsViewDataAssessment {
            get {
                return this.maximumPermissionsViewDataAssessmentField;
            }
            set {
                // Setting null here while MaximumPermissionsViewDataAssessmentSpecified stays true
                // does not drop the element. It changes the output from a true or false element to
                // an explicit nil element.
                this.maximumPermissionsViewDataAssessmentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewDataAssessmentSpecified {
            get {
                return this.maximumPermissionsViewDataAssessmentFieldSpecified;
            }
            set {
                this.maximumPermissionsViewDataAssessmentFieldSpecified = value;
            }
        }

        /// <summary>
        /// On reading, the element text is parsed as xs:boolean, so true, false, 1 and 0 are
        /// accepted. Any other text makes deserialization fail with an InvalidOperationException
        /// rather than leaving the value null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=268)]
        public bool? MaximumPermissionsViewDataCategories {
            get {
                return this.maximumPermissionsViewDataCategoriesField;
            }
            set {
                this.maximumPermissionsViewDataCategoriesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewDataCategoriesSpecified {
            get {
                return this.maximumPermissionsViewDataCategoriesFieldSpecified;
            }
            set {
                this.maximumPermissionsViewDataCategoriesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=269)]
        public bool? MaximumPermissionsViewDataLeakageEvents {
            get {
                return this.maximumPermissionsViewDataLeakageEventsField;
            }
            set {
                // The value is stored exactly as given, and no other property changes with it;
                // each permission flag here is independent of its neighbours.
                this.maximumPermissionsViewDataLeakageEventsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewDataLeakageEventsSpecified {
            get {
                return this.maximumPermissionsViewDataLeakageEventsFieldSpecified;
            }
            set {
                this.maximumPermissionsViewDataLeakageEventsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=270)]
        public bool? MaximumPermissionsViewDeveloperName {
            get {
                return this.maximumPermissionsViewDeveloperNameField;
            }
            set {
                // This is a boolean flag like the members around it, read and written through the
                // same value-and-Specified pairing.
                this.maximumPermissionsViewDeveloperNameField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewDeveloperNameSpecified {
            get {
                return this.maximumPermissionsViewDeveloperNameFieldSpecified;
            }
            set {
                this.maximumPermissionsViewDeveloperNameFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=271)]
        public bool? MaximumPermissionsViewEncryptedData {
            get {
                return this.maximumPermissionsViewEncryptedDataField;
            }
            set {
                // Stores the value only. MaximumPermissionsViewEncryptedDataSpecified must be set
                // separately for the value to appear in the XML.
                this.maximumPermissionsViewEncryptedDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewEncryptedDataSpecified {
            get {
                return this.maximumPermissionsViewEncryptedDataFieldSpecified;
            }
            set {
                this.maximumPermissionsViewEncryptedDataFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=272)]
        public bool? MaximumPermissionsViewEventLogFiles {
            get {
                return this.maximumPermissionsViewEventLogFilesField;
            }
            set {
                this.maximumPermissionsViewEventLogFilesField = value;
            }
        }

        /// <summary>
        /// XmlSerializer sets this flag to true when it reads the element, so a received record
        /// that contained the element can be serialized back with it intact.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewEventLogFilesSpecified {
            get {
                return this.maximumPermissionsViewEventLogFilesFieldSpecified;
            }
            set {
                this.maximumPermissionsViewEventLogFilesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=273)]
        public bool? MaximumPermissionsViewHealthCheck {
            get {
                return this.maximumPermissionsViewHealthCheckField;
            }
            set {
                // Like its neighbours, the setter accepts null; null becomes a nil element only
                // while the matching Specified flag is true.
                this.maximumPermissionsViewHealthCheckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewHealthCheckSpecified {
            get {
                return this.maximumPermissionsViewHealthCheckFieldSpecified;
            }
            set {
                this.maximumPermissionsViewHealthCheckFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=274)]
        public bool? MaximumPermissionsViewHelpLink {
            get {
                return this.maximumPermissionsViewHelpLinkField;
            }
            set {
                this.maximumPermissionsViewHelpLinkField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewHelpLinkSpecified {
            get {
                return this.maximumPermissionsViewHelpLinkFieldSpecified;
            }
            set {
                this.maximumPermissionsViewHelpLinkFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order 275: moving this property to a different position in the source does not change
        /// where the element appears, because the Order value alone decides that.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=275)]
        public bool? MaximumPermissionsViewMyTeamsDashboards {
            get {
                return this.maximumPermissionsViewMyTeamsDashboardsField;
            }
            set {
                this.maximumPermissionsViewMyTeamsDashboardsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewMyTeamsDashboardsSpecified {
            get {
                return this.maximumPermissionsViewMyTeamsDashboardsFieldSpecified;
            }
            set {
                this.maximumPermissionsViewMyTeamsDashboardsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=276)]
        public bool? MaximumPermissionsViewOnlyEmbeddedAppUser {
            get {
                return this.maximumPermissionsViewOnlyEmbeddedAppUserField;
            }
            set {
                // Writing false is not the same as clearing the flag. False sends an explicit
                // false element, while a cleared flag sends no element at all.
                this.maximumPermissionsViewOnlyEmbeddedAppUserField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewOnlyEmbeddedAppUserSpecified {
            get {
                return this.maximumPermissionsViewOnlyEmbeddedAppUserFieldSpecified;
            }
            set {
                this.maximumPermissionsViewOnlyEmbeddedAppUserFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=277)]
        public bool? MaximumPermissionsViewPlatformEvents {
            get {
                return this.maximumPermissionsViewPlatformEventsField;
            }
            set {
                this.maximumPermissionsViewPlatformEventsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewPlatformEventsSpecified {
            get {
                return this.maximumPermissionsViewPlatformEventsFieldSpecified;
            }
            set {
                // The flag and the value are separate fields with no link between them, so either
                // can change without the other.
                this.maximumPermissionsViewPlatformEventsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=278)]
        public bool? MaximumPermissionsViewPrivateStaticResources {
            get {
                return this.maximumPermissionsViewPrivateStaticResourcesField;
            }
            set {
                this.maximumPermissionsViewPrivateStaticResourcesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewPrivateStaticResourcesSpecified {
            get {
                return this.maximumPermissionsViewPrivateStaticResourcesFieldSpecified;
            }
            set {
                this.maximumPermissionsViewPrivateStaticResourcesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Position 279 is fixed by Order; two members sharing one Order value would leave the
        /// element sequence ambiguous, so keep each value distinct.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=279)]
        public bool? MaximumPermissionsViewPublicDashboards {
            get {
                return this.maximumPermissionsViewPublicDashboardsField;
            }
            set {
                this.maximumPermissionsViewPublicDashboardsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewPublicDashboardsSpecified {
            get {
                return this.maximumPermissionsViewPublicDashboardsFieldSpecified;
            }
            set {
                this.maximumPermissionsViewPublicDashboardsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=280)]
        public bool? MaximumPermissionsViewPublicReports {
            get {
                return this.maximumPermissionsViewPublicReportsField;
            }
            set {
                this.maximumPermissionsViewPublicReportsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewPublicReportsSpecified {
            get {
                return this.maximumPermissionsViewPublicReportsFieldSpecified;
            }
            set {
                // Example: reading a document that lacks this element leaves
                // MaximumPermissionsViewPublicReports null and this flag false, so sending the
                // same object back also omits it.
                this.maximumPermissionsViewPublicReportsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=281)]
        public bool? MaximumPermissionsViewRestrictionAndScopingRules {
            get {
                return this.maximumPermissionsViewRestrictionAndScopingRulesField;
            }
            set {
                this.maximumPermissionsViewRestrictionAndScopingRulesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewRestrictionAndScopingRulesSpecified {
            get {
                return this.maximumPermissionsViewRestrictionAndScopingRulesFieldSpecified;
            }
            set {
                this.maximumPermissionsViewRestrictionAndScopingRulesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Read and write access go straight to the backing field, with no locking, so sharing one
        /// instance across threads needs outside synchronization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=282)]
        public bool? MaximumPermissionsViewRoles {
            get {
                return this.maximumPermissionsViewRolesField;
            }
            set {
                this.maximumPermissionsViewRolesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewRolesSpecified {
            get {
                return this.maximumPermissionsViewRolesFieldSpecified;
            }
            set {
                this.maximumPermissionsViewRolesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=283)]
        public bool? MaximumPermissionsViewSecurityCommandCenter {
            get {
                return this.maximumPermissionsViewSecurityCommandCenterField;
            }
            set {
                this.maximumPermissionsViewSecurityCommandCenterField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewSecurityCommandCenterSpecified {
            get {
                return this.maximumPermissionsViewSecurityCommandCenterFieldSpecified;
            }
            set {
                // Setting this flag true while MaximumPermissionsViewSecurityCommandCenter is null
                // writes a nil element, not false.
                this.maximumPermissionsViewSecurityCommandCenterFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=284)]
        public bool? MaximumPermissionsViewSetup {
            get {
                return this.maximumPermissionsViewSetupField;
            }
            set {
                this.maximumPermissionsViewSetupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewSetupSpecified {
            get {
                return this.maximumPermissionsViewSetupFieldSpecified;
            }
            set {
                this.maximumPermissionsViewSetupFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=285)]
        public bool? MaximumPermissionsViewUserPII {
            get {
                return this.maximumPermissionsViewUserPIIField;
            }
            set {
                // As with the other flags, the value survives in memory even when
                // MaximumPermissionsViewUserPIISpecified is false; only the XML output leaves it
                // out.
                this.maximumPermissionsViewUserPIIField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewUserPIISpecified {
            get {
                return this.maximumPermissionsViewUserPIIFieldSpecified;
            }
            set {
                this.maximumPermissionsViewUserPIIFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=286)]
        public bool? MaximumPermissionsWaveManagePrivateAssetsUser {
            get {
                return this.maximumPermissionsWaveManagePrivateAssetsUserField;
            }
            set {
                this.maximumPermissionsWaveManagePrivateAssetsUserField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsWaveManagePrivateAssetsUserSpecified {
            get {
                return this.maximumPermissionsWaveManagePrivateAssetsUserFieldSpecified;
            }
            set {
                this.maximumPermissionsWaveManagePrivateAssetsUserFieldSpecified = value;
            }
        }

        /// <summary>
        /// Order 287 continues the single sequence; XmlSerializer writes these elements in
        /// ascending Order no matter how the properties are arranged in the class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=287)]
        public bool? MaximumPermissionsWaveTabularDownload {
            get {
                return this.maximumPermissionsWaveTabularDownloadField;
            }
            set {
                this.maximumPermissionsWaveTabularDownloadField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsWaveTabularDownloadSpecified {
            get {
                return this.maximumPermissionsWaveTabularDownloadFieldSpecified;
            }
            set {
                this.maximumPermissionsWaveTabularDownloadFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=288)]
        public bool? MaximumPermissionsWorkCalibrationUser {
            get {
                return this.maximumPermissionsWorkCalibrationUserField;
            }
            set {
                this.maximumPermissionsWorkCalibrationUserField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsWorkCalibrationUserSpecified {
            get {
                return this.maximumPermissionsWorkCalibrationUserFieldSpecified;
            }
            set {
                // Flags here change only through their setters or through deserialization; nothing
                // else in the class derives them from the values.
                this.maximumPermissionsWorkCalibrationUserFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=289)]
        public bool? MaximumPermissionsWorkDotComUserPerm {
            get {
                return this.maximumPermissionsWorkDotComUserPermField;
            }
            set {
                this.maximumPermissionsWorkDotComUserPermField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsWorkDotComUserPermSpecified {
            get {
                return this.maximumPermissionsWorkDotComUserPermFieldSpecified;
            }
            set {
                this.maximumPermissionsWorkDotComUserPermFieldSpecified = value;
            }
        }

        /// <summary>
        /// Holds a count as int?. An XML value outside the Int32 range, or text that is not an
        /// integer, makes deserialization fail instead of being clipped or set to null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=290)]
        public int? MigratableLicenses {
            get {
                return this.migratableLicensesField;
            }
            set {
                this.migratableLicensesField = value;
            }
        }

        /// <summary>
        /// Example: MigratableLicenses set to 0 with this flag true writes an element holding 0.
        /// With the flag false nothing is written, so the flag is the only way to tell a zero count
        /// from an absent one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MigratableLicensesSpecified {
            get {
                return this.migratableLicensesFieldSpecified;
            }
            set {
                this.migratableLicensesFieldSpecified = value;
            }
        }

        /// <summary>
        /// This property has no Specified partner, so it is always serialized. A null QueryResult
        /// produces an element marked xsi:nil rather than no element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=291)]
        public QueryResult PermissionSetLicenseAssignments {
            get {
                return this.permissionSetLicenseAssignmentsField;
            }
            set {
                // The QueryResult is stored by reference. Changes made through another reference
                // to the same object appear when this record is serialized.
                this.permissionSetLicenseAssignmentsField = value;
            }
        }

        /// <summary>
        /// A null key is written as an xsi:nil element, while an empty string is written as an
        /// empty element, so the two stay distinguishable in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=292)]
        public string PermissionSetLicenseKey {
            get {
                return this.permissionSetLicenseKeyField;
            }
            set {
                this.permissionSetLicenseKeyField = value;
            }
        }

        /// <summary>
        /// Status is plain text, not an enumeration, so any string is accepted on reading or
        /// writing; callers that compare it must handle unexpected values themselves.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=293)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <summary>
        /// The DateTimeKind of the stored value decides how the time zone is written: Utc gets a Z
        /// suffix, Local gets the local offset, and Unspecified gets no zone marker.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=294)]
        public System.DateTime? SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                // Leave this flag false to omit the timestamp when sending. Setting it true with a
                // null value sends an explicit nil timestamp.
                this.systemModstampFieldSpecified = value;
            }
        }

        /// <summary>
        /// Total count, held as int? and paired with TotalLicensesSpecified in the same way as the
        /// other nullable members.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=295)]
        public int? TotalLicenses {
            get {
                return this.totalLicensesField;
            }
            set {
                this.totalLicensesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalLicensesSpecified {
            get {
                return this.totalLicensesFieldSpecified;
            }
            set {
                this.totalLicensesFieldSpecified = value;
            }
        }

        /// <summary>
        /// No check ties this count to TotalLicenses. For example, UsedLicenses 5 with
        /// TotalLicenses 3 is stored and serialized unchanged, so callers must do any consistency
        /// checks.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=296)]
        public int? UsedLicenses {
            get {
                return this.usedLicensesField;
            }
            set {
                this.usedLicensesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedLicensesSpecified {
            get {
                return this.usedLicensesFieldSpecified;
            }
            set {
                // Set by XmlSerializer when the element is read, so a record received with
                // UsedLicenses present reports true here. If the record is sent back unchanged,
                // the count goes with it.
                this.usedLicensesFieldSpecified = value;
            }
        }
    }
}
