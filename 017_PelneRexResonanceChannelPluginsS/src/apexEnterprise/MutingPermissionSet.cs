/*
 * Maps a run of nullable boolean permission flags on the MutingPermissionSet sObject to and from
 * XML through XmlSerializer. Each flag is a Nullable<bool> property that reads and writes a
 * private field and carries an XmlElement Order from 61 to 117. The flags come with bool
 * ...Specified companions that the serializer finds by name. When a companion is false the element
 * is left out; when it is true, a null value is written as an xsi:nil element and a non-null one
 * as true or false. Neither setter touches the other member, so callers must keep a value and its
 * Specified flag in step.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    public partial class MutingPermissionSet : sObject {
        
        /// <summary>
        /// XmlIgnore stops this flag from being written as an element of its own. XmlSerializer
        /// still finds it through the ...Specified naming pattern and uses it to decide whether the
        /// PermissionsContentAdministrator element is emitted. When reading, it sets the flag to
        /// true if that element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsContentAdministratorSpecified {
            get {
                // Reports the stored flag as it is, without deriving it from whether the paired
                // value is null. The flag and the value can therefore disagree, and only the
                // caller or the deserializer brings them into line.
                return this.permissionsContentAdministratorFieldSpecified;
            }
            set {
                this.permissionsContentAdministratorFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// IsNullable=true makes a null value travel as an element marked xsi:nil="true" when its
        /// Specified flag is set, rather than vanishing. Order=61 fixes the element's place ahead
        /// of PermissionsContentWorkspaces at 62.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public System.Nullable<bool> PermissionsContentHubUser {
            get {
                return this.permissionsContentHubUserField;
            }
            set {
                // Storing a value does not set PermissionsContentHubUserSpecified. Assigning true
                // here while that flag is still false leaves the element out of the serialized
                // XML, so the assignment changes nothing that is sent.
                this.permissionsContentHubUserField = value;
            }
        }
        
        /// <summary>
        /// False means the PermissionsContentHubUser element is omitted entirely. That differs from
        /// sending nil: an omitted element carries nothing for the field, while nil is an explicit
        /// empty value in the XML.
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
        /// Nullable&lt;bool&gt; gives PermissionsContentWorkspaces three states: true, false and
        /// null. Combined with its Specified flag this yields four possible outputs: an element
        /// holding true, an element holding false, an element marked nil, or no element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public System.Nullable<bool> PermissionsContentWorkspaces {
            get {
                // Readers of this value should test HasValue or call GetValueOrDefault(), because
                // Value on a null result throws InvalidOperationException. A null here can mean
                // either an absent element or an explicit nil.
                return this.permissionsContentWorkspacesField;
            }
            set {
                this.permissionsContentWorkspacesField = value;
            }
        }
        
        /// <summary>
        /// After deserialization this flag tells the two null cases apart. True with a null
        /// PermissionsContentWorkspaces means the document held an xsi:nil element; false means the
        /// element never appeared.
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
        /// Worked example for PermissionsConvertLeads. Value false with Specified true writes
        /// &lt;PermissionsConvertLeads&gt;false&lt;/PermissionsConvertLeads&gt;. Value false with
        /// Specified false writes nothing. Value null with Specified true writes the element with
        /// xsi:nil="true".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public System.Nullable<bool> PermissionsConvertLeads {
            get {
                return this.permissionsConvertLeadsField;
            }
            set {
                // A setter-only change leaves the outgoing XML without this element. Pair an
                // assignment such as PermissionsConvertLeads = true with
                // PermissionsConvertLeadsSpecified = true.
                this.permissionsConvertLeadsField = value;
            }
        }
        
        /// <summary>
        /// When copying an instance field by field, carry this flag over together with
        /// PermissionsConvertLeads. Copying only the value gives an object whose XML lacks the
        /// element even though the value is present.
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
        /// XmlSerializer writes elements in ascending Order, not in source order, so the numbers
        /// decide the sequence. Here they happen to rise with declaration position, 64 for
        /// PermissionsCreateCustomizeDashboards.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public System.Nullable<bool> PermissionsCreateCustomizeDashboards {
            get {
                return this.permissionsCreateCustomizeDashboardsField;
            }
            set {
                this.permissionsCreateCustomizeDashboardsField = value;
            }
        }
        
        /// <summary>
        /// Without XmlIgnore this public bool would itself be treated as an element member. Because
        /// the type's elements use Order, an element member lacking Order makes XmlSerializer throw
        /// InvalidOperationException when it builds the type mapping.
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
        /// Gaps in Order are allowed, but changing the numbers changes the wire sequence. Swapping
        /// 65 with 66 would write PermissionsCreateCustomizeReports before
        /// PermissionsCreateCustomizeFilters, which a schema with a fixed sequence would not
        /// accept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public System.Nullable<bool> PermissionsCreateCustomizeFilters {
            get {
                return this.permissionsCreateCustomizeFiltersField;
            }
            set {
                this.permissionsCreateCustomizeFiltersField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer sets this flag to true whenever PermissionsCreateCustomizeFilters appears,
        /// whether its content is true, false or nil. The flag records presence, not the boolean
        /// itself.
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
        /// A value is written as the lowercase text true or false. On reading, the XmlConvert
        /// boolean rules also accept 1 and 0, so an incoming element with content 1 yields true for
        /// PermissionsCreateCustomizeReports.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public System.Nullable<bool> PermissionsCreateCustomizeReports {
            get {
                return this.permissionsCreateCustomizeReportsField;
            }
            set {
                this.permissionsCreateCustomizeReportsField = value;
            }
        }
        
        /// <summary>
        /// Setting this to false keeps PermissionsCreateCustomizeReports out of the outgoing XML
        /// even when the value is non-null. The getter and setter only move the stored bool and
        /// affect no other member.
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
        /// PermissionsCreateDashboardFolders stores the Nullable&lt;bool&gt; directly with no
        /// validation. True, false and null are all accepted and later serialized according to the
        /// Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public System.Nullable<bool> PermissionsCreateDashboardFolders {
            get {
                return this.permissionsCreateDashboardFoldersField;
            }
            set {
                this.permissionsCreateDashboardFoldersField = value;
            }
        }
        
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
        /// Order=68 sits between PermissionsCreateDashboardFolders at 67 and
        /// PermissionsCreateLtngTempInPub at 69. A flag inserted here needs a number that keeps
        /// this ascending run, or its neighbours must be renumbered.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public System.Nullable<bool> PermissionsCreateLtngTempFolder {
            get {
                return this.permissionsCreateLtngTempFolderField;
            }
            set {
                this.permissionsCreateLtngTempFolderField = value;
            }
        }
        
        /// <summary>
        /// To send an explicit nil for PermissionsCreateLtngTempFolder, set the value to null and
        /// this flag to true. To send nothing, set this flag to false whatever the value holds.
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public System.Nullable<bool> PermissionsCreateLtngTempInPub {
            get {
                return this.permissionsCreateLtngTempInPubField;
            }
            set {
                this.permissionsCreateLtngTempInPubField = value;
            }
        }
        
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
        /// With Specified true and the value true, the writer emits
        /// &lt;PermissionsCreatePackaging&gt;true&lt;/PermissionsCreatePackaging&gt;. This is the
        /// lowercase xs:boolean form that XmlConvert produces.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public System.Nullable<bool> PermissionsCreatePackaging {
            get {
                return this.permissionsCreatePackagingField;
            }
            set {
                this.permissionsCreatePackagingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreatePackagingSpecified {
            get {
                return this.permissionsCreatePackagingFieldSpecified;
            }
            set {
                this.permissionsCreatePackagingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public System.Nullable<bool> PermissionsCreateReportFolders {
            get {
                return this.permissionsCreateReportFoldersField;
            }
            set {
                this.permissionsCreateReportFoldersField = value;
            }
        }
        
        /// <summary>
        /// Equality checks between two instances must compare both PermissionsCreateReportFolders
        /// and this flag. Two objects with equal values but different flags produce different XML.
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
        /// The attribute sets no ElementName, so the element name is taken from the property name.
        /// Renaming PermissionsCreateReportInLightning changes the XML element and breaks matching
        /// with the remote schema.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public System.Nullable<bool> PermissionsCreateReportInLightning {
            get {
                return this.permissionsCreateReportInLightningField;
            }
            set {
                this.permissionsCreateReportInLightningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsCreateReportInLightningSpecified {
            get {
                return this.permissionsCreateReportInLightningFieldSpecified;
            }
            set {
                this.permissionsCreateReportInLightningFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        public System.Nullable<bool> PermissionsCreateTopics {
            get {
                return this.permissionsCreateTopicsField;
            }
            set {
                this.permissionsCreateTopicsField = value;
            }
        }
        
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
        /// The attribute sets no Namespace, so PermissionsCreateWorkspaces is written in the
        /// namespace that applies to the type as a whole.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public System.Nullable<bool> PermissionsCreateWorkspaces {
            get {
                return this.permissionsCreateWorkspacesField;
            }
            set {
                this.permissionsCreateWorkspacesField = value;
            }
        }
        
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
        /// Trace for PermissionsCustomMobileAppsAccess. An input element with content true leaves
        /// the value true and PermissionsCustomMobileAppsAccessSpecified true. An input without the
        /// element does not touch either member.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public System.Nullable<bool> PermissionsCustomMobileAppsAccess {
            get {
                return this.permissionsCustomMobileAppsAccessField;
            }
            set {
                this.permissionsCustomMobileAppsAccessField = value;
            }
        }
        
        /// <summary>
        /// A caller that clears PermissionsCustomMobileAppsAccess to null while leaving this flag
        /// true sends nil. A caller that wants the element gone must reset this flag to false as
        /// well.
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        public System.Nullable<bool> PermissionsCustomSidebarOnAllPages {
            get {
                return this.permissionsCustomSidebarOnAllPagesField;
            }
            set {
                this.permissionsCustomSidebarOnAllPagesField = value;
            }
        }
        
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
        /// Order=77 for PermissionsCustomizeApplication. Like every property here, its getter
        /// returns the backing field unchanged, so a value read back equals the last value set or
        /// deserialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public System.Nullable<bool> PermissionsCustomizeApplication {
            get {
                return this.permissionsCustomizeApplicationField;
            }
            set {
                this.permissionsCustomizeApplicationField = value;
            }
        }
        
        /// <summary>
        /// Reading this flag after deserialization is the only way to know whether
        /// PermissionsCustomizeApplication came in the document at all. A null value alone cannot
        /// tell absence from nil.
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
        /// A Specified flag of false for PermissionsDataExport produces no element, so an update
        /// built from a fresh object carries nothing for this flag unless it is set explicitly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        public System.Nullable<bool> PermissionsDataExport {
            get {
                return this.permissionsDataExportField;
            }
            set {
                this.permissionsDataExportField = value;
            }
        }
        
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
        /// PermissionsDelegatedTwoFactor follows the same pattern at Order=79. The value and the
        /// flag travel separately, and the flag is what decides whether the value is ever written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        public System.Nullable<bool> PermissionsDelegatedTwoFactor {
            get {
                return this.permissionsDelegatedTwoFactorField;
            }
            set {
                this.permissionsDelegatedTwoFactorField = value;
            }
        }
        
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
        /// Worked example for PermissionsDeleteActivatedContract. Value true with Specified true
        /// yields one element with content true at position 80 in the sequence. Flipping only the
        /// value to false changes that content to false and keeps the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        public System.Nullable<bool> PermissionsDeleteActivatedContract {
            get {
                return this.permissionsDeleteActivatedContractField;
            }
            set {
                this.permissionsDeleteActivatedContractField = value;
            }
        }
        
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
        /// Order=81. Accessors hold no locks, so concurrent writes to PermissionsDeleteTopics and
        /// its flag from different threads can leave them out of step when the object is
        /// serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        public System.Nullable<bool> PermissionsDeleteTopics {
            get {
                return this.permissionsDeleteTopicsField;
            }
            set {
                this.permissionsDeleteTopicsField = value;
            }
        }
        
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
        /// PermissionsDistributeFromPersWksp is used exactly as named. The XML element carries the
        /// same spelling, so the name must not be altered.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        public System.Nullable<bool> PermissionsDistributeFromPersWksp {
            get {
                return this.permissionsDistributeFromPersWkspField;
            }
            set {
                this.permissionsDistributeFromPersWkspField = value;
            }
        }
        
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
        /// PermissionsEditActivatedOrders at Order=83. A round trip through XmlSerializer preserves
        /// true, false and nil, and the Specified flag records which of them was present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        public System.Nullable<bool> PermissionsEditActivatedOrders {
            get {
                return this.permissionsEditActivatedOrdersField;
            }
            set {
                this.permissionsEditActivatedOrdersField = value;
            }
        }
        
        /// <summary>
        /// Tests that build expected XML for PermissionsEditActivatedOrders must set this flag.
        /// Otherwise the expected output lacks the element regardless of the value chosen.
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
        public System.Nullable<bool> PermissionsEditBrandTemplates {
            get {
                return this.permissionsEditBrandTemplatesField;
            }
            set {
                this.permissionsEditBrandTemplatesField = value;
            }
        }
        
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
        /// Order=85 for PermissionsEditCaseComments. The nil form is written only because
        /// IsNullable is true; with IsNullable false, a null value would be skipped instead of
        /// marked nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        public System.Nullable<bool> PermissionsEditCaseComments {
            get {
                return this.permissionsEditCaseCommentsField;
            }
            set {
                this.permissionsEditCaseCommentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditCaseCommentsSpecified {
            get {
                return this.permissionsEditCaseCommentsFieldSpecified;
            }
            set {
                this.permissionsEditCaseCommentsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=86)]
        public System.Nullable<bool> PermissionsEditEvent {
            get {
                return this.permissionsEditEventField;
            }
            set {
                this.permissionsEditEventField = value;
            }
        }
        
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
        /// PermissionsEditHtmlTemplates at Order=87. Consumers that only need a yes or no can read
        /// it as GetValueOrDefault(), which folds both null cases into false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
        public System.Nullable<bool> PermissionsEditHtmlTemplates {
            get {
                return this.permissionsEditHtmlTemplatesField;
            }
            set {
                this.permissionsEditHtmlTemplatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditHtmlTemplatesSpecified {
            get {
                return this.permissionsEditHtmlTemplatesFieldSpecified;
            }
            set {
                this.permissionsEditHtmlTemplatesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=88)]
        public System.Nullable<bool> PermissionsEditKnowledge {
            get {
                return this.permissionsEditKnowledgeField;
            }
            set {
                this.permissionsEditKnowledgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditKnowledgeSpecified {
            get {
                return this.permissionsEditKnowledgeFieldSpecified;
            }
            set {
                this.permissionsEditKnowledgeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=89)]
        public System.Nullable<bool> PermissionsEditMyDashboards {
            get {
                return this.permissionsEditMyDashboardsField;
            }
            set {
                this.permissionsEditMyDashboardsField = value;
            }
        }
        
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
        /// Order=90 for PermissionsEditMyReports. Elements follow strictly by number, so this one
        /// is written after PermissionsEditMyDashboards at 89 and before
        /// PermissionsEditOppLineItemUnitPrice at 91.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=90)]
        public System.Nullable<bool> PermissionsEditMyReports {
            get {
                return this.permissionsEditMyReportsField;
            }
            set {
                this.permissionsEditMyReportsField = value;
            }
        }
        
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
        /// PermissionsEditOppLineItemUnitPrice keeps its long name unchanged in the XML. The getter
        /// and setter go straight to permissionsEditOppLineItemUnitPriceField.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=91)]
        public System.Nullable<bool> PermissionsEditOppLineItemUnitPrice {
            get {
                return this.permissionsEditOppLineItemUnitPriceField;
            }
            set {
                this.permissionsEditOppLineItemUnitPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditOppLineItemUnitPriceSpecified {
            get {
                return this.permissionsEditOppLineItemUnitPriceFieldSpecified;
            }
            set {
                this.permissionsEditOppLineItemUnitPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=92)]
        public System.Nullable<bool> PermissionsEditPublicDocuments {
            get {
                return this.permissionsEditPublicDocumentsField;
            }
            set {
                this.permissionsEditPublicDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditPublicDocumentsSpecified {
            get {
                return this.permissionsEditPublicDocumentsFieldSpecified;
            }
            set {
                this.permissionsEditPublicDocumentsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=93)]
        public System.Nullable<bool> PermissionsEditPublicFilters {
            get {
                return this.permissionsEditPublicFiltersField;
            }
            set {
                this.permissionsEditPublicFiltersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditPublicFiltersSpecified {
            get {
                return this.permissionsEditPublicFiltersFieldSpecified;
            }
            set {
                this.permissionsEditPublicFiltersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=94)]
        public System.Nullable<bool> PermissionsEditPublicTemplates {
            get {
                return this.permissionsEditPublicTemplatesField;
            }
            set {
                this.permissionsEditPublicTemplatesField = value;
            }
        }
        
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
        /// Order=95 for PermissionsEditReadonlyFields. Assigning null without touching its flag
        /// keeps whatever presence was recorded before, so a previously present element would now
        /// be written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=95)]
        public System.Nullable<bool> PermissionsEditReadonlyFields {
            get {
                return this.permissionsEditReadonlyFieldsField;
            }
            set {
                this.permissionsEditReadonlyFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditReadonlyFieldsSpecified {
            get {
                return this.permissionsEditReadonlyFieldsFieldSpecified;
            }
            set {
                this.permissionsEditReadonlyFieldsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=96)]
        public System.Nullable<bool> PermissionsEditTask {
            get {
                return this.permissionsEditTaskField;
            }
            set {
                this.permissionsEditTaskField = value;
            }
        }
        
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
        /// PermissionsEditTopics at Order=97. A partial update can leave every other Specified flag
        /// false so that only this element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=97)]
        public System.Nullable<bool> PermissionsEditTopics {
            get {
                return this.permissionsEditTopicsField;
            }
            set {
                this.permissionsEditTopicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEditTopicsSpecified {
            get {
                return this.permissionsEditTopicsFieldSpecified;
            }
            set {
                this.permissionsEditTopicsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=98)]
        public System.Nullable<bool> PermissionsEmailAdministration {
            get {
                return this.permissionsEmailAdministrationField;
            }
            set {
                this.permissionsEmailAdministrationField = value;
            }
        }
        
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
        /// Worked numbers for PermissionsEmailMass at Order=99 and PermissionsEmailSingle at
        /// Order=100. With both Specified true, EmailMass is written first because 99 is less than
        /// 100.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=99)]
        public System.Nullable<bool> PermissionsEmailMass {
            get {
                return this.permissionsEmailMassField;
            }
            set {
                this.permissionsEmailMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEmailMassSpecified {
            get {
                return this.permissionsEmailMassFieldSpecified;
            }
            set {
                this.permissionsEmailMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=100)]
        public System.Nullable<bool> PermissionsEmailSingle {
            get {
                return this.permissionsEmailSingleField;
            }
            set {
                this.permissionsEmailSingleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEmailSingleSpecified {
            get {
                return this.permissionsEmailSingleFieldSpecified;
            }
            set {
                this.permissionsEmailSingleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=101)]
        public System.Nullable<bool> PermissionsEmailTemplateManagement {
            get {
                return this.permissionsEmailTemplateManagementField;
            }
            set {
                this.permissionsEmailTemplateManagementField = value;
            }
        }
        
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
        /// PermissionsEnableCommunityAppLauncher at Order=102 is stored and serialized exactly like
        /// its neighbours, with no defaulting in the accessor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=102)]
        public System.Nullable<bool> PermissionsEnableCommunityAppLauncher {
            get {
                return this.permissionsEnableCommunityAppLauncherField;
            }
            set {
                this.permissionsEnableCommunityAppLauncherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEnableCommunityAppLauncherSpecified {
            get {
                return this.permissionsEnableCommunityAppLauncherFieldSpecified;
            }
            set {
                this.permissionsEnableCommunityAppLauncherFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=103)]
        public System.Nullable<bool> PermissionsEnableNotifications {
            get {
                return this.permissionsEnableNotificationsField;
            }
            set {
                this.permissionsEnableNotificationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsEnableNotificationsSpecified {
            get {
                return this.permissionsEnableNotificationsFieldSpecified;
            }
            set {
                this.permissionsEnableNotificationsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=104)]
        public System.Nullable<bool> PermissionsExportReport {
            get {
                return this.permissionsExportReportField;
            }
            set {
                this.permissionsExportReportField = value;
            }
        }
        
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
        /// PermissionsFSCComprehensiveUserAccess keeps its capitalisation in the element name. XML
        /// names are case-sensitive, so a document spelling it differently would not bind to this
        /// property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=105)]
        public System.Nullable<bool> PermissionsFSCComprehensiveUserAccess {
            get {
                return this.permissionsFSCComprehensiveUserAccessField;
            }
            set {
                this.permissionsFSCComprehensiveUserAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsFSCComprehensiveUserAccessSpecified {
            get {
                return this.permissionsFSCComprehensiveUserAccessFieldSpecified;
            }
            set {
                this.permissionsFSCComprehensiveUserAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=106)]
        public System.Nullable<bool> PermissionsFeedPinning {
            get {
                return this.permissionsFeedPinningField;
            }
            set {
                this.permissionsFeedPinningField = value;
            }
        }
        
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
        /// PermissionsFlowUFLRequired is stored as given, and its Order of 107 places it after
        /// PermissionsFeedPinning at 106.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=107)]
        public System.Nullable<bool> PermissionsFlowUFLRequired {
            get {
                return this.permissionsFlowUFLRequiredField;
            }
            set {
                this.permissionsFlowUFLRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsFlowUFLRequiredSpecified {
            get {
                return this.permissionsFlowUFLRequiredFieldSpecified;
            }
            set {
                this.permissionsFlowUFLRequiredFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=108)]
        public System.Nullable<bool> PermissionsForceTwoFactor {
            get {
                return this.permissionsForceTwoFactorField;
            }
            set {
                this.permissionsForceTwoFactorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsForceTwoFactorSpecified {
            get {
                return this.permissionsForceTwoFactorFieldSpecified;
            }
            set {
                this.permissionsForceTwoFactorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=109)]
        public System.Nullable<bool> PermissionsGiveRecognitionBadge {
            get {
                return this.permissionsGiveRecognitionBadgeField;
            }
            set {
                this.permissionsGiveRecognitionBadgeField = value;
            }
        }
        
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
        /// Order=110. PermissionsGovernNetworks follows the same tri-state rules: null with
        /// Specified true means nil, and Specified false means absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=110)]
        public System.Nullable<bool> PermissionsGovernNetworks {
            get {
                return this.permissionsGovernNetworksField;
            }
            set {
                this.permissionsGovernNetworksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsGovernNetworksSpecified {
            get {
                return this.permissionsGovernNetworksFieldSpecified;
            }
            set {
                this.permissionsGovernNetworksFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=111)]
        public System.Nullable<bool> PermissionsHasUnlimitedNBAExecutions {
            get {
                return this.permissionsHasUnlimitedNBAExecutionsField;
            }
            set {
                this.permissionsHasUnlimitedNBAExecutionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsHasUnlimitedNBAExecutionsSpecified {
            get {
                return this.permissionsHasUnlimitedNBAExecutionsFieldSpecified;
            }
            set {
                this.permissionsHasUnlimitedNBAExecutionsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// PermissionsHeadlessCMSAccess at Order=112 keeps its name verbatim in the XML, which is
        /// case-sensitive, so it must not be altered.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=112)]
        public System.Nullable<bool> PermissionsHeadlessCMSAccess {
            get {
                return this.permissionsHeadlessCMSAccessField;
            }
            set {
                this.permissionsHeadlessCMSAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsHeadlessCMSAccessSpecified {
            get {
                return this.permissionsHeadlessCMSAccessFieldSpecified;
            }
            set {
                this.permissionsHeadlessCMSAccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=113)]
        public System.Nullable<bool> PermissionsHideReadByList {
            get {
                return this.permissionsHideReadByListField;
            }
            set {
                this.permissionsHideReadByListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsHideReadByListSpecified {
            get {
                return this.permissionsHideReadByListFieldSpecified;
            }
            set {
                this.permissionsHideReadByListFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// PermissionsIdentityConnect at Order=114 and PermissionsIdentityEnabled at Order=115 are
        /// independent elements. Setting one flag or value has no effect on the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=114)]
        public System.Nullable<bool> PermissionsIdentityConnect {
            get {
                return this.permissionsIdentityConnectField;
            }
            set {
                this.permissionsIdentityConnectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsIdentityConnectSpecified {
            get {
                return this.permissionsIdentityConnectFieldSpecified;
            }
            set {
                this.permissionsIdentityConnectFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=115)]
        public System.Nullable<bool> PermissionsIdentityEnabled {
            get {
                return this.permissionsIdentityEnabledField;
            }
            set {
                this.permissionsIdentityEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsIdentityEnabledSpecified {
            get {
                return this.permissionsIdentityEnabledFieldSpecified;
            }
            set {
                this.permissionsIdentityEnabledFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// PermissionsImportCustomObjects at Order=116. As with the others, its Specified flag must
        /// be true before its value reaches the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=116)]
        public System.Nullable<bool> PermissionsImportCustomObjects {
            get {
                return this.permissionsImportCustomObjectsField;
            }
            set {
                this.permissionsImportCustomObjectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsImportCustomObjectsSpecified {
            get {
                return this.permissionsImportCustomObjectsFieldSpecified;
            }
            set {
                this.permissionsImportCustomObjectsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order=117 is the highest number here, so PermissionsImportLeads is written after every
        /// other element in this run.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=117)]
        public System.Nullable<bool> PermissionsImportLeads {
            get {
                return this.permissionsImportLeadsField;
            }
            set {
                this.permissionsImportLeadsField = value;
            }
        }
    }
}
