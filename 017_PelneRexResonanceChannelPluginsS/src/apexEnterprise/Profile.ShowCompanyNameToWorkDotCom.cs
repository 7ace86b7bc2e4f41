/*
 * Exposes a run of Profile permission flags to XmlSerializer, each as a nullable bool element
 * paired with a bool Specified switch that decides whether that element is written. When
 * serializing, a member whose Specified switch is false is left out, and one whose switch is true
 * is written. Because of IsNullable=true, a null value goes out as an element marked xsi:nil. When
 * deserializing, the serializer fills each value it meets and sets the matching switch to true.
 * Elements follow ascending Order, here 231 through 285 without gaps. No setter touches its
 * partner, so callers must set both.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    public partial class Profile : sObject {
        
        /// <summary>
        /// XmlIgnore keeps this switch from becoming an element of its own. The serializer still
        /// pairs it with PermissionsShowCompanyNameAsUserBadge purely through the Specified name
        /// suffix: it consults the switch before writing that element and sets it after reading
        /// one. The pairing is by exact name, so renaming either side without the other breaks the
        /// link.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsShowCompanyNameAsUserBadgeSpecified {
            get {
                return this.permissionsShowCompanyNameAsUserBadgeFieldSpecified;
            }
            set {
                // Only the switch changes here; the permission value stays as it was. Turning the
                // switch off hides the value from the XML without clearing it, so turning it back
                // on later writes the old value again. Turning it on while the value is null
                // produces an xsi:nil element, not an absent one.
                this.permissionsShowCompanyNameAsUserBadgeFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// IsNullable=true makes a null value serialize as an element carrying xsi:nil="true"
        /// instead of vanishing, so the receiver can tell an explicit null from an omitted element.
        /// Order=231 fixes this element's place in the output. The serializer writes members by
        /// ascending Order, not by their position in the source, so moving this block within the
        /// class changes nothing in the XML, while changing the number moves the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=231)]
        public System.Nullable<bool> PermissionsSkipIdentityConfirmation {
            get {
                return this.permissionsSkipIdentityConfirmationField;
            }
            set {
                // Assigning the value does not mark it for output. For example, setting
                // PermissionsSkipIdentityConfirmation = true while
                // PermissionsSkipIdentityConfirmationSpecified is false writes nothing for this
                // element. The assignment reaches the XML only once the switch below is also set
                // to true.
                this.permissionsSkipIdentityConfirmationField = value;
            }
        }
        
        /// <summary>
        /// After deserialization this switch records whether the element appeared in the XML. The
        /// serializer sets it to true when it reads PermissionsSkipIdentityConfirmation and leaves
        /// it untouched when the element is absent. Code that consumes a parsed Profile should test
        /// the switch, not just the value, to know whether the sender stated this permission at
        /// all.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSkipIdentityConfirmationSpecified {
            get {
                return this.permissionsSkipIdentityConfirmationFieldSpecified;
            }
            set {
                this.permissionsSkipIdentityConfirmationFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Worked cases for this pair, all with the switch on: value true writes a
        /// PermissionsSolutionImport element containing true; value false writes the same element
        /// containing false; value null writes an empty PermissionsSolutionImport element marked
        /// xsi:nil. With the switch off, any value writes no element at all, and only that case
        /// drops the member from the output entirely.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=232)]
        public System.Nullable<bool> PermissionsSolutionImport {
            get {
                return this.permissionsSolutionImportField;
            }
            set {
                this.permissionsSolutionImportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSolutionImportSpecified {
            get {
                return this.permissionsSolutionImportFieldSpecified;
            }
            set {
                this.permissionsSolutionImportFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// With no ElementName given, the XML element name is taken from the property name, so
        /// PermissionsStdAutomaticActivityCapture is both the C# member and the element tag.
        /// Renaming the property renames the element, which stops it matching XML that uses the
        /// current tag. XML names are case-sensitive, so even a change of letter case counts as a
        /// rename.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=233)]
        public System.Nullable<bool> PermissionsStdAutomaticActivityCapture {
            get {
                return this.permissionsStdAutomaticActivityCaptureField;
            }
            set {
                this.permissionsStdAutomaticActivityCaptureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsStdAutomaticActivityCaptureSpecified {
            get {
                return this.permissionsStdAutomaticActivityCaptureFieldSpecified;
            }
            set {
                this.permissionsStdAutomaticActivityCaptureFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order numbers here rise by one from pair to pair, and the serializer writes in that
        /// sequence. When all three are switched on, PermissionsSubmitMacrosAllowed (234) comes
        /// after PermissionsStdAutomaticActivityCapture (233) and before
        /// PermissionsSubscribeDashboardRolesGrps (235). A switched-off member leaves no
        /// placeholder; the next specified member simply follows.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=234)]
        public System.Nullable<bool> PermissionsSubmitMacrosAllowed {
            get {
                return this.permissionsSubmitMacrosAllowedField;
            }
            set {
                this.permissionsSubmitMacrosAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubmitMacrosAllowedSpecified {
            get {
                return this.permissionsSubmitMacrosAllowedFieldSpecified;
            }
            set {
                this.permissionsSubmitMacrosAllowedFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Once any serialized member of a type carries an explicit Order, XmlSerializer requires
        /// every serialized member of that type to have one too; otherwise constructing the
        /// serializer throws InvalidOperationException. Any new value property added to Profile
        /// therefore needs its own Order. The Specified switches are excluded by XmlIgnore and take
        /// none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=235)]
        public System.Nullable<bool> PermissionsSubscribeDashboardRolesGrps {
            get {
                return this.permissionsSubscribeDashboardRolesGrpsField;
            }
            set {
                this.permissionsSubscribeDashboardRolesGrpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeDashboardRolesGrpsSpecified {
            get {
                return this.permissionsSubscribeDashboardRolesGrpsFieldSpecified;
            }
            set {
                this.permissionsSubscribeDashboardRolesGrpsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A present element with text false is read back as a System.Nullable&lt;bool&gt; whose
        /// HasValue is true and Value is false. HasValue is false only after an xsi:nil element is
        /// read or null is assigned. A test on HasValue therefore separates "stated as denied" from
        /// "stated with no value".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=236)]
        public System.Nullable<bool> PermissionsSubscribeDashboardToOtherUsers {
            get {
                return this.permissionsSubscribeDashboardToOtherUsersField;
            }
            set {
                this.permissionsSubscribeDashboardToOtherUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeDashboardToOtherUsersSpecified {
            get {
                return this.permissionsSubscribeDashboardToOtherUsersFieldSpecified;
            }
            set {
                this.permissionsSubscribeDashboardToOtherUsersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Lifted comparisons on System.Nullable&lt;bool&gt; treat null as unequal to both
        /// constants. When PermissionsSubscribeReportRolesGrps holds null, both
        /// PermissionsSubscribeReportRolesGrps == true and PermissionsSubscribeReportRolesGrps ==
        /// false evaluate to false. A "not granted" check written as == false therefore misses the
        /// null case.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=237)]
        public System.Nullable<bool> PermissionsSubscribeReportRolesGrps {
            get {
                return this.permissionsSubscribeReportRolesGrpsField;
            }
            set {
                this.permissionsSubscribeReportRolesGrpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeReportRolesGrpsSpecified {
            get {
                return this.permissionsSubscribeReportRolesGrpsFieldSpecified;
            }
            set {
                this.permissionsSubscribeReportRolesGrpsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=238)]
        public System.Nullable<bool> PermissionsSubscribeReportToOtherUsers {
            get {
                return this.permissionsSubscribeReportToOtherUsersField;
            }
            set {
                this.permissionsSubscribeReportToOtherUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeReportToOtherUsersSpecified {
            get {
                return this.permissionsSubscribeReportToOtherUsersFieldSpecified;
            }
            set {
                this.permissionsSubscribeReportToOtherUsersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=239)]
        public System.Nullable<bool> PermissionsSubscribeReportsRunAsUser {
            get {
                return this.permissionsSubscribeReportsRunAsUserField;
            }
            set {
                this.permissionsSubscribeReportsRunAsUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeReportsRunAsUserSpecified {
            get {
                return this.permissionsSubscribeReportsRunAsUserFieldSpecified;
            }
            set {
                this.permissionsSubscribeReportsRunAsUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Copying one permission between two Profile objects needs both properties. Writing
        /// target.PermissionsSubscribeToLightningDashboards =
        /// source.PermissionsSubscribeToLightningDashboards alone leaves the target's switch as it
        /// was. The copied value is then written only if that switch was already on, so copy
        /// PermissionsSubscribeToLightningDashboardsSpecified in the same step.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=240)]
        public System.Nullable<bool> PermissionsSubscribeToLightningDashboards {
            get {
                return this.permissionsSubscribeToLightningDashboardsField;
            }
            set {
                this.permissionsSubscribeToLightningDashboardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeToLightningDashboardsSpecified {
            get {
                return this.permissionsSubscribeToLightningDashboardsFieldSpecified;
            }
            set {
                this.permissionsSubscribeToLightningDashboardsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=241)]
        public System.Nullable<bool> PermissionsSubscribeToLightningReports {
            get {
                return this.permissionsSubscribeToLightningReportsField;
            }
            set {
                this.permissionsSubscribeToLightningReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeToLightningReportsSpecified {
            get {
                return this.permissionsSubscribeToLightningReportsFieldSpecified;
            }
            set {
                this.permissionsSubscribeToLightningReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Reading .Value on this property throws InvalidOperationException when it holds null,
        /// which is a normal state after an xsi:nil element is read or null is assigned.
        /// GetValueOrDefault() returns false in that case, and PermissionsTraceXdsQueries ?? false
        /// does the same without throwing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=242)]
        public System.Nullable<bool> PermissionsTraceXdsQueries {
            get {
                return this.permissionsTraceXdsQueriesField;
            }
            set {
                this.permissionsTraceXdsQueriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTraceXdsQueriesSpecified {
            get {
                return this.permissionsTraceXdsQueriesFieldSpecified;
            }
            set {
                this.permissionsTraceXdsQueriesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// An update that should revoke this permission must send false, not null. Setting
        /// PermissionsTransactionalEmailSend = false with the switch on writes an element
        /// containing false. Null with the switch on writes an xsi:nil element instead, and the two
        /// are different inputs in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=243)]
        public System.Nullable<bool> PermissionsTransactionalEmailSend {
            get {
                return this.permissionsTransactionalEmailSendField;
            }
            set {
                this.permissionsTransactionalEmailSendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTransactionalEmailSendSpecified {
            get {
                return this.permissionsTransactionalEmailSendFieldSpecified;
            }
            set {
                this.permissionsTransactionalEmailSendFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=244)]
        public System.Nullable<bool> PermissionsTransferAnyCase {
            get {
                return this.permissionsTransferAnyCaseField;
            }
            set {
                this.permissionsTransferAnyCaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTransferAnyCaseSpecified {
            get {
                return this.permissionsTransferAnyCaseFieldSpecified;
            }
            set {
                this.permissionsTransferAnyCaseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=245)]
        public System.Nullable<bool> PermissionsTransferAnyEntity {
            get {
                return this.permissionsTransferAnyEntityField;
            }
            set {
                this.permissionsTransferAnyEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTransferAnyEntitySpecified {
            get {
                return this.permissionsTransferAnyEntityFieldSpecified;
            }
            set {
                this.permissionsTransferAnyEntityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=246)]
        public System.Nullable<bool> PermissionsTransferAnyLead {
            get {
                return this.permissionsTransferAnyLeadField;
            }
            set {
                this.permissionsTransferAnyLeadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTransferAnyLeadSpecified {
            get {
                return this.permissionsTransferAnyLeadFieldSpecified;
            }
            set {
                this.permissionsTransferAnyLeadFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The getter and setter do no checking or conversion, and nothing here links one
        /// permission to another. Setting PermissionsTwoFactorApi has no effect on any other
        /// member, so any dependency between permissions has to be enforced by the code that builds
        /// the object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=247)]
        public System.Nullable<bool> PermissionsTwoFactorApi {
            get {
                return this.permissionsTwoFactorApiField;
            }
            set {
                this.permissionsTwoFactorApiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTwoFactorApiSpecified {
            get {
                return this.permissionsTwoFactorApiFieldSpecified;
            }
            set {
                this.permissionsTwoFactorApiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=248)]
        public System.Nullable<bool> PermissionsUseOmnichannelInventoryAPIs {
            get {
                return this.permissionsUseOmnichannelInventoryAPIsField;
            }
            set {
                this.permissionsUseOmnichannelInventoryAPIsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseOmnichannelInventoryAPIsSpecified {
            get {
                return this.permissionsUseOmnichannelInventoryAPIsFieldSpecified;
            }
            set {
                this.permissionsUseOmnichannelInventoryAPIsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=249)]
        public System.Nullable<bool> PermissionsUseReturnOrder {
            get {
                return this.permissionsUseReturnOrderField;
            }
            set {
                this.permissionsUseReturnOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseReturnOrderSpecified {
            get {
                return this.permissionsUseReturnOrderFieldSpecified;
            }
            set {
                this.permissionsUseReturnOrderFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=250)]
        public System.Nullable<bool> PermissionsUseReturnOrderAPIs {
            get {
                return this.permissionsUseReturnOrderAPIsField;
            }
            set {
                this.permissionsUseReturnOrderAPIsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseReturnOrderAPIsSpecified {
            get {
                return this.permissionsUseReturnOrderAPIsFieldSpecified;
            }
            set {
                this.permissionsUseReturnOrderAPIsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// To stop sending this permission, set PermissionsUseSubscriptionEmailsSpecified to false.
        /// Setting the value to null instead still writes an element, marked xsi:nil. The first
        /// leaves no trace of the member in the XML; the second states the member explicitly with
        /// no value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=251)]
        public System.Nullable<bool> PermissionsUseSubscriptionEmails {
            get {
                return this.permissionsUseSubscriptionEmailsField;
            }
            set {
                this.permissionsUseSubscriptionEmailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseSubscriptionEmailsSpecified {
            get {
                return this.permissionsUseSubscriptionEmailsFieldSpecified;
            }
            set {
                this.permissionsUseSubscriptionEmailsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=252)]
        public System.Nullable<bool> PermissionsUseTeamReassignWizards {
            get {
                return this.permissionsUseTeamReassignWizardsField;
            }
            set {
                this.permissionsUseTeamReassignWizardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseTeamReassignWizardsSpecified {
            get {
                return this.permissionsUseTeamReassignWizardsFieldSpecified;
            }
            set {
                this.permissionsUseTeamReassignWizardsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=253)]
        public System.Nullable<bool> PermissionsUseTemplatedApp {
            get {
                return this.permissionsUseTemplatedAppField;
            }
            set {
                this.permissionsUseTemplatedAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseTemplatedAppSpecified {
            get {
                return this.permissionsUseTemplatedAppFieldSpecified;
            }
            set {
                this.permissionsUseTemplatedAppFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=254)]
        public System.Nullable<bool> PermissionsUseWebLink {
            get {
                return this.permissionsUseWebLinkField;
            }
            set {
                this.permissionsUseWebLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseWebLinkSpecified {
            get {
                return this.permissionsUseWebLinkFieldSpecified;
            }
            set {
                this.permissionsUseWebLinkFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Element text is xs:boolean, written by the serializer as true or false. On reading, 1
        /// and 0 are also accepted, so a PermissionsViewAllActivities element containing 1 arrives
        /// as true with the switch set. Other text, such as yes, makes deserialization fail with an
        /// InvalidOperationException that wraps the parse error.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=255)]
        public System.Nullable<bool> PermissionsViewAllActivities {
            get {
                return this.permissionsViewAllActivitiesField;
            }
            set {
                this.permissionsViewAllActivitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllActivitiesSpecified {
            get {
                return this.permissionsViewAllActivitiesFieldSpecified;
            }
            set {
                this.permissionsViewAllActivitiesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=256)]
        public System.Nullable<bool> PermissionsViewAllCustomSettings {
            get {
                return this.permissionsViewAllCustomSettingsField;
            }
            set {
                this.permissionsViewAllCustomSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllCustomSettingsSpecified {
            get {
                return this.permissionsViewAllCustomSettingsFieldSpecified;
            }
            set {
                this.permissionsViewAllCustomSettingsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Because only switched-on members reach the XML, a Profile built for sending can carry
        /// just the permissions the caller means to state. For example, if only
        /// PermissionsViewAllDataSpecified and one other switch from this run are true, the output
        /// holds exactly those two permission elements from here, each at its Order position.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=257)]
        public System.Nullable<bool> PermissionsViewAllData {
            get {
                return this.permissionsViewAllDataField;
            }
            set {
                this.permissionsViewAllDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllDataSpecified {
            get {
                return this.permissionsViewAllDataFieldSpecified;
            }
            set {
                this.permissionsViewAllDataFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=258)]
        public System.Nullable<bool> PermissionsViewAllForeignKeyNames {
            get {
                return this.permissionsViewAllForeignKeyNamesField;
            }
            set {
                this.permissionsViewAllForeignKeyNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllForeignKeyNamesSpecified {
            get {
                return this.permissionsViewAllForeignKeyNamesFieldSpecified;
            }
            set {
                this.permissionsViewAllForeignKeyNamesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=259)]
        public System.Nullable<bool> PermissionsViewAllProfiles {
            get {
                return this.permissionsViewAllProfilesField;
            }
            set {
                this.permissionsViewAllProfilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllProfilesSpecified {
            get {
                return this.permissionsViewAllProfilesFieldSpecified;
            }
            set {
                this.permissionsViewAllProfilesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A new permission follows the same recipe as this pair. First, a
        /// System.Nullable&lt;bool&gt; property with XmlElementAttribute(IsNullable=true, Order=n).
        /// Second, a bool property with the same name plus Specified, marked XmlIgnoreAttribute.
        /// Each reads and writes its own backing field, and the chosen Order decides where the new
        /// element sits among these.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=260)]
        public System.Nullable<bool> PermissionsViewAllUsers {
            get {
                return this.permissionsViewAllUsersField;
            }
            set {
                this.permissionsViewAllUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllUsersSpecified {
            get {
                return this.permissionsViewAllUsersFieldSpecified;
            }
            set {
                this.permissionsViewAllUsersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=261)]
        public System.Nullable<bool> PermissionsViewAnomalyEvents {
            get {
                return this.permissionsViewAnomalyEventsField;
            }
            set {
                this.permissionsViewAnomalyEventsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAnomalyEventsSpecified {
            get {
                return this.permissionsViewAnomalyEventsFieldSpecified;
            }
            set {
                this.permissionsViewAnomalyEventsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=262)]
        public System.Nullable<bool> PermissionsViewContent {
            get {
                return this.permissionsViewContentField;
            }
            set {
                this.permissionsViewContentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewContentSpecified {
            get {
                return this.permissionsViewContentFieldSpecified;
            }
            set {
                this.permissionsViewContentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=263)]
        public System.Nullable<bool> PermissionsViewDataAssessment {
            get {
                return this.permissionsViewDataAssessmentField;
            }
            set {
                this.permissionsViewDataAssessmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewDataAssessmentSpecified {
            get {
                return this.permissionsViewDataAssessmentFieldSpecified;
            }
            set {
                this.permissionsViewDataAssessmentFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The setters are independent, so the order of assignments does not matter. new Profile {
        /// PermissionsViewDataCategoriesSpecified = true, PermissionsViewDataCategories = false }
        /// produces the same output as listing the two assignments the other way round: one element
        /// containing false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=264)]
        public System.Nullable<bool> PermissionsViewDataCategories {
            get {
                return this.permissionsViewDataCategoriesField;
            }
            set {
                this.permissionsViewDataCategoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewDataCategoriesSpecified {
            get {
                return this.permissionsViewDataCategoriesFieldSpecified;
            }
            set {
                this.permissionsViewDataCategoriesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=265)]
        public System.Nullable<bool> PermissionsViewDataLeakageEvents {
            get {
                return this.permissionsViewDataLeakageEventsField;
            }
            set {
                this.permissionsViewDataLeakageEventsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewDataLeakageEventsSpecified {
            get {
                return this.permissionsViewDataLeakageEventsFieldSpecified;
            }
            set {
                this.permissionsViewDataLeakageEventsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=266)]
        public System.Nullable<bool> PermissionsViewDeveloperName {
            get {
                return this.permissionsViewDeveloperNameField;
            }
            set {
                this.permissionsViewDeveloperNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewDeveloperNameSpecified {
            get {
                return this.permissionsViewDeveloperNameFieldSpecified;
            }
            set {
                this.permissionsViewDeveloperNameFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=267)]
        public System.Nullable<bool> PermissionsViewEncryptedData {
            get {
                return this.permissionsViewEncryptedDataField;
            }
            set {
                this.permissionsViewEncryptedDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewEncryptedDataSpecified {
            get {
                return this.permissionsViewEncryptedDataFieldSpecified;
            }
            set {
                this.permissionsViewEncryptedDataFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A round trip reproduces the pair. Reading a PermissionsViewEventLogFiles element
        /// containing false yields false with the switch on, and serializing that object again
        /// writes the same element at its Order 268 position. If the element was absent, the switch
        /// keeps whatever value the new object started with, and output follows that.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=268)]
        public System.Nullable<bool> PermissionsViewEventLogFiles {
            get {
                return this.permissionsViewEventLogFilesField;
            }
            set {
                this.permissionsViewEventLogFilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewEventLogFilesSpecified {
            get {
                return this.permissionsViewEventLogFilesFieldSpecified;
            }
            set {
                this.permissionsViewEventLogFilesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=269)]
        public System.Nullable<bool> PermissionsViewHealthCheck {
            get {
                return this.permissionsViewHealthCheckField;
            }
            set {
                this.permissionsViewHealthCheckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewHealthCheckSpecified {
            get {
                return this.permissionsViewHealthCheckFieldSpecified;
            }
            set {
                this.permissionsViewHealthCheckFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=270)]
        public System.Nullable<bool> PermissionsViewHelpLink {
            get {
                return this.permissionsViewHelpLinkField;
            }
            set {
                this.permissionsViewHelpLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewHelpLinkSpecified {
            get {
                return this.permissionsViewHelpLinkFieldSpecified;
            }
            set {
                this.permissionsViewHelpLinkFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=271)]
        public System.Nullable<bool> PermissionsViewMyTeamsDashboards {
            get {
                return this.permissionsViewMyTeamsDashboardsField;
            }
            set {
                this.permissionsViewMyTeamsDashboardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewMyTeamsDashboardsSpecified {
            get {
                return this.permissionsViewMyTeamsDashboardsFieldSpecified;
            }
            set {
                this.permissionsViewMyTeamsDashboardsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=272)]
        public System.Nullable<bool> PermissionsViewOnlyEmbeddedAppUser {
            get {
                return this.permissionsViewOnlyEmbeddedAppUserField;
            }
            set {
                this.permissionsViewOnlyEmbeddedAppUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewOnlyEmbeddedAppUserSpecified {
            get {
                return this.permissionsViewOnlyEmbeddedAppUserFieldSpecified;
            }
            set {
                this.permissionsViewOnlyEmbeddedAppUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Element matching on read is case-sensitive and namespace-aware.
        /// PermissionsViewPlatformEvents is filled only from an element with exactly this name in
        /// the namespace the serializer expects for Profile. An element spelled with different
        /// letter case is treated as unknown and sets neither the value nor its switch.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=273)]
        public System.Nullable<bool> PermissionsViewPlatformEvents {
            get {
                return this.permissionsViewPlatformEventsField;
            }
            set {
                this.permissionsViewPlatformEventsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewPlatformEventsSpecified {
            get {
                return this.permissionsViewPlatformEventsFieldSpecified;
            }
            set {
                this.permissionsViewPlatformEventsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=274)]
        public System.Nullable<bool> PermissionsViewPrivateStaticResources {
            get {
                return this.permissionsViewPrivateStaticResourcesField;
            }
            set {
                this.permissionsViewPrivateStaticResourcesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewPrivateStaticResourcesSpecified {
            get {
                return this.permissionsViewPrivateStaticResourcesFieldSpecified;
            }
            set {
                this.permissionsViewPrivateStaticResourcesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=275)]
        public System.Nullable<bool> PermissionsViewPublicDashboards {
            get {
                return this.permissionsViewPublicDashboardsField;
            }
            set {
                this.permissionsViewPublicDashboardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewPublicDashboardsSpecified {
            get {
                return this.permissionsViewPublicDashboardsFieldSpecified;
            }
            set {
                this.permissionsViewPublicDashboardsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=276)]
        public System.Nullable<bool> PermissionsViewPublicReports {
            get {
                return this.permissionsViewPublicReportsField;
            }
            set {
                this.permissionsViewPublicReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewPublicReportsSpecified {
            get {
                return this.permissionsViewPublicReportsFieldSpecified;
            }
            set {
                this.permissionsViewPublicReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Each property stores into a field named after it with a lowercase first letter and a
        /// Field suffix, and its switch uses the same name with FieldSpecified. Here those are
        /// permissionsViewRestrictionAndScopingRulesField and
        /// permissionsViewRestrictionAndScopingRulesFieldSpecified. Keeping the two fields separate
        /// is what lets the value survive while its switch is off.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=277)]
        public System.Nullable<bool> PermissionsViewRestrictionAndScopingRules {
            get {
                return this.permissionsViewRestrictionAndScopingRulesField;
            }
            set {
                this.permissionsViewRestrictionAndScopingRulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewRestrictionAndScopingRulesSpecified {
            get {
                return this.permissionsViewRestrictionAndScopingRulesFieldSpecified;
            }
            set {
                this.permissionsViewRestrictionAndScopingRulesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=278)]
        public System.Nullable<bool> PermissionsViewRoles {
            get {
                return this.permissionsViewRolesField;
            }
            set {
                this.permissionsViewRolesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewRolesSpecified {
            get {
                return this.permissionsViewRolesFieldSpecified;
            }
            set {
                this.permissionsViewRolesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order numbers only set relative position, and the serializer does not require the run
        /// from 231 to 285 to be gap-free. When inserting a member, what matters is that its number
        /// places the element where it must appear in the sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=279)]
        public System.Nullable<bool> PermissionsViewSecurityCommandCenter {
            get {
                return this.permissionsViewSecurityCommandCenterField;
            }
            set {
                this.permissionsViewSecurityCommandCenterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewSecurityCommandCenterSpecified {
            get {
                return this.permissionsViewSecurityCommandCenterFieldSpecified;
            }
            set {
                this.permissionsViewSecurityCommandCenterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=280)]
        public System.Nullable<bool> PermissionsViewSetup {
            get {
                return this.permissionsViewSetupField;
            }
            set {
                this.permissionsViewSetupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewSetupSpecified {
            get {
                return this.permissionsViewSetupFieldSpecified;
            }
            set {
                this.permissionsViewSetupFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The trailing PII keeps its upper case in the element name because the tag is copied from
        /// the property name character for character. PermissionsViewUserPii would be a different
        /// element, which this property neither writes nor reads.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=281)]
        public System.Nullable<bool> PermissionsViewUserPII {
            get {
                return this.permissionsViewUserPIIField;
            }
            set {
                this.permissionsViewUserPIIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewUserPIISpecified {
            get {
                return this.permissionsViewUserPIIFieldSpecified;
            }
            set {
                this.permissionsViewUserPIIFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=282)]
        public System.Nullable<bool> PermissionsWaveManagePrivateAssetsUser {
            get {
                return this.permissionsWaveManagePrivateAssetsUserField;
            }
            set {
                this.permissionsWaveManagePrivateAssetsUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsWaveManagePrivateAssetsUserSpecified {
            get {
                return this.permissionsWaveManagePrivateAssetsUserFieldSpecified;
            }
            set {
                this.permissionsWaveManagePrivateAssetsUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// PermissionsWaveTabularDownload uses the same setter shape: it stores the field and
        /// returns. Assigning the same value twice, or assigning null, succeeds quietly and leaves
        /// PermissionsWaveTabularDownloadSpecified as it was.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=283)]
        public System.Nullable<bool> PermissionsWaveTabularDownload {
            get {
                return this.permissionsWaveTabularDownloadField;
            }
            set {
                this.permissionsWaveTabularDownloadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsWaveTabularDownloadSpecified {
            get {
                return this.permissionsWaveTabularDownloadFieldSpecified;
            }
            set {
                this.permissionsWaveTabularDownloadFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// PermissionsWorkCalibrationUser at Order 284 is followed in this run only by
        /// PermissionsWorkDotComUserPerm at 285. When both are switched on, they are the last two
        /// permission elements written from here, in that sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=284)]
        public System.Nullable<bool> PermissionsWorkCalibrationUser {
            get {
                return this.permissionsWorkCalibrationUserField;
            }
            set {
                this.permissionsWorkCalibrationUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsWorkCalibrationUserSpecified {
            get {
                return this.permissionsWorkCalibrationUserFieldSpecified;
            }
            set {
                this.permissionsWorkCalibrationUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=285 is the highest number shown, so whenever this element is written it comes
        /// after every other member here. IsNullable=true applies as on the others, so a null value
        /// that is written out becomes an xsi:nil element rather than being omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=285)]
        public System.Nullable<bool> PermissionsWorkDotComUserPerm {
            get {
                return this.permissionsWorkDotComUserPermField;
            }
            set {
                // Stores the new value only; the setter neither validates it nor marks it for
                // output.
                this.permissionsWorkDotComUserPermField = value;
            }
        }
    }
}
