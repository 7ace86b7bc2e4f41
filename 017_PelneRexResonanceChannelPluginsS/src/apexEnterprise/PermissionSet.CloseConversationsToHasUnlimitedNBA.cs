#pragma warning disable CS1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    public partial class PermissionSet : sObject {
        
        /// <summary>
        /// XmlSerializer treats a public bool named like another member plus "Specified" as that
        /// member's presence flag, so this one decides whether PermissionsCloseConversations is
        /// written. XmlIgnore keeps the flag itself from becoming an XML element, and the getter
        /// and setter only copy the backing field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCloseConversationsSpecified {
            get {
                return this.permissionsCloseConversationsFieldSpecified;
            }
            set {
                this.permissionsCloseConversationsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Element at Order 67. It is named PermissionsConfigCustomRecs because the attribute gives
        /// no ElementName. Nullable&lt;bool&gt; holds three states (true, false and null).
        /// IsNullable=true lets a null travel as an element marked xsi:nil="true" instead of being
        /// dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public System.Nullable<bool> PermissionsConfigCustomRecs {
            get {
                return this.permissionsConfigCustomRecsField;
            }
            set {
                this.permissionsConfigCustomRecsField = value;
            }
        }
        
        /// <summary>
        /// Setting PermissionsConfigCustomRecs alone does not put it in the output, because this
        /// flag must be true as well. Example: with value true and flag false, nothing is written.
        /// With value true and flag true, the output is
        /// &lt;PermissionsConfigCustomRecs&gt;true&lt;/PermissionsConfigCustomRecs&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsConfigCustomRecsSpecified {
            get {
                return this.permissionsConfigCustomRecsFieldSpecified;
            }
            set {
                this.permissionsConfigCustomRecsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 68 places this element straight after PermissionsConfigCustomRecs (67) and before
        /// PermissionsConnectOrgToEnvironmentHub (69) in serialized output. Renumbering it changes
        /// the element sequence that any reader of the XML receives.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public System.Nullable<bool> PermissionsConfigureLiveMessage {
            get {
                return this.permissionsConfigureLiveMessageField;
            }
            set {
                this.permissionsConfigureLiveMessageField = value;
            }
        }
        
        /// <summary>
        /// While this flag is false, PermissionsConfigureLiveMessage is left out entirely rather
        /// than sent as false or nil. When XmlSerializer reads a document that contains the
        /// element, it sets this flag to true, so a round-tripped object writes the element again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsConfigureLiveMessageSpecified {
            get {
                return this.permissionsConfigureLiveMessageFieldSpecified;
            }
            set {
                this.permissionsConfigureLiveMessageFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 69. The setter does no checking, so null is accepted. Whether that null reaches
        /// the XML as xsi:nil or is skipped depends only on
        /// PermissionsConnectOrgToEnvironmentHubSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public System.Nullable<bool> PermissionsConnectOrgToEnvironmentHub {
            get {
                return this.permissionsConnectOrgToEnvironmentHubField;
            }
            set {
                this.permissionsConnectOrgToEnvironmentHubField = value;
            }
        }
        
        /// <summary>
        /// Worked case: value null with this flag true gives
        /// &lt;PermissionsConnectOrgToEnvironmentHub xsi:nil="true"/&gt;, and value null with the
        /// flag false gives no element. Together with true and false, this pair therefore has four
        /// distinct outputs.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsConnectOrgToEnvironmentHubSpecified {
            get {
                return this.permissionsConnectOrgToEnvironmentHubFieldSpecified;
            }
            set {
                this.permissionsConnectOrgToEnvironmentHubFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 70. The value and the presence flag live in separate fields, and neither setter
        /// touches the other. Code that builds a PermissionSet to send must therefore assign both
        /// this property and PermissionsConsentApiUpdateSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public System.Nullable<bool> PermissionsConsentApiUpdate {
            get {
                return this.permissionsConsentApiUpdateField;
            }
            set {
                this.permissionsConsentApiUpdateField = value;
            }
        }
        
        /// <summary>
        /// The flag, not the value, controls output. Resetting PermissionsConsentApiUpdate to null
        /// does not remove the element; it turns it into a nil element. Only setting this flag to
        /// false removes it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsConsentApiUpdateSpecified {
            get {
                return this.permissionsConsentApiUpdateFieldSpecified;
            }
            set {
                this.permissionsConsentApiUpdateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 71. After deserialization, this property holds true or false only if the incoming
        /// element carried that content. An element marked xsi:nil comes back as null with its
        /// Specified flag true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public System.Nullable<bool> PermissionsContentAdministrator {
            get {
                return this.permissionsContentAdministratorField;
            }
            set {
                this.permissionsContentAdministratorField = value;
            }
        }
        
        /// <summary>
        /// Code copying permission settings from one PermissionSet to another has to copy this flag
        /// along with PermissionsContentAdministrator. Copying only the value leaves the target's
        /// flag as it was, so the element may silently stay absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsContentAdministratorSpecified {
            get {
                return this.permissionsContentAdministratorFieldSpecified;
            }
            set {
                this.permissionsContentAdministratorFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 72. Reading .Value on this property while it is null throws
        /// InvalidOperationException, so callers that only want a yes or no should test HasValue or
        /// use GetValueOrDefault, which turns null into false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public System.Nullable<bool> PermissionsContentHubUser {
            get {
                return this.permissionsContentHubUserField;
            }
            set {
                this.permissionsContentHubUserField = value;
            }
        }
        
        /// <summary>
        /// The getter returns the stored flag without looking at PermissionsContentHubUser. A true
        /// flag is possible while the value is null, which is exactly the case that serializes as
        /// nil.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsContentHubUserSpecified {
            get {
                return this.permissionsContentHubUserFieldSpecified;
            }
            set {
                this.permissionsContentHubUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 73 puts PermissionsContentWorkspaces after PermissionsContentHubUser (72) and
        /// before PermissionsConvertLeads (74). Ascending Order numbers, not the position of the
        /// code in the file, decide the written sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        public System.Nullable<bool> PermissionsContentWorkspaces {
            get {
                return this.permissionsContentWorkspacesField;
            }
            set {
                this.permissionsContentWorkspacesField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore is needed here because the flag is public. Without it, XmlSerializer would try
        /// to write a PermissionsContentWorkspacesSpecified element of its own instead of using it
        /// only as a presence switch.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsContentWorkspacesSpecified {
            get {
                return this.permissionsContentWorkspacesFieldSpecified;
            }
            set {
                this.permissionsContentWorkspacesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 74. Example: value false and flag true produce
        /// &lt;PermissionsConvertLeads&gt;false&lt;/PermissionsConvertLeads&gt;. An explicit false
        /// is sent, which is different from leaving the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public System.Nullable<bool> PermissionsConvertLeads {
            get {
                return this.permissionsConvertLeadsField;
            }
            set {
                this.permissionsConvertLeadsField = value;
            }
        }
        
        /// <summary>
        /// Once XmlSerializer sees any member of a type with Order set, it requires Order on every
        /// element member of that type. Any new value property added to this partial class needs
        /// its own Order, while Specified flags like this one need none because they are ignored.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsConvertLeadsSpecified {
            get {
                return this.permissionsConvertLeadsFieldSpecified;
            }
            set {
                this.permissionsConvertLeadsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 75, following PermissionsConvertLeads (74). The element name is taken from the
        /// property name unchanged, so renaming the property also renames the XML element and
        /// breaks exchange with any peer expecting the old name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public System.Nullable<bool> PermissionsCreateCustomizeDashboards {
            get {
                return this.permissionsCreateCustomizeDashboardsField;
            }
            set {
                this.permissionsCreateCustomizeDashboardsField = value;
            }
        }
        
        /// <summary>
        /// The pair behaves like an optional element. The flag answers whether
        /// PermissionsCreateCustomizeDashboards was present, and the nullable value answers what it
        /// said, including nil.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateCustomizeDashboardsSpecified {
            get {
                return this.permissionsCreateCustomizeDashboardsFieldSpecified;
            }
            set {
                this.permissionsCreateCustomizeDashboardsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 76. The accessors do no conversion or validation, so whatever bool? a caller
        /// assigns is exactly what XmlSerializer writes, provided
        /// PermissionsCreateCustomizeFiltersSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        public System.Nullable<bool> PermissionsCreateCustomizeFilters {
            get {
                return this.permissionsCreateCustomizeFiltersField;
            }
            set {
                this.permissionsCreateCustomizeFiltersField = value;
            }
        }
        
        /// <summary>
        /// Deserialization sets this flag to true when the element
        /// PermissionsCreateCustomizeFilters appears. A caller can check it to tell "not sent"
        /// apart from "sent as nil", since both leave the value null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateCustomizeFiltersSpecified {
            get {
                return this.permissionsCreateCustomizeFiltersFieldSpecified;
            }
            set {
                this.permissionsCreateCustomizeFiltersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 77. Sequence example: an object with flags set for 75, 76 and 77 writes
        /// PermissionsCreateCustomizeDashboards, then PermissionsCreateCustomizeFilters, then
        /// PermissionsCreateCustomizeReports, in that order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public System.Nullable<bool> PermissionsCreateCustomizeReports {
            get {
                return this.permissionsCreateCustomizeReportsField;
            }
            set {
                this.permissionsCreateCustomizeReportsField = value;
            }
        }
        
        /// <summary>
        /// Clearing this flag is how PermissionsCreateCustomizeReports is left out of an outgoing
        /// message without losing the value held in memory. Setting the flag true again makes the
        /// stored value reappear in the next serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateCustomizeReportsSpecified {
            get {
                return this.permissionsCreateCustomizeReportsFieldSpecified;
            }
            set {
                this.permissionsCreateCustomizeReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 78. Because IsNullable is true, a null here can be sent as a nil element. Without
        /// that setting, XmlSerializer would omit the element for a null value instead of marking
        /// it nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        public System.Nullable<bool> PermissionsCreateDashboardFolders {
            get {
                return this.permissionsCreateDashboardFoldersField;
            }
            set {
                this.permissionsCreateDashboardFoldersField = value;
            }
        }
        
        /// <summary>
        /// The flag's backing field is written only through this setter or by XmlSerializer during
        /// reading, and the getter returns it unchanged. No other code is involved in deciding
        /// whether PermissionsCreateDashboardFolders is emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateDashboardFoldersSpecified {
            get {
                return this.permissionsCreateDashboardFoldersFieldSpecified;
            }
            set {
                this.permissionsCreateDashboardFoldersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 79. PermissionsCreateLtngTempFolder is used exactly as written here, as both
        /// property and element name, so XML documents must use this spelling for the value to be
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        public System.Nullable<bool> PermissionsCreateLtngTempFolder {
            get {
                return this.permissionsCreateLtngTempFolderField;
            }
            set {
                this.permissionsCreateLtngTempFolderField = value;
            }
        }
        
        /// <summary>
        /// An element in the input that is spelled differently from PermissionsCreateLtngTempFolder
        /// does not set this flag. The pair then stays as it was before reading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateLtngTempFolderSpecified {
            get {
                return this.permissionsCreateLtngTempFolderFieldSpecified;
            }
            set {
                this.permissionsCreateLtngTempFolderFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 80. Like its neighbours, this is a plain three-state field. The code gives null no
        /// special meaning beyond sending it as nil when PermissionsCreateLtngTempInPubSpecified is
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        public System.Nullable<bool> PermissionsCreateLtngTempInPub {
            get {
                return this.permissionsCreateLtngTempInPubField;
            }
            set {
                this.permissionsCreateLtngTempInPubField = value;
            }
        }
        
        /// <summary>
        /// Example: after reading
        /// &lt;PermissionsCreateLtngTempInPub&gt;true&lt;/PermissionsCreateLtngTempInPub&gt;, this
        /// flag is true and the value is true. Serializing the same object again reproduces the
        /// element at Order 80.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateLtngTempInPubSpecified {
            get {
                return this.permissionsCreateLtngTempInPubFieldSpecified;
            }
            set {
                this.permissionsCreateLtngTempInPubFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 81. Comparing this property with true (== true) yields false for both false and
        /// null. Code that must treat null differently from false has to check HasValue first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        public System.Nullable<bool> PermissionsCreatePackaging {
            get {
                return this.permissionsCreatePackagingField;
            }
            set {
                this.permissionsCreatePackagingField = value;
            }
        }
        
        /// <summary>
        /// Setting this flag to true before assigning PermissionsCreatePackaging is harmless. Only
        /// the state at the moment of serialization matters, since the setters are not linked and
        /// run no logic.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreatePackagingSpecified {
            get {
                return this.permissionsCreatePackagingFieldSpecified;
            }
            set {
                this.permissionsCreatePackagingFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 82. PermissionsCreateReportFolders sits between PermissionsCreatePackaging (81)
        /// and PermissionsCreateReportInLightning (83) in the written element sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        public System.Nullable<bool> PermissionsCreateReportFolders {
            get {
                return this.permissionsCreateReportFoldersField;
            }
            set {
                this.permissionsCreateReportFoldersField = value;
            }
        }
        
        /// <summary>
        /// A freshly deserialized object whose XML lacked PermissionsCreateReportFolders has this
        /// flag unchanged by reading. It is therefore omitted again on re-serialization unless code
        /// sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateReportFoldersSpecified {
            get {
                return this.permissionsCreateReportFoldersFieldSpecified;
            }
            set {
                this.permissionsCreateReportFoldersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 83. The setter stores any bool?, including null. With
        /// PermissionsCreateReportInLightningSpecified true, null becomes
        /// &lt;PermissionsCreateReportInLightning xsi:nil="true"/&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        public System.Nullable<bool> PermissionsCreateReportInLightning {
            get {
                return this.permissionsCreateReportInLightningField;
            }
            set {
                this.permissionsCreateReportInLightningField = value;
            }
        }
        
        /// <summary>
        /// Both accessors of the flag work only on its backing field. Changing one permission pair
        /// therefore never affects whether any other permission element is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateReportInLightningSpecified {
            get {
                return this.permissionsCreateReportInLightningFieldSpecified;
            }
            set {
                this.permissionsCreateReportInLightningFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 84. The element carries the text true or false in XML Schema boolean form.
        /// XmlSerializer converts it to and from the bool inside this Nullable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
        public System.Nullable<bool> PermissionsCreateTopics {
            get {
                return this.permissionsCreateTopicsField;
            }
            set {
                this.permissionsCreateTopicsField = value;
            }
        }
        
        /// <summary>
        /// Example of partial sending: set this flag true and PermissionsCreateTopics to false, and
        /// leave every other Specified flag false. The serialized PermissionSet part shown here
        /// then contains only the one element
        /// &lt;PermissionsCreateTopics&gt;false&lt;/PermissionsCreateTopics&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateTopicsSpecified {
            get {
                return this.permissionsCreateTopicsFieldSpecified;
            }
            set {
                this.permissionsCreateTopicsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 85. The value and its flag form the contract: a maintainer adding a new permission
        /// here follows the same shape. That shape is a nullable value with XmlElement,
        /// IsNullable=true and the next Order, plus an XmlIgnore bool named with "Specified".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        public System.Nullable<bool> PermissionsCreateWorkspaces {
            get {
                return this.permissionsCreateWorkspacesField;
            }
            set {
                this.permissionsCreateWorkspacesField = value;
            }
        }
        
        /// <summary>
        /// The Specified suffix must match the value property's name exactly,
        /// PermissionsCreateWorkspaces plus "Specified". Otherwise XmlSerializer would not pair
        /// them and would write the value regardless of this flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateWorkspacesSpecified {
            get {
                return this.permissionsCreateWorkspacesFieldSpecified;
            }
            set {
                this.permissionsCreateWorkspacesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 86. A caller that reads this value should decide what null means for its own
        /// logic, because the property returns null unchanged and does not fall back to false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=86)]
        public System.Nullable<bool> PermissionsCustomMobileAppsAccess {
            get {
                return this.permissionsCustomMobileAppsAccessField;
            }
            set {
                this.permissionsCustomMobileAppsAccessField = value;
            }
        }
        
        /// <summary>
        /// The flag is a plain bool with no nullable state. Its two values, sent or not sent, sit
        /// on top of the three value states of PermissionsCustomMobileAppsAccess.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCustomMobileAppsAccessSpecified {
            get {
                return this.permissionsCustomMobileAppsAccessFieldSpecified;
            }
            set {
                this.permissionsCustomMobileAppsAccessFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 87, placed after PermissionsCustomMobileAppsAccess (86). Element names are
        /// compared case-sensitively in XML, so PermissionsCustomSidebarOnAllPages must match this
        /// casing when read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
        public System.Nullable<bool> PermissionsCustomSidebarOnAllPages {
            get {
                return this.permissionsCustomSidebarOnAllPagesField;
            }
            set {
                this.permissionsCustomSidebarOnAllPagesField = value;
            }
        }
        
        /// <summary>
        /// Turning this flag off drops PermissionsCustomSidebarOnAllPages from serialized output
        /// but keeps the value held in memory. The same object can therefore be sent with or
        /// without the element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCustomSidebarOnAllPagesSpecified {
            get {
                return this.permissionsCustomSidebarOnAllPagesFieldSpecified;
            }
            set {
                this.permissionsCustomSidebarOnAllPagesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 88. When XmlSerializer writes the element, the getter is called once. Because it
        /// only returns the backing field, reading it has no side effect on the object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=88)]
        public System.Nullable<bool> PermissionsCustomizeApplication {
            get {
                return this.permissionsCustomizeApplicationField;
            }
            set {
                this.permissionsCustomizeApplicationField = value;
            }
        }
        
        /// <summary>
        /// Example: after value true and flag true are serialized and read back,
        /// PermissionsCustomizeApplication is true and this flag is true. The value survives a
        /// round trip only when the flag is true at writing time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCustomizeApplicationSpecified {
            get {
                return this.permissionsCustomizeApplicationFieldSpecified;
            }
            set {
                this.permissionsCustomizeApplicationFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 89. A null sent as xsi:nil and read back stays null, rather than turning into
        /// false, because the property type keeps a null state.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=89)]
        public System.Nullable<bool> PermissionsDataExport {
            get {
                return this.permissionsDataExportField;
            }
            set {
                this.permissionsDataExportField = value;
            }
        }
        
        /// <summary>
        /// Code that merges updates can use this flag as a marker of which permissions an incoming
        /// PermissionSet actually carried. Deserialization sets it only for elements present in the
        /// input.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsDataExportSpecified {
            get {
                return this.permissionsDataExportFieldSpecified;
            }
            set {
                this.permissionsDataExportFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 90. PermissionsDelegatedTwoFactor follows the same three-state rule: true and
        /// false are sent as text, and null is sent as nil, but only while
        /// PermissionsDelegatedTwoFactorSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=90)]
        public System.Nullable<bool> PermissionsDelegatedTwoFactor {
            get {
                return this.permissionsDelegatedTwoFactorField;
            }
            set {
                this.permissionsDelegatedTwoFactorField = value;
            }
        }
        
        /// <summary>
        /// The getter and setter do nothing beyond the field copy, so the flag can be toggled any
        /// number of times before serialization. Only its last value counts.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsDelegatedTwoFactorSpecified {
            get {
                return this.permissionsDelegatedTwoFactorFieldSpecified;
            }
            set {
                this.permissionsDelegatedTwoFactorFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 91. Numbers rise by one per element across this part of the class, from 67 to 122.
        /// Each property's Order therefore also fixes its rank relative to every neighbour shown
        /// here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=91)]
        public System.Nullable<bool> PermissionsDeleteActivatedContract {
            get {
                return this.permissionsDeleteActivatedContractField;
            }
            set {
                this.permissionsDeleteActivatedContractField = value;
            }
        }
        
        /// <summary>
        /// With this flag false, a value of true in PermissionsDeleteActivatedContract is not
        /// written at all. The receiving side then sees no element for it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsDeleteActivatedContractSpecified {
            get {
                return this.permissionsDeleteActivatedContractFieldSpecified;
            }
            set {
                this.permissionsDeleteActivatedContractFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 92. The setter accepts a value and flag independently. Setting
        /// PermissionsDeleteTopics to true while PermissionsDeleteTopicsSpecified stays false
        /// produces no change in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=92)]
        public System.Nullable<bool> PermissionsDeleteTopics {
            get {
                return this.permissionsDeleteTopicsField;
            }
            set {
                this.permissionsDeleteTopicsField = value;
            }
        }
        
        /// <summary>
        /// Example sequence: with flags true at 91 and 92 and false elsewhere, the output order is
        /// PermissionsDeleteActivatedContract then PermissionsDeleteTopics, whatever order the
        /// properties were set in.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsDeleteTopicsSpecified {
            get {
                return this.permissionsDeleteTopicsFieldSpecified;
            }
            set {
                this.permissionsDeleteTopicsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 93. The element name PermissionsDistributeFromPersWksp is used as written by the
        /// property, with no ElementName override, so its XML spelling is exactly the property
        /// name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=93)]
        public System.Nullable<bool> PermissionsDistributeFromPersWksp {
            get {
                return this.permissionsDistributeFromPersWkspField;
            }
            set {
                this.permissionsDistributeFromPersWkspField = value;
            }
        }
        
        /// <summary>
        /// The flag is read by XmlSerializer before it writes PermissionsDistributeFromPersWksp.
        /// When false, the value getter's result is not written to the output at all.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsDistributeFromPersWkspSpecified {
            get {
                return this.permissionsDistributeFromPersWkspFieldSpecified;
            }
            set {
                this.permissionsDistributeFromPersWkspFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 94. Reading input, an element
        /// &lt;PermissionsEditActivatedOrders&gt;true&lt;/PermissionsEditActivatedOrders&gt; sets
        /// this property to true and its Specified flag to true in one step.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=94)]
        public System.Nullable<bool> PermissionsEditActivatedOrders {
            get {
                return this.permissionsEditActivatedOrdersField;
            }
            set {
                this.permissionsEditActivatedOrdersField = value;
            }
        }
        
        /// <summary>
        /// Because the flag is public, any caller can mark PermissionsEditActivatedOrders as
        /// present. Callers setting it to true commit to sending the value currently held,
        /// including null as nil.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditActivatedOrdersSpecified {
            get {
                return this.permissionsEditActivatedOrdersFieldSpecified;
            }
            set {
                this.permissionsEditActivatedOrdersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 95. The three states map to three outputs while the flag is true: true, false, or
        /// xsi:nil. The property itself gives no one of them special priority.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=95)]
        public System.Nullable<bool> PermissionsEditBrandTemplates {
            get {
                return this.permissionsEditBrandTemplatesField;
            }
            set {
                this.permissionsEditBrandTemplatesField = value;
            }
        }
        
        /// <summary>
        /// Setting both this flag and PermissionsEditBrandTemplates in the same object is needed
        /// for the element at Order 95 to reach the output. Neither assignment alone is enough.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditBrandTemplatesSpecified {
            get {
                return this.permissionsEditBrandTemplatesFieldSpecified;
            }
            set {
                this.permissionsEditBrandTemplatesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 96. Testing this property in a condition requires handling null: if
        /// (x.PermissionsEditCaseComments == true) treats both false and null as not granted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=96)]
        public System.Nullable<bool> PermissionsEditCaseComments {
            get {
                return this.permissionsEditCaseCommentsField;
            }
            set {
                this.permissionsEditCaseCommentsField = value;
            }
        }
        
        /// <summary>
        /// The backing field of this flag is independent of PermissionsEditCaseComments's field. A
        /// Specified true with a value of null is legal and serializes as a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditCaseCommentsSpecified {
            get {
                return this.permissionsEditCaseCommentsFieldSpecified;
            }
            set {
                this.permissionsEditCaseCommentsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 97, after PermissionsEditCaseComments (96) and before PermissionsEditHtmlTemplates
        /// (98), in the written element sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=97)]
        public System.Nullable<bool> PermissionsEditEvent {
            get {
                return this.permissionsEditEventField;
            }
            set {
                this.permissionsEditEventField = value;
            }
        }
        
        /// <summary>
        /// With this flag false, the value of PermissionsEditEvent has no effect on the XML. Code
        /// reading this object from elsewhere should check the flag before trusting the value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditEventSpecified {
            get {
                return this.permissionsEditEventFieldSpecified;
            }
            set {
                this.permissionsEditEventFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 98. The property returns the stored bool? unchanged. Two reads with no set between
        /// them always give the same result, since nothing else in the accessors changes state.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=98)]
        public System.Nullable<bool> PermissionsEditHtmlTemplates {
            get {
                return this.permissionsEditHtmlTemplatesField;
            }
            set {
                this.permissionsEditHtmlTemplatesField = value;
            }
        }
        
        /// <summary>
        /// Example: flag true with value false gives
        /// &lt;PermissionsEditHtmlTemplates&gt;false&lt;/PermissionsEditHtmlTemplates&gt;, while
        /// flag false with value false gives nothing. The second case sends no information at all.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditHtmlTemplatesSpecified {
            get {
                return this.permissionsEditHtmlTemplatesFieldSpecified;
            }
            set {
                this.permissionsEditHtmlTemplatesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 99. This element and the others here use XmlElementAttribute, so each becomes a
        /// child element of the PermissionSet element, not an XML attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=99)]
        public System.Nullable<bool> PermissionsEditKnowledge {
            get {
                return this.permissionsEditKnowledgeField;
            }
            set {
                this.permissionsEditKnowledgeField = value;
            }
        }
        
        /// <summary>
        /// The flag lets an outgoing object include PermissionsEditKnowledge only when code decided
        /// it should. Other permissions left unflagged stay out of the same message.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditKnowledgeSpecified {
            get {
                return this.permissionsEditKnowledgeFieldSpecified;
            }
            set {
                this.permissionsEditKnowledgeFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 100. Three-digit Order values behave like any others, since elements are ordered
        /// by number. 100 falls after 99 and before 101 in output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=100)]
        public System.Nullable<bool> PermissionsEditMyDashboards {
            get {
                return this.permissionsEditMyDashboardsField;
            }
            set {
                this.permissionsEditMyDashboardsField = value;
            }
        }
        
        /// <summary>
        /// Deserialization sets this flag true for each PermissionsEditMyDashboards element it
        /// reads, nil or not. The flag alone therefore does not tell whether a real value arrived;
        /// HasValue on the property does.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditMyDashboardsSpecified {
            get {
                return this.permissionsEditMyDashboardsFieldSpecified;
            }
            set {
                this.permissionsEditMyDashboardsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 101. The setter writes null, true or false straight into the backing field, with
        /// no normalisation, and XmlSerializer later writes exactly that state.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=101)]
        public System.Nullable<bool> PermissionsEditMyReports {
            get {
                return this.permissionsEditMyReportsField;
            }
            set {
                this.permissionsEditMyReportsField = value;
            }
        }
        
        /// <summary>
        /// The flag and value have to be copied as a pair when objects are cloned by hand.
        /// Otherwise PermissionsEditMyReports may appear or vanish unexpectedly in the clone's XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditMyReportsSpecified {
            get {
                return this.permissionsEditMyReportsFieldSpecified;
            }
            set {
                this.permissionsEditMyReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 102. The element name PermissionsEditOppLineItemUnitPrice comes straight from the
        /// property name, so the exact spelling, including capitals, must match incoming XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=102)]
        public System.Nullable<bool> PermissionsEditOppLineItemUnitPrice {
            get {
                return this.permissionsEditOppLineItemUnitPriceField;
            }
            set {
                this.permissionsEditOppLineItemUnitPriceField = value;
            }
        }
        
        /// <summary>
        /// A true flag with a null PermissionsEditOppLineItemUnitPrice writes
        /// &lt;PermissionsEditOppLineItemUnitPrice xsi:nil="true"/&gt;. This is how an explicit "no
        /// value" is sent rather than simply omitting the element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditOppLineItemUnitPriceSpecified {
            get {
                return this.permissionsEditOppLineItemUnitPriceFieldSpecified;
            }
            set {
                this.permissionsEditOppLineItemUnitPriceFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 103. Like each value property shown, this one holds only its own state and does
        /// not depend on or alter any other permission property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=103)]
        public System.Nullable<bool> PermissionsEditPublicDocuments {
            get {
                return this.permissionsEditPublicDocumentsField;
            }
            set {
                this.permissionsEditPublicDocumentsField = value;
            }
        }
        
        /// <summary>
        /// Worked example: flag true and value true write the element at position 103, between
        /// PermissionsEditOppLineItemUnitPrice (102) and PermissionsEditPublicFilters (104), when
        /// those neighbours are also flagged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditPublicDocumentsSpecified {
            get {
                return this.permissionsEditPublicDocumentsFieldSpecified;
            }
            set {
                this.permissionsEditPublicDocumentsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 104. Whether a null here is sent depends on PermissionsEditPublicFiltersSpecified.
        /// Whether a true or false is sent depends on the same flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=104)]
        public System.Nullable<bool> PermissionsEditPublicFilters {
            get {
                return this.permissionsEditPublicFiltersField;
            }
            set {
                this.permissionsEditPublicFiltersField = value;
            }
        }
        
        /// <summary>
        /// The setter of this flag is the only shown way to switch PermissionsEditPublicFilters on
        /// or off in the output. XmlSerializer also writes it while reading input.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditPublicFiltersSpecified {
            get {
                return this.permissionsEditPublicFiltersFieldSpecified;
            }
            set {
                this.permissionsEditPublicFiltersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 105. GetValueOrDefault on this property returns false for both false and null. Use
        /// HasValue when the difference matters to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=105)]
        public System.Nullable<bool> PermissionsEditPublicTemplates {
            get {
                return this.permissionsEditPublicTemplatesField;
            }
            set {
                this.permissionsEditPublicTemplatesField = value;
            }
        }
        
        /// <summary>
        /// The flag does not reset when PermissionsEditPublicTemplates is assigned. An element
        /// flagged earlier stays flagged after later value changes, and each new value is sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditPublicTemplatesSpecified {
            get {
                return this.permissionsEditPublicTemplatesFieldSpecified;
            }
            set {
                this.permissionsEditPublicTemplatesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 106. The element carries just the boolean text or nil, with no attributes of its
        /// own besides xsi:nil when the value is null and the flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=106)]
        public System.Nullable<bool> PermissionsEditReadonlyFields {
            get {
                return this.permissionsEditReadonlyFieldsField;
            }
            set {
                this.permissionsEditReadonlyFieldsField = value;
            }
        }
        
        /// <summary>
        /// Clearing this flag after reading input removes PermissionsEditReadonlyFields from any
        /// re-serialized copy. Its value stays available to code that reads the property directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditReadonlyFieldsSpecified {
            get {
                return this.permissionsEditReadonlyFieldsFieldSpecified;
            }
            set {
                this.permissionsEditReadonlyFieldsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 107. The property type keeps null apart from false, so a PermissionsEditTask read
        /// from nil input is null, not false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=107)]
        public System.Nullable<bool> PermissionsEditTask {
            get {
                return this.permissionsEditTaskField;
            }
            set {
                this.permissionsEditTaskField = value;
            }
        }
        
        /// <summary>
        /// Example: an input lacking PermissionsEditTask leaves this flag untouched by
        /// deserialization, so writing the object back produces no PermissionsEditTask element
        /// unless code sets the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditTaskSpecified {
            get {
                return this.permissionsEditTaskFieldSpecified;
            }
            set {
                this.permissionsEditTaskFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 108, between PermissionsEditTask (107) and PermissionsEmailAdministration (109).
        /// Renumbering one property without the others can put two elements out of their expected
        /// sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=108)]
        public System.Nullable<bool> PermissionsEditTopics {
            get {
                return this.permissionsEditTopicsField;
            }
            set {
                this.permissionsEditTopicsField = value;
            }
        }
        
        /// <summary>
        /// The flag is public and serialization-ignored. It can be set by any caller and never
        /// travels in the XML itself; only its effect on PermissionsEditTopics does.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditTopicsSpecified {
            get {
                return this.permissionsEditTopicsFieldSpecified;
            }
            set {
                this.permissionsEditTopicsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 109. The setter does no range or consistency check against other permissions.
        /// Combinations of true and false across these properties are not checked in these
        /// accessors.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=109)]
        public System.Nullable<bool> PermissionsEmailAdministration {
            get {
                return this.permissionsEmailAdministrationField;
            }
            set {
                this.permissionsEmailAdministrationField = value;
            }
        }
        
        /// <summary>
        /// With this flag true and PermissionsEmailAdministration true, the output holds
        /// &lt;PermissionsEmailAdministration&gt;true&lt;/PermissionsEmailAdministration&gt; at
        /// position 109.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEmailAdministrationSpecified {
            get {
                return this.permissionsEmailAdministrationFieldSpecified;
            }
            set {
                this.permissionsEmailAdministrationFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 110. Null, true and false are all accepted and stored as given. Only the paired
        /// flag decides whether any of them is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=110)]
        public System.Nullable<bool> PermissionsEmailMass {
            get {
                return this.permissionsEmailMassField;
            }
            set {
                this.permissionsEmailMassField = value;
            }
        }
        
        /// <summary>
        /// Deserialization sets this flag when PermissionsEmailMass is present in input. The flag
        /// plus HasValue together tell absent, nil and real value apart.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEmailMassSpecified {
            get {
                return this.permissionsEmailMassFieldSpecified;
            }
            set {
                this.permissionsEmailMassFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 111. The element PermissionsEmailSingle follows PermissionsEmailMass (110) and
        /// precedes PermissionsEmailTemplateManagement (112) in written output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=111)]
        public System.Nullable<bool> PermissionsEmailSingle {
            get {
                return this.permissionsEmailSingleField;
            }
            set {
                this.permissionsEmailSingleField = value;
            }
        }
        
        /// <summary>
        /// Leaving this flag false while PermissionsEmailSingle is set means the value stays local
        /// to the object and is never sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEmailSingleSpecified {
            get {
                return this.permissionsEmailSingleFieldSpecified;
            }
            set {
                this.permissionsEmailSingleFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 112. IsNullable=true lets a null be sent as a nil element. This is the only way
        /// the serialized form can carry a null for this permission.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=112)]
        public System.Nullable<bool> PermissionsEmailTemplateManagement {
            get {
                return this.permissionsEmailTemplateManagementField;
            }
            set {
                this.permissionsEmailTemplateManagementField = value;
            }
        }
        
        /// <summary>
        /// Setting this flag true for a PermissionsEmailTemplateManagement that was never assigned
        /// writes whatever the backing field holds, which for a nullable with no value is nil.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEmailTemplateManagementSpecified {
            get {
                return this.permissionsEmailTemplateManagementFieldSpecified;
            }
            set {
                this.permissionsEmailTemplateManagementFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 113. The getter returns the backing field directly, so a caller sees exactly what
        /// was last assigned or read from XML, with no defaulting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=113)]
        public System.Nullable<bool> PermissionsEnableCommunityAppLauncher {
            get {
                return this.permissionsEnableCommunityAppLauncherField;
            }
            set {
                this.permissionsEnableCommunityAppLauncherField = value;
            }
        }
        
        /// <summary>
        /// Example: after reading &lt;PermissionsEnableCommunityAppLauncher xsi:nil="true"/&gt;,
        /// the value is null and this flag is true. Re-serializing writes the same nil element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEnableCommunityAppLauncherSpecified {
            get {
                return this.permissionsEnableCommunityAppLauncherFieldSpecified;
            }
            set {
                this.permissionsEnableCommunityAppLauncherFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 114. As with every value property shown, PermissionsEnableNotifications only
        /// reaches the XML through its Specified partner, not by being non-null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=114)]
        public System.Nullable<bool> PermissionsEnableNotifications {
            get {
                return this.permissionsEnableNotificationsField;
            }
            set {
                this.permissionsEnableNotificationsField = value;
            }
        }
        
        /// <summary>
        /// Unlike the value, this flag cannot be null. It only says whether
        /// PermissionsEnableNotifications is written, not what it holds.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEnableNotificationsSpecified {
            get {
                return this.permissionsEnableNotificationsFieldSpecified;
            }
            set {
                this.permissionsEnableNotificationsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 115. A caller using PermissionsExportReport in a condition must pick a meaning for
        /// null. The property returns null unchanged when nothing or nil was read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=115)]
        public System.Nullable<bool> PermissionsExportReport {
            get {
                return this.permissionsExportReportField;
            }
            set {
                this.permissionsExportReportField = value;
            }
        }
        
        /// <summary>
        /// The flag's setter has no effect on the value. Setting it false does not reset
        /// PermissionsExportReport, which keeps its state for later use or re-sending.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsExportReportSpecified {
            get {
                return this.permissionsExportReportFieldSpecified;
            }
            set {
                this.permissionsExportReportFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 116. The element name PermissionsFSCComprehensiveUserAccess is used exactly as the
        /// property spells it, with capital letters intact.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=116)]
        public System.Nullable<bool> PermissionsFSCComprehensiveUserAccess {
            get {
                return this.permissionsFSCComprehensiveUserAccessField;
            }
            set {
                this.permissionsFSCComprehensiveUserAccessField = value;
            }
        }
        
        /// <summary>
        /// Turning this flag on for PermissionsFSCComprehensiveUserAccess places the element at
        /// position 116, right after PermissionsExportReport (115) when that is also flagged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsFSCComprehensiveUserAccessSpecified {
            get {
                return this.permissionsFSCComprehensiveUserAccessFieldSpecified;
            }
            set {
                this.permissionsFSCComprehensiveUserAccessFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 117. Values assigned here are written as true or false text when
        /// PermissionsFeedPinningSpecified is true, and as nil when the value is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=117)]
        public System.Nullable<bool> PermissionsFeedPinning {
            get {
                return this.permissionsFeedPinningField;
            }
            set {
                this.permissionsFeedPinningField = value;
            }
        }
        
        /// <summary>
        /// A PermissionSet read from XML with PermissionsFeedPinning present has this flag true.
        /// Writing the same object out again includes PermissionsFeedPinning in the same position,
        /// 117.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsFeedPinningSpecified {
            get {
                return this.permissionsFeedPinningFieldSpecified;
            }
            set {
                this.permissionsFeedPinningFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 118. The property name PermissionsFlowUFLRequired is also the element name, and
        /// the accessors pass values through unchanged in both directions.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=118)]
        public System.Nullable<bool> PermissionsFlowUFLRequired {
            get {
                return this.permissionsFlowUFLRequiredField;
            }
            set {
                this.permissionsFlowUFLRequiredField = value;
            }
        }
        
        /// <summary>
        /// With this flag false, PermissionsFlowUFLRequired is skipped in output. Its in-memory
        /// value is kept and can still be read by code.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsFlowUFLRequiredSpecified {
            get {
                return this.permissionsFlowUFLRequiredFieldSpecified;
            }
            set {
                this.permissionsFlowUFLRequiredFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 119, after PermissionsFlowUFLRequired (118) and before
        /// PermissionsGiveRecognitionBadge (120). Elements are written in this numeric sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=119)]
        public System.Nullable<bool> PermissionsForceTwoFactor {
            get {
                return this.permissionsForceTwoFactorField;
            }
            set {
                this.permissionsForceTwoFactorField = value;
            }
        }
        
        /// <summary>
        /// Example: value true with flag true gives
        /// &lt;PermissionsForceTwoFactor&gt;true&lt;/PermissionsForceTwoFactor&gt;. Value true with
        /// flag false gives no element, so the receiver gets no setting for it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsForceTwoFactorSpecified {
            get {
                return this.permissionsForceTwoFactorFieldSpecified;
            }
            set {
                this.permissionsForceTwoFactorFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 120. The backing field may hold null, true or false. Null is written as nil only
        /// when PermissionsGiveRecognitionBadgeSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=120)]
        public System.Nullable<bool> PermissionsGiveRecognitionBadge {
            get {
                return this.permissionsGiveRecognitionBadgeField;
            }
            set {
                this.permissionsGiveRecognitionBadgeField = value;
            }
        }
        
        /// <summary>
        /// This flag's getter and setter touch only its own backing field. Toggling it affects no
        /// other permission element in the serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsGiveRecognitionBadgeSpecified {
            get {
                return this.permissionsGiveRecognitionBadgeFieldSpecified;
            }
            set {
                this.permissionsGiveRecognitionBadgeFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 121, just before the last element in this part,
        /// PermissionsHasUnlimitedNBAExecutions (122).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=121)]
        public System.Nullable<bool> PermissionsGovernNetworks {
            get {
                return this.permissionsGovernNetworksField;
            }
            set {
                this.permissionsGovernNetworksField = value;
            }
        }
        
        /// <summary>
        /// After deserialization, this flag shows whether PermissionsGovernNetworks arrived in the
        /// input, including when it arrived as nil.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsGovernNetworksSpecified {
            get {
                return this.permissionsGovernNetworksFieldSpecified;
            }
            set {
                this.permissionsGovernNetworksFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 122 is the highest shown here, so when its flag is true this element is written
        /// after every other element shown. An element added here would need a number above 122 to
        /// come after it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=122)]
        public System.Nullable<bool> PermissionsHasUnlimitedNBAExecutions {
            get {
                return this.permissionsHasUnlimitedNBAExecutionsField;
            }
            set {
                this.permissionsHasUnlimitedNBAExecutionsField = value;
            }
        }
        
        /// <summary>
        /// As for every pair above, XmlSerializer writes PermissionsHasUnlimitedNBAExecutions only
        /// while this flag is true. Deserialization sets the flag when the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsHasUnlimitedNBAExecutionsSpecified {
            get {
                return this.permissionsHasUnlimitedNBAExecutionsFieldSpecified;
            }
            set {
                // Storing the flag is the whole effect of this setter. It does not touch
                // PermissionsHasUnlimitedNBAExecutions, which must be assigned separately.
                this.permissionsHasUnlimitedNBAExecutionsFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore CS1591
