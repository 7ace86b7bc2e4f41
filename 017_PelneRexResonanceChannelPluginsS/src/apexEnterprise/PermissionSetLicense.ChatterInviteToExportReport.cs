/*
 * Maps a block of permission-limit flags on a PermissionSetLicense record to XML elements that
 * XmlSerializer reads and writes. Each flag is a nullable bool property whose XmlElement attribute
 * fixes its element name and position. Each is paired with an XmlIgnore bool that has the same
 * name plus Specified. When writing, the serializer checks that Specified partner before it emits
 * the element. When reading, it stores the element's value and sets the partner. The accessors
 * only move values to and from backing fields, so the caller must keep each value consistent with
 * its Specified flag.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    public partial class PermissionSetLicense : sObject {
        
        /// <summary>
        /// XmlIgnore stops this flag from becoming an element of its own. XmlSerializer instead
        /// pairs it by name with MaximumPermissionsChatterInviteExternalUsers and writes that
        /// element only while this returns true. The match depends only on the name plus the
        /// Specified suffix, so renaming either property breaks the pairing without any error.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsChatterInviteExternalUsersSpecified {
            get {
                // Returns the stored flag unchanged. It is not computed from whether the paired
                // value is null, so a null value with this flag true still produces an element.
                return this.maximumPermissionsChatterInviteExternalUsersFieldSpecified;
            }
            set {
                // Setting false here suppresses the paired element on output even when the value
                // holds true. This lets a caller leave a field out of a message without clearing
                // the field.
                this.maximumPermissionsChatterInviteExternalUsersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// IsNullable=true means a null value is written as an empty element marked xsi:nil="true"
        /// instead of being dropped, as long as the Specified partner is true. Order=58 fixes where
        /// this element appears, because elements that carry an Order are written and expected in
        /// ascending Order value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public System.Nullable<bool> MaximumPermissionsChatterOwnGroups {
            // The caller can get three states back: true, false or null. Null covers both an
            // explicit nil element and an element that was never read.
            // MaximumPermissionsChatterOwnGroupsSpecified tells the two cases apart.
            get {
                return this.maximumPermissionsChatterOwnGroupsField;
            }
            set {
                // Assigning here does not change MaximumPermissionsChatterOwnGroupsSpecified. For
                // example, if this is set to true but the flag is still false, serializing writes
                // no MaximumPermissionsChatterOwnGroups element at all, and the true never reaches
                // the XML.
                this.maximumPermissionsChatterOwnGroupsField = value;
            }
        }
        
        /// <summary>
        /// When XmlSerializer reads a MaximumPermissionsChatterOwnGroups element, it sets this to
        /// true, and it does so for a nil element as well. After a read, true here with a null
        /// value means the message carried an explicit nil. False means the element was absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsChatterOwnGroupsSpecified {
            get {
                return this.maximumPermissionsChatterOwnGroupsFieldSpecified;
            }
            set {
                this.maximumPermissionsChatterOwnGroupsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=59 places this element right after MaximumPermissionsChatterOwnGroups at 58.
        /// Position follows the numbers, not the order in the source. A new flag that has to sit
        /// between two adjacent numbers therefore needs the later Order values shifted up by one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public System.Nullable<bool> MaximumPermissionsCloseConversations {
            get {
                return this.maximumPermissionsCloseConversationsField;
            }
            set {
                this.maximumPermissionsCloseConversationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCloseConversationsSpecified {
            // During writing, the serializer calls this getter only to decide whether to emit
            // MaximumPermissionsCloseConversations. The bool itself never appears in the output.
            get {
                return this.maximumPermissionsCloseConversationsFieldSpecified;
            }
            set {
                this.maximumPermissionsCloseConversationsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// XmlElementAttribute is given no ElementName, so the property name itself,
        /// MaximumPermissionsConfigCustomRecs, becomes the element name. Renaming the property
        /// changes what is written and what is matched on reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public System.Nullable<bool> MaximumPermissionsConfigCustomRecs {
            get {
                return this.maximumPermissionsConfigCustomRecsField;
            }
            set {
                // Storing null here gives one of two results. With the Specified flag true, an
                // explicit nil element is sent. With the flag false, nothing is sent for this
                // field.
                this.maximumPermissionsConfigCustomRecsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsConfigCustomRecsSpecified {
            get {
                return this.maximumPermissionsConfigCustomRecsFieldSpecified;
            }
            set {
                // Clearing this field before reusing the object takes two steps: set the value to
                // null and set this flag to false. Doing only the value step leaves a nil element
                // in the next output.
                this.maximumPermissionsConfigCustomRecsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Worked round trip: reading an element MaximumPermissionsConfigureLiveMessage with text
        /// false yields a value of false and a Specified flag of true. Serializing the same object
        /// again writes that element with false, so an explicit false survives a read and write
        /// cycle.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public System.Nullable<bool> MaximumPermissionsConfigureLiveMessage {
            get {
                return this.maximumPermissionsConfigureLiveMessageField;
            }
            set {
                this.maximumPermissionsConfigureLiveMessageField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer recognises the Specified convention only on a public bool member whose
        /// name is the paired property's name plus Specified. Changing its type or visibility makes
        /// the serializer ignore it, and the paired element is then always written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsConfigureLiveMessageSpecified {
            get {
                return this.maximumPermissionsConfigureLiveMessageFieldSpecified;
            }
            set {
                this.maximumPermissionsConfigureLiveMessageFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order values in this block go up by exactly one per nullable property, from 58 to 108.
        /// The Specified properties take no Order because XmlIgnore removes them from the element
        /// sequence altogether.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public System.Nullable<bool> MaximumPermissionsConnectOrgToEnvironmentHub {
            get {
                return this.maximumPermissionsConnectOrgToEnvironmentHubField;
            }
            set {
                // The value is stored exactly as given. No other property here reads or changes
                // it, so each pair is independent of every other pair.
                this.maximumPermissionsConnectOrgToEnvironmentHubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsConnectOrgToEnvironmentHubSpecified {
            get {
                return this.maximumPermissionsConnectOrgToEnvironmentHubFieldSpecified;
            }
            set {
                this.maximumPermissionsConnectOrgToEnvironmentHubFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Once any member of a type uses Order, XmlSerializer requires it on every element-mapped
        /// member of that type. Otherwise building the serializer throws an
        /// InvalidOperationException. A new nullable property added to this class therefore needs
        /// its own Order value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public System.Nullable<bool> MaximumPermissionsConsentApiUpdate {
            get {
                return this.maximumPermissionsConsentApiUpdateField;
            }
            set {
                // Any bool or null is accepted without a check, and the field keeps whatever was
                // assigned last.
                this.maximumPermissionsConsentApiUpdateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsConsentApiUpdateSpecified {
            get {
                return this.maximumPermissionsConsentApiUpdateFieldSpecified;
            }
            set {
                this.maximumPermissionsConsentApiUpdateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Nullable&lt;bool&gt; keeps a missing value and an explicit false distinct in the object.
        /// A plain bool would hold false in both cases, and only the Specified flag could separate
        /// them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public System.Nullable<bool> MaximumPermissionsContentAdministrator {
            get {
                return this.maximumPermissionsContentAdministratorField;
            }
            set {
                this.maximumPermissionsContentAdministratorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsContentAdministratorSpecified {
            // This getter and the one on MaximumPermissionsContentAdministrator read separate
            // fields. Code that copies a record field by field has to copy both to reproduce the
            // same XML.
            get {
                return this.maximumPermissionsContentAdministratorFieldSpecified;
            }
            set {
                this.maximumPermissionsContentAdministratorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public System.Nullable<bool> MaximumPermissionsContentHubUser {
            get {
                return this.maximumPermissionsContentHubUserField;
            }
            set {
                this.maximumPermissionsContentHubUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsContentHubUserSpecified {
            get {
                return this.maximumPermissionsContentHubUserFieldSpecified;
            }
            set {
                this.maximumPermissionsContentHubUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=66. Any element that appears before the one it should follow in the sequence may
        /// not be bound to this property. This is why Order must match the element order in the
        /// messages being read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public System.Nullable<bool> MaximumPermissionsContentWorkspaces {
            get {
                return this.maximumPermissionsContentWorkspacesField;
            }
            set {
                this.maximumPermissionsContentWorkspacesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsContentWorkspacesSpecified {
            get {
                return this.maximumPermissionsContentWorkspacesFieldSpecified;
            }
            set {
                this.maximumPermissionsContentWorkspacesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// When the Specified flag is true, a non-null value is written as the xs:boolean text true
        /// or false. On reading, xs:boolean also accepts 1 and 0, so either form fills this
        /// property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public System.Nullable<bool> MaximumPermissionsConvertLeads {
            get {
                return this.maximumPermissionsConvertLeadsField;
            }
            set {
                this.maximumPermissionsConvertLeadsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsConvertLeadsSpecified {
            // A bare check on MaximumPermissionsConvertLeads being null cannot tell whether it
            // will be sent. This flag is the deciding test for output.
            get {
                return this.maximumPermissionsConvertLeadsFieldSpecified;
            }
            set {
                this.maximumPermissionsConvertLeadsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public System.Nullable<bool> MaximumPermissionsCreateCustomizeDashboards {
            get {
                return this.maximumPermissionsCreateCustomizeDashboardsField;
            }
            set {
                this.maximumPermissionsCreateCustomizeDashboardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateCustomizeDashboardsSpecified {
            get {
                return this.maximumPermissionsCreateCustomizeDashboardsFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateCustomizeDashboardsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=69 sits between the two neighbouring pairs at 68 and 70. All three pairs behave
        /// the same way and share no state, so changing one has no effect on the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public System.Nullable<bool> MaximumPermissionsCreateCustomizeFilters {
            get {
                return this.maximumPermissionsCreateCustomizeFiltersField;
            }
            set {
                this.maximumPermissionsCreateCustomizeFiltersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateCustomizeFiltersSpecified {
            get {
                return this.maximumPermissionsCreateCustomizeFiltersFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateCustomizeFiltersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public System.Nullable<bool> MaximumPermissionsCreateCustomizeReports {
            get {
                return this.maximumPermissionsCreateCustomizeReportsField;
            }
            set {
                this.maximumPermissionsCreateCustomizeReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateCustomizeReportsSpecified {
            get {
                return this.maximumPermissionsCreateCustomizeReportsFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateCustomizeReportsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public System.Nullable<bool> MaximumPermissionsCreateDashboardFolders {
            get {
                return this.maximumPermissionsCreateDashboardFoldersField;
            }
            set {
                this.maximumPermissionsCreateDashboardFoldersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateDashboardFoldersSpecified {
            get {
                return this.maximumPermissionsCreateDashboardFoldersFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateDashboardFoldersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The element name is taken exactly as MaximumPermissionsCreateLtngTempFolder. Incoming
        /// XML must match it character for character, because XmlSerializer compares element names
        /// case-sensitively.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public System.Nullable<bool> MaximumPermissionsCreateLtngTempFolder {
            get {
                return this.maximumPermissionsCreateLtngTempFolderField;
            }
            set {
                this.maximumPermissionsCreateLtngTempFolderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateLtngTempFolderSpecified {
            get {
                return this.maximumPermissionsCreateLtngTempFolderFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateLtngTempFolderFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        public System.Nullable<bool> MaximumPermissionsCreateLtngTempInPub {
            get {
                return this.maximumPermissionsCreateLtngTempInPubField;
            }
            set {
                this.maximumPermissionsCreateLtngTempInPubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateLtngTempInPubSpecified {
            get {
                return this.maximumPermissionsCreateLtngTempInPubFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateLtngTempInPubFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public System.Nullable<bool> MaximumPermissionsCreatePackaging {
            get {
                return this.maximumPermissionsCreatePackagingField;
            }
            set {
                this.maximumPermissionsCreatePackagingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreatePackagingSpecified {
            get {
                return this.maximumPermissionsCreatePackagingFieldSpecified;
            }
            set {
                this.maximumPermissionsCreatePackagingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public System.Nullable<bool> MaximumPermissionsCreateReportFolders {
            get {
                return this.maximumPermissionsCreateReportFoldersField;
            }
            set {
                this.maximumPermissionsCreateReportFoldersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateReportFoldersSpecified {
            // Reading back a value that was set in code returns whatever this flag was last given.
            // It reports nothing about whether the element has actually been written yet.
            get {
                return this.maximumPermissionsCreateReportFoldersFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateReportFoldersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        public System.Nullable<bool> MaximumPermissionsCreateReportInLightning {
            get {
                return this.maximumPermissionsCreateReportInLightningField;
            }
            set {
                this.maximumPermissionsCreateReportInLightningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateReportInLightningSpecified {
            get {
                return this.maximumPermissionsCreateReportInLightningFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateReportInLightningFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public System.Nullable<bool> MaximumPermissionsCreateTopics {
            get {
                return this.maximumPermissionsCreateTopicsField;
            }
            set {
                this.maximumPermissionsCreateTopicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateTopicsSpecified {
            get {
                return this.maximumPermissionsCreateTopicsFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateTopicsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        public System.Nullable<bool> MaximumPermissionsCreateWorkspaces {
            get {
                return this.maximumPermissionsCreateWorkspacesField;
            }
            set {
                this.maximumPermissionsCreateWorkspacesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCreateWorkspacesSpecified {
            get {
                return this.maximumPermissionsCreateWorkspacesFieldSpecified;
            }
            set {
                this.maximumPermissionsCreateWorkspacesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=79. A null here behaves like any other null in this block: it depends on
        /// MaximumPermissionsCustomMobileAppsAccessSpecified whether the output gets a nil element
        /// or no element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        public System.Nullable<bool> MaximumPermissionsCustomMobileAppsAccess {
            get {
                return this.maximumPermissionsCustomMobileAppsAccessField;
            }
            set {
                this.maximumPermissionsCustomMobileAppsAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCustomMobileAppsAccessSpecified {
            get {
                return this.maximumPermissionsCustomMobileAppsAccessFieldSpecified;
            }
            set {
                this.maximumPermissionsCustomMobileAppsAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        public System.Nullable<bool> MaximumPermissionsCustomSidebarOnAllPages {
            get {
                return this.maximumPermissionsCustomSidebarOnAllPagesField;
            }
            set {
                this.maximumPermissionsCustomSidebarOnAllPagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCustomSidebarOnAllPagesSpecified {
            get {
                return this.maximumPermissionsCustomSidebarOnAllPagesFieldSpecified;
            }
            set {
                this.maximumPermissionsCustomSidebarOnAllPagesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        public System.Nullable<bool> MaximumPermissionsCustomizeApplication {
            get {
                return this.maximumPermissionsCustomizeApplicationField;
            }
            set {
                this.maximumPermissionsCustomizeApplicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCustomizeApplicationSpecified {
            get {
                return this.maximumPermissionsCustomizeApplicationFieldSpecified;
            }
            set {
                this.maximumPermissionsCustomizeApplicationFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=82. The data export flag follows the same three-state rule as its neighbours. With
        /// Specified true, true, false and null produce the text true, the text false and a nil
        /// element respectively.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        public System.Nullable<bool> MaximumPermissionsDataExport {
            get {
                return this.maximumPermissionsDataExportField;
            }
            set {
                this.maximumPermissionsDataExportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsDataExportSpecified {
            get {
                return this.maximumPermissionsDataExportFieldSpecified;
            }
            set {
                // Turning this flag on for an object whose value was never assigned writes
                // MaximumPermissionsDataExport as a nil element, not as false. That is because the
                // nullable field holds null until something sets it.
                this.maximumPermissionsDataExportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        public System.Nullable<bool> MaximumPermissionsDelegatedTwoFactor {
            get {
                return this.maximumPermissionsDelegatedTwoFactorField;
            }
            set {
                this.maximumPermissionsDelegatedTwoFactorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsDelegatedTwoFactorSpecified {
            get {
                return this.maximumPermissionsDelegatedTwoFactorFieldSpecified;
            }
            set {
                this.maximumPermissionsDelegatedTwoFactorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
        public System.Nullable<bool> MaximumPermissionsDeleteActivatedContract {
            get {
                return this.maximumPermissionsDeleteActivatedContractField;
            }
            set {
                this.maximumPermissionsDeleteActivatedContractField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsDeleteActivatedContractSpecified {
            get {
                return this.maximumPermissionsDeleteActivatedContractFieldSpecified;
            }
            set {
                this.maximumPermissionsDeleteActivatedContractFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        public System.Nullable<bool> MaximumPermissionsDeleteTopics {
            get {
                return this.maximumPermissionsDeleteTopicsField;
            }
            set {
                this.maximumPermissionsDeleteTopicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsDeleteTopicsSpecified {
            get {
                return this.maximumPermissionsDeleteTopicsFieldSpecified;
            }
            set {
                this.maximumPermissionsDeleteTopicsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=86)]
        public System.Nullable<bool> MaximumPermissionsDistributeFromPersWksp {
            get {
                return this.maximumPermissionsDistributeFromPersWkspField;
            }
            set {
                this.maximumPermissionsDistributeFromPersWkspField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsDistributeFromPersWkspSpecified {
            get {
                return this.maximumPermissionsDistributeFromPersWkspFieldSpecified;
            }
            set {
                this.maximumPermissionsDistributeFromPersWkspFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
        public System.Nullable<bool> MaximumPermissionsEditActivatedOrders {
            get {
                return this.maximumPermissionsEditActivatedOrdersField;
            }
            set {
                this.maximumPermissionsEditActivatedOrdersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditActivatedOrdersSpecified {
            get {
                return this.maximumPermissionsEditActivatedOrdersFieldSpecified;
            }
            set {
                this.maximumPermissionsEditActivatedOrdersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=88)]
        public System.Nullable<bool> MaximumPermissionsEditBrandTemplates {
            get {
                return this.maximumPermissionsEditBrandTemplatesField;
            }
            set {
                this.maximumPermissionsEditBrandTemplatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditBrandTemplatesSpecified {
            get {
                return this.maximumPermissionsEditBrandTemplatesFieldSpecified;
            }
            set {
                this.maximumPermissionsEditBrandTemplatesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=89)]
        public System.Nullable<bool> MaximumPermissionsEditCaseComments {
            get {
                return this.maximumPermissionsEditCaseCommentsField;
            }
            set {
                this.maximumPermissionsEditCaseCommentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditCaseCommentsSpecified {
            get {
                return this.maximumPermissionsEditCaseCommentsFieldSpecified;
            }
            set {
                this.maximumPermissionsEditCaseCommentsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=90)]
        public System.Nullable<bool> MaximumPermissionsEditEvent {
            get {
                return this.maximumPermissionsEditEventField;
            }
            set {
                this.maximumPermissionsEditEventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditEventSpecified {
            get {
                return this.maximumPermissionsEditEventFieldSpecified;
            }
            set {
                this.maximumPermissionsEditEventFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=91)]
        public System.Nullable<bool> MaximumPermissionsEditHtmlTemplates {
            get {
                return this.maximumPermissionsEditHtmlTemplatesField;
            }
            set {
                this.maximumPermissionsEditHtmlTemplatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditHtmlTemplatesSpecified {
            get {
                return this.maximumPermissionsEditHtmlTemplatesFieldSpecified;
            }
            set {
                this.maximumPermissionsEditHtmlTemplatesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=92)]
        public System.Nullable<bool> MaximumPermissionsEditKnowledge {
            get {
                return this.maximumPermissionsEditKnowledgeField;
            }
            set {
                this.maximumPermissionsEditKnowledgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditKnowledgeSpecified {
            get {
                return this.maximumPermissionsEditKnowledgeFieldSpecified;
            }
            set {
                this.maximumPermissionsEditKnowledgeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=93)]
        public System.Nullable<bool> MaximumPermissionsEditMyDashboards {
            get {
                return this.maximumPermissionsEditMyDashboardsField;
            }
            set {
                this.maximumPermissionsEditMyDashboardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditMyDashboardsSpecified {
            get {
                return this.maximumPermissionsEditMyDashboardsFieldSpecified;
            }
            set {
                this.maximumPermissionsEditMyDashboardsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=94)]
        public System.Nullable<bool> MaximumPermissionsEditMyReports {
            get {
                return this.maximumPermissionsEditMyReportsField;
            }
            set {
                this.maximumPermissionsEditMyReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditMyReportsSpecified {
            get {
                return this.maximumPermissionsEditMyReportsFieldSpecified;
            }
            set {
                this.maximumPermissionsEditMyReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=95. The name is used as it stands for the XML element, so any code that matches
        /// elements by name must use the exact spelling MaximumPermissionsEditOppLineItemUnitPrice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=95)]
        public System.Nullable<bool> MaximumPermissionsEditOppLineItemUnitPrice {
            get {
                return this.maximumPermissionsEditOppLineItemUnitPriceField;
            }
            set {
                this.maximumPermissionsEditOppLineItemUnitPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditOppLineItemUnitPriceSpecified {
            get {
                return this.maximumPermissionsEditOppLineItemUnitPriceFieldSpecified;
            }
            set {
                this.maximumPermissionsEditOppLineItemUnitPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=96)]
        public System.Nullable<bool> MaximumPermissionsEditPublicDocuments {
            get {
                return this.maximumPermissionsEditPublicDocumentsField;
            }
            set {
                this.maximumPermissionsEditPublicDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditPublicDocumentsSpecified {
            get {
                return this.maximumPermissionsEditPublicDocumentsFieldSpecified;
            }
            set {
                this.maximumPermissionsEditPublicDocumentsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=97)]
        public System.Nullable<bool> MaximumPermissionsEditPublicFilters {
            get {
                return this.maximumPermissionsEditPublicFiltersField;
            }
            set {
                this.maximumPermissionsEditPublicFiltersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditPublicFiltersSpecified {
            get {
                return this.maximumPermissionsEditPublicFiltersFieldSpecified;
            }
            set {
                this.maximumPermissionsEditPublicFiltersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=98)]
        public System.Nullable<bool> MaximumPermissionsEditPublicTemplates {
            get {
                return this.maximumPermissionsEditPublicTemplatesField;
            }
            set {
                this.maximumPermissionsEditPublicTemplatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditPublicTemplatesSpecified {
            get {
                return this.maximumPermissionsEditPublicTemplatesFieldSpecified;
            }
            set {
                this.maximumPermissionsEditPublicTemplatesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=99)]
        public System.Nullable<bool> MaximumPermissionsEditReadonlyFields {
            get {
                return this.maximumPermissionsEditReadonlyFieldsField;
            }
            set {
                this.maximumPermissionsEditReadonlyFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditReadonlyFieldsSpecified {
            get {
                return this.maximumPermissionsEditReadonlyFieldsFieldSpecified;
            }
            set {
                this.maximumPermissionsEditReadonlyFieldsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=100. The numbers keep going past two digits without any change in behaviour.
        /// XmlSerializer compares them as integers, so 100 comes after 99.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=100)]
        public System.Nullable<bool> MaximumPermissionsEditTask {
            get {
                return this.maximumPermissionsEditTaskField;
            }
            set {
                this.maximumPermissionsEditTaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditTaskSpecified {
            get {
                return this.maximumPermissionsEditTaskFieldSpecified;
            }
            set {
                this.maximumPermissionsEditTaskFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=101)]
        public System.Nullable<bool> MaximumPermissionsEditTopics {
            get {
                return this.maximumPermissionsEditTopicsField;
            }
            set {
                this.maximumPermissionsEditTopicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEditTopicsSpecified {
            get {
                return this.maximumPermissionsEditTopicsFieldSpecified;
            }
            set {
                this.maximumPermissionsEditTopicsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=102)]
        public System.Nullable<bool> MaximumPermissionsEmailAdministration {
            get {
                return this.maximumPermissionsEmailAdministrationField;
            }
            set {
                this.maximumPermissionsEmailAdministrationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEmailAdministrationSpecified {
            get {
                return this.maximumPermissionsEmailAdministrationFieldSpecified;
            }
            set {
                this.maximumPermissionsEmailAdministrationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=103)]
        public System.Nullable<bool> MaximumPermissionsEmailMass {
            get {
                return this.maximumPermissionsEmailMassField;
            }
            set {
                this.maximumPermissionsEmailMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEmailMassSpecified {
            get {
                return this.maximumPermissionsEmailMassFieldSpecified;
            }
            set {
                this.maximumPermissionsEmailMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=104)]
        public System.Nullable<bool> MaximumPermissionsEmailSingle {
            get {
                return this.maximumPermissionsEmailSingleField;
            }
            set {
                this.maximumPermissionsEmailSingleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEmailSingleSpecified {
            get {
                return this.maximumPermissionsEmailSingleFieldSpecified;
            }
            set {
                this.maximumPermissionsEmailSingleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=105)]
        public System.Nullable<bool> MaximumPermissionsEmailTemplateManagement {
            get {
                return this.maximumPermissionsEmailTemplateManagementField;
            }
            set {
                this.maximumPermissionsEmailTemplateManagementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEmailTemplateManagementSpecified {
            get {
                return this.maximumPermissionsEmailTemplateManagementFieldSpecified;
            }
            set {
                this.maximumPermissionsEmailTemplateManagementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=106)]
        public System.Nullable<bool> MaximumPermissionsEnableCommunityAppLauncher {
            get {
                return this.maximumPermissionsEnableCommunityAppLauncherField;
            }
            set {
                this.maximumPermissionsEnableCommunityAppLauncherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEnableCommunityAppLauncherSpecified {
            get {
                return this.maximumPermissionsEnableCommunityAppLauncherFieldSpecified;
            }
            set {
                this.maximumPermissionsEnableCommunityAppLauncherFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=107)]
        public System.Nullable<bool> MaximumPermissionsEnableNotifications {
            get {
                return this.maximumPermissionsEnableNotificationsField;
            }
            set {
                this.maximumPermissionsEnableNotificationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsEnableNotificationsSpecified {
            get {
                return this.maximumPermissionsEnableNotificationsFieldSpecified;
            }
            set {
                this.maximumPermissionsEnableNotificationsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=108 is the highest value in this block, so among these elements
        /// MaximumPermissionsExportReport is written last and is expected last when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=108)]
        public System.Nullable<bool> MaximumPermissionsExportReport {
            get {
                return this.maximumPermissionsExportReportField;
            }
            set {
                this.maximumPermissionsExportReportField = value;
            }
        }
        
        /// <summary>
        /// This is the last Specified flag in the block. Like the others, it has to be true for
        /// MaximumPermissionsExportReport to appear in the output, and the serializer sets it to
        /// true after reading that element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsExportReportSpecified {
            get {
                return this.maximumPermissionsExportReportFieldSpecified;
            }
            set {
                // Assigning false here after a read drops MaximumPermissionsExportReport from the
                // next write and leaves the stored value untouched. Setting the flag back to true
                // sends that value again.
                this.maximumPermissionsExportReportFieldSpecified = value;
            }
        }
    }
}
