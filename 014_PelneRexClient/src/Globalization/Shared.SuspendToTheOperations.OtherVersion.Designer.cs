namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Suspend.
        /// </summary>
        public static string Suspend {
            get {
                return ResourceManager.GetString("Suspend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspended.
        /// </summary>
        public static string Suspended {
            get {
                return ResourceManager.GetString("Suspended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspend Execution Service.
        /// </summary>
        public static string SuspendExecutionService {
            get {
                return ResourceManager.GetString("SuspendExecutionService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspend the selected execution service?.
        /// </summary>
        public static string SuspendTheSelectedExecutionService {
            get {
                return ResourceManager.GetString("SuspendTheSelectedExecutionService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s were.
        /// </summary>
        public static string SWere {
            get {
                return ResourceManager.GetString("SWere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch.
        /// </summary>
        public static string Switch {
            get {
                return ResourceManager.GetString("Switch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch between hierarchy and treeview display.
        /// </summary>
        public static string SwitchBetweenHierarchyAndTreeviewDisplay {
            get {
                return ResourceManager.GetString("SwitchBetweenHierarchyAndTreeviewDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch between hierarchy treeview display.
        /// </summary>
        public static string SwitchBetweenHierarchyTreeviewDisplay {
            get {
                return ResourceManager.GetString("SwitchBetweenHierarchyTreeviewDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch between using a constant value or an attribute for this arguments value.
        /// </summary>
        public static string SwitchBetweenUsingAConstantValueOrAnAttributeForThisArgumentsValue {
            get {
                return ResourceManager.GetString("SwitchBetweenUsingAConstantValueOrAnAttributeForThisArgumentsValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch choice.
        /// </summary>
        public static string SwitchChoice {
            get {
                return ResourceManager.GetString("SwitchChoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switches.
        /// </summary>
        public static string Switches {
            get {
                return ResourceManager.GetString("Switches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switches with format.
        /// </summary>
        public static string SwitchesWithFormat {
            get {
                return ResourceManager.GetString("SwitchesWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s with format.
        /// </summary>
        public static string SWithFormat {
            get {
                return ResourceManager.GetString("SWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Small Desktop.
        /// </summary>
        public static string SxgSmallDesktop {
            get {
                return ResourceManager.GetString("SxgSmallDesktop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol.
        /// </summary>
        public static string Symbol {
            get {
                return ResourceManager.GetString("Symbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbols.
        /// </summary>
        public static string Symbols {
            get {
                return ResourceManager.GetString("Symbols", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization.
        /// </summary>
        public static string Synchronization {
            get {
                return ResourceManager.GetString("Synchronization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize Catalog.
        /// </summary>
        public static string SynchronizeCatalog {
            get {
                return ResourceManager.GetString("SynchronizeCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize catalog with selected database.
        /// </summary>
        public static string SynchronizeCatalogWithSelectedDatabase {
            get {
                return ResourceManager.GetString("SynchronizeCatalogWithSelectedDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronizes Catalog with Selected Database.
        /// </summary>
        public static string SynchronizesCatalogWithSelectedDatabase {
            get {
                return ResourceManager.GetString("SynchronizesCatalogWithSelectedDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronizing with server.
        /// </summary>
        public static string SynchronizingWithServer {
            get {
                return ResourceManager.GetString("SynchronizingWithServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Configuration.
        /// </summary>
        public static string SystemConfiguration {
            get {
                return ResourceManager.GetString("SystemConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health.
        /// </summary>
        public static string SystemHealth {
            get {
                return ResourceManager.GetString("SystemHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health details exported successfully.
        /// </summary>
        public static string SystemHealthDetailsExportedSuccessfully {
            get {
                return ResourceManager.GetString("SystemHealthDetailsExportedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health has not been loaded for current database.
        /// </summary>
        public static string SystemHealthHasNotBeenLoaded {
            get {
                return ResourceManager.GetString("SystemHealthHasNotBeenLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health Overview.
        /// </summary>
        public static string SystemHealthOverview {
            get {
                return ResourceManager.GetString("SystemHealthOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health Performance Monitors.
        /// </summary>
        public static string SystemHealthPerformanceMonitors {
            get {
                return ResourceManager.GetString("SystemHealthPerformanceMonitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health task last ran: {0}.
        /// </summary>
        public static string SystemHealthTaskLastRanWithFormat {
            get {
                return ResourceManager.GetString("SystemHealthTaskLastRanWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Role.
        /// </summary>
        public static string SystemRole {
            get {
                return ResourceManager.GetString("SystemRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Role (Read-only):.
        /// </summary>
        public static string SystemRoleReadonlyWithColon {
            get {
                return ResourceManager.GetString("SystemRoleReadonlyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Tasks.
        /// </summary>
        public static string SystemTasks {
            get {
                return ResourceManager.GetString("SystemTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Tasks are in process of being saved.
        /// </summary>
        public static string SystemTasksAreInProcessOfBeingSaved {
            get {
                return ResourceManager.GetString("SystemTasksAreInProcessOfBeingSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System tasks require save.
        /// </summary>
        public static string SystemTasksRequireSave {
            get {
                return ResourceManager.GetString("SystemTasksRequireSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System tasks saved successfully.
        /// </summary>
        public static string SystemTasksSavedSuccessfully {
            get {
                return ResourceManager.GetString("SystemTasksSavedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System warnings present.
        /// </summary>
        public static string SystemWarningsPresent {
            get {
                return ResourceManager.GetString("SystemWarningsPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SYS Variable Value.
        /// </summary>
        public static string SysVariableValue {
            get {
                return ResourceManager.GetString("SysVariableValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tab.
        /// </summary>
        public static string Tab {
            get {
                return ResourceManager.GetString("Tab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tab Delimited Files.
        /// </summary>
        public static string TabDelimitedFiles {
            get {
                return ResourceManager.GetString("TabDelimitedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table.
        /// </summary>
        public static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Asset.
        /// </summary>
        public static string TableAsset {
            get {
                return ResourceManager.GetString("TableAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Asset Preview.
        /// </summary>
        public static string TableAssetPreview {
            get {
                return ResourceManager.GetString("TableAssetPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table configured with: {0}.
        /// </summary>
        public static string TableConfiguredWithFormat {
            get {
                return ResourceManager.GetString("TableConfiguredWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Content.
        /// </summary>
        public static string TableContent {
            get {
                return ResourceManager.GetString("TableContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Details.
        /// </summary>
        public static string TableDetails {
            get {
                return ResourceManager.GetString("TableDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Digital Asset Designer.
        /// </summary>
        public static string TableDigitalAssetDesigner {
            get {
                return ResourceManager.GetString("TableDigitalAssetDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table from which records sourced when resolution level used.
        /// </summary>
        public static string TableFromWhichRecordsSourcedWhenResolutionLevelUsed {
            get {
                return ResourceManager.GetString("TableFromWhichRecordsSourcedWhenResolutionLevelUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table from which values and labels are to be selected.
        /// </summary>
        public static string TableFromWhichValuesAndLabelsAreToBeSelected {
            get {
                return ResourceManager.GetString("TableFromWhichValuesAndLabelsAreToBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Information.
        /// </summary>
        public static string TableInformation {
            get {
                return ResourceManager.GetString("TableInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table in which cells and assigned metadata values written permanently.
        /// </summary>
        public static string TableInWhichCellsAndAssignedMetadataValuesWrittenPermanently {
            get {
                return ResourceManager.GetString("TableInWhichCellsAndAssignedMetadataValuesWrittenPermanently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table in which details of offer contactees stored permanently.
        /// </summary>
        public static string TableInWhichDetailsOfOfferContacteesStoredPermanently {
            get {
                return ResourceManager.GetString("TableInWhichDetailsOfOfferContacteesStoredPermanently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Joins.
        /// </summary>
        public static string TableJoins {
            get {
                return ResourceManager.GetString("TableJoins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Name.
        /// </summary>
        public static string TableName {
            get {
                return ResourceManager.GetString("TableName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table name.
        /// </summary>
        public static string TableNameInCapital {
            get {
                return ResourceManager.GetString("TableNameInCapital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table name:.
        /// </summary>
        public static string TableNameWithColon {
            get {
                return ResourceManager.GetString("TableNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table One.
        /// </summary>
        public static string TableOne {
            get {
                return ResourceManager.GetString("TableOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table one:.
        /// </summary>
        public static string TableOneWithColon {
            get {
                return ResourceManager.GetString("TableOneWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table prefix:.
        /// </summary>
        public static string TablePrefixWithColon {
            get {
                return ResourceManager.GetString("TablePrefixWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Properties.
        /// </summary>
        public static string TableProperties {
            get {
                return ResourceManager.GetString("TableProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tables.
        /// </summary>
        public static string Tables {
            get {
                return ResourceManager.GetString("Tables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tables configured with: {0}.
        /// </summary>
        public static string TablesConfiguredWithFormat {
            get {
                return ResourceManager.GetString("TablesConfiguredWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Tools.
        /// </summary>
        public static string TableTools {
            get {
                return ResourceManager.GetString("TableTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table, keypair, and state are all required to be populated..
        /// </summary>
        public static string TablettabletkeyPairststate {
            get {
                return ResourceManager.GetString("TablettabletkeyPairststate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table, tabletwo, tablejoins, and state are all required to be populated..
        /// </summary>
        public static string TablettablettableJoinststate {
            get {
                return ResourceManager.GetString("TablettablettableJoinststate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Two.
        /// </summary>
        public static string TableTwo {
            get {
                return ResourceManager.GetString("TableTwo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Usage.
        /// </summary>
        public static string TableUsage {
            get {
                return ResourceManager.GetString("TableUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table:.
        /// </summary>
        public static string TableWithColon {
            get {
                return ResourceManager.GetString("TableWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag.
        /// </summary>
        public static string Tag {
            get {
                return ResourceManager.GetString("Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag configuration.
        /// </summary>
        public static string TagConfiguration {
            get {
                return ResourceManager.GetString("TagConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag have no names.
        /// </summary>
        public static string TagHaveNoNames {
            get {
                return ResourceManager.GetString("TagHaveNoNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag Management.
        /// </summary>
        public static string TagManagement {
            get {
                return ResourceManager.GetString("TagManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags.
        /// </summary>
        public static string Tags {
            get {
                return ResourceManager.GetString("Tags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag(s) have no names: {0}.
        /// </summary>
        public static string TagSHaveNoNamesWithFormat {
            get {
                return ResourceManager.GetString("TagSHaveNoNamesWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag validation.
        /// </summary>
        public static string TagValidation {
            get {
                return ResourceManager.GetString("TagValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag:.
        /// </summary>
        public static string TagWithColon {
            get {
                return ResourceManager.GetString("TagWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Take a quick tour and see what you can do with your new home page.
        /// </summary>
        public static string TakeAQuickTourAndSeeWhatYouCanDoWithYourNewHomePage {
            get {
                return ResourceManager.GetString("TakeAQuickTourAndSeeWhatYouCanDoWithYourNewHomePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Database.
        /// </summary>
        public static string TargetDatabase {
            get {
                return ResourceManager.GetString("TargetDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Targeted.
        /// </summary>
        public static string Targeted {
            get {
                return ResourceManager.GetString("Targeted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Targeted by.
        /// </summary>
        public static string TargetedBy {
            get {
                return ResourceManager.GetString("TargetedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Targeted By Inbound Membership Filter.
        /// </summary>
        public static string TargetedByInboundMembershipFilter {
            get {
                return ResourceManager.GetString("TargetedByInboundMembershipFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Targeted By Outbound Membership Filter.
        /// </summary>
        public static string TargetedByOutboundMembershipFilter {
            get {
                return ResourceManager.GetString("TargetedByOutboundMembershipFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Targeted count.
        /// </summary>
        public static string TargetedCount {
            get {
                return ResourceManager.GetString("TargetedCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Targeted Warning Threshold:.
        /// </summary>
        public static string TargetedWarningThresholdWithColon {
            get {
                return ResourceManager.GetString("TargetedWarningThresholdWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Targeting.
        /// </summary>
        public static string Targeting {
            get {
                return ResourceManager.GetString("Targeting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target table.
        /// </summary>
        public static string TargetTable {
            get {
                return ResourceManager.GetString("TargetTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target table:.
        /// </summary>
        public static string TargetTableWithColon {
            get {
                return ResourceManager.GetString("TargetTableWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task has been requested to run as soon as possible..
        /// </summary>
        public static string TaskHasBeenRequestedToRunAsSoonAsPossible {
            get {
                return ResourceManager.GetString("TaskHasBeenRequestedToRunAsSoonAsPossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task Name Overrides.
        /// </summary>
        public static string TaskNameOverrides {
            get {
                return ResourceManager.GetString("TaskNameOverrides", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks.
        /// </summary>
        public static string Tasks {
            get {
                return ResourceManager.GetString("Tasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks can either be used to open a specific page, or navigate to a specific file.
        /// </summary>
        public static string TasksCanEitherBeUsedToOpenASpecificPageOrNavigateToASpecificFile {
            get {
                return ResourceManager.GetString("TasksCanEitherBeUsedToOpenASpecificPageOrNavigateToASpecificFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks can either navigate to a specific file or be used to open a specific page..
        /// </summary>
        public static string TasksCanEitherNavigateToASpecificFileOrBeUsedToOpenASpecificPage {
            get {
                return ResourceManager.GetString("TasksCanEitherNavigateToASpecificFileOrBeUsedToOpenASpecificPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task status updates are currently suspended and will be resumed after changes have been saved.
        /// </summary>
        public static string TaskStatusUpdatesAreCurrentlySuspendedAndWillBeResumedAfterChangesHaveBeenSaved {
            get {
                return ResourceManager.GetString("TaskStatusUpdatesAreCurrentlySuspendedAndWillBeResumedAfterChangesHaveBeenSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks Widget.
        /// </summary>
        public static string TasksWidget {
            get {
                return ResourceManager.GetString("TasksWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks Widget allows you to create quick links to common tasks.
        /// </summary>
        public static string TasksWidgetAllowsYouToCreateQuickLinksToCommonTasks {
            get {
                return ResourceManager.GetString("TasksWidgetAllowsYouToCreateQuickLinksToCommonTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task type:.
        /// </summary>
        public static string TaskTypeWithColon {
            get {
                return ResourceManager.GetString("TaskTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task widget.
        /// </summary>
        public static string TaskWidget {
            get {
                return ResourceManager.GetString("TaskWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TBC.
        /// </summary>
        public static string TBC {
            get {
                return ResourceManager.GetString("TBC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Technical Support.
        /// </summary>
        public static string TechnicalSupport {
            get {
                return ResourceManager.GetString("TechnicalSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tell people what youære doing.
        /// </summary>
        public static string TellPeopleWhatYoureDoing {
            get {
                return ResourceManager.GetString("TellPeopleWhatYoureDoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template.
        /// </summary>
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporary table will be created for this block.
        /// </summary>
        public static string TemporaryTableWillBeCreatedForThisBlock {
            get {
                return ResourceManager.GetString("TemporaryTableWillBeCreatedForThisBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporary table will not be created for this block.
        /// </summary>
        public static string TemporaryTableWillNotBeCreatedForThisBlock {
            get {
                return ResourceManager.GetString("TemporaryTableWillNotBeCreatedForThisBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant Template.
        /// </summary>
        public static string TenantTemplate {
            get {
                return ResourceManager.GetString("TenantTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This file contains modifications you have made to this email. Resetting the email will delete those changes and use the latest version of this email. (A backup of your modified email will be saved at {0}).
        /// </summary>
        public static string TenantTemplatePrompt {
            get {
                return ResourceManager.GetString("TenantTemplatePrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant Templates.
        /// </summary>
        public static string TenantTemplatesToolTip {
            get {
                return ResourceManager.GetString("TenantTemplatesToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ten Seconds.
        /// </summary>
        public static string TenSeconds {
            get {
                return ResourceManager.GetString("TenSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminated.
        /// </summary>
        public static string Terminated {
            get {
                return ResourceManager.GetString("Terminated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminate Workflow Instance.
        /// </summary>
        public static string TerminateWorkflowInstance {
            get {
                return ResourceManager.GetString("TerminateWorkflowInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test.
        /// </summary>
        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test {0} Connectivity.
        /// </summary>
        public static string TestAdapterConnectivityWithFormat {
            get {
                return ResourceManager.GetString("TestAdapterConnectivityWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test and Production.
        /// </summary>
        public static string TestAndProduction {
            get {
                return ResourceManager.GetString("TestAndProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Attribute Parameters.
        /// </summary>
        public static string TestAttributeParameters {
            get {
                return ResourceManager.GetString("TestAttributeParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Attribute Placeholders.
        /// </summary>
        public static string TestAttributePlaceholders {
            get {
                return ResourceManager.GetString("TestAttributePlaceholders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Audience.
        /// </summary>
        public static string TestAudience {
            get {
                return ResourceManager.GetString("TestAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test {0} Connectivity.
        /// </summary>
        public static string TestChannelConnectivityWithFormat {
            get {
                return ResourceManager.GetString("TestChannelConnectivityWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Channel:.
        /// </summary>
        public static string TestChannelWithColon {
            get {
                return ResourceManager.GetString("TestChannelWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test completed.
        /// </summary>
        public static string TestCompleted {
            get {
                return ResourceManager.GetString("TestCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Connectivity.
        /// </summary>
        public static string TestConnectivity {
            get {
                return ResourceManager.GetString("TestConnectivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Current Audience or View Previous Tests.
        /// </summary>
        public static string TestCurrentAudienceOrViewPreviousTests {
            get {
                return ResourceManager.GetString("TestCurrentAudienceOrViewPreviousTests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Email Delivery for {0}.
        /// </summary>
        public static string TestEmailDeliveryForWithFormat {
            get {
                return ResourceManager.GetString("TestEmailDeliveryForWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Email Links.
        /// </summary>
        public static string TestEmailLinks {
            get {
                return ResourceManager.GetString("TestEmailLinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Email Links for {0}.
        /// </summary>
        public static string TestEmailLinksForWithFormat {
            get {
                return ResourceManager.GetString("TestEmailLinksForWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Email message/s will be sent using the following:.
        /// </summary>
        public static string TestEmailMessageSWillBeSentUsingFollowingWithColon {
            get {
                return ResourceManager.GetString("TestEmailMessageSWillBeSentUsingFollowingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test failed.
        /// </summary>
        public static string TestFailed {
            get {
                return ResourceManager.GetString("TestFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test {0} Connectivity.
        /// </summary>
        public static string TestFtpLocationConnectivityWithFormat {
            get {
                return ResourceManager.GetString("TestFtpLocationConnectivityWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Home Page.
        /// </summary>
        public static string TestHomePage {
            get {
                return ResourceManager.GetString("TestHomePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Inbox Delivery.
        /// </summary>
        public static string TestInboxDelivery {
            get {
                return ResourceManager.GetString("TestInboxDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Inbox Delivery - Send.
        /// </summary>
        public static string TestInboxDeliverySend {
            get {
                return ResourceManager.GetString("TestInboxDeliverySend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Index Page copied to clipboard.
        /// </summary>
        public static string TestIndexPageCopiedToClipboard {
            get {
                return ResourceManager.GetString("TestIndexPageCopiedToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing.
        /// </summary>
        public static string Testing {
            get {
                return ResourceManager.GetString("Testing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing Audience causes logic contained in its blocks to be executed, allowing you to view number of contacts that will be targeted in each of its outputs.
        /// </summary>
        public static string TestingAudienceCausesLogicContainedInItsBlocksToBeExecutedAllowingYouToViewNumberOfContactsThatWillBeTargetedInEachOfItsOutputs {
            get {
                return ResourceManager.GetString("TestingAudienceCausesLogicContainedInItsBlocksToBeExecutedAllowingYouToViewNumberOfContactsThatWillBeTargetedInEachOfItsOutputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Mode.
        /// </summary>
        public static string TestMode {
            get {
                return ResourceManager.GetString("TestMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Offer Results.
        /// </summary>
        public static string TestOfferResults {
            get {
                return ResourceManager.GetString("TestOfferResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Only.
        /// </summary>
        public static string TestOnly {
            get {
                return ResourceManager.GetString("TestOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test phase complete:.
        /// </summary>
        public static string TestPhaseCompleteWithColon {
            get {
                return ResourceManager.GetString("TestPhaseCompleteWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Phase Duration (Hours):.
        /// </summary>
        public static string TestPhaseDurationHoursWithColon {
            get {
                return ResourceManager.GetString("TestPhaseDurationHoursWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test {0} Connectivity.
        /// </summary>
        public static string TestProviderConnectivityWithFormat {
            get {
                return ResourceManager.GetString("TestProviderConnectivityWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Results.
        /// </summary>
        public static string TestResults {
            get {
                return ResourceManager.GetString("TestResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Results ({0}).
        /// </summary>
        public static string TestResultsWithFormat {
            get {
                return ResourceManager.GetString("TestResultsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests.
        /// </summary>
        public static string Tests {
            get {
                return ResourceManager.GetString("Tests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests all links contained within this email to make sure they are valid.
        /// </summary>
        public static string TestsAllLinksInThisEmailToMakeSureTheyAreValid {
            get {
                return ResourceManager.GetString("TestsAllLinksInThisEmailToMakeSureTheyAreValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests connectivity of the {0} provider.
        /// </summary>
        public static string TestsConnectivityOfProviderWithFormat {
            get {
                return ResourceManager.GetString("TestsConnectivityOfProviderWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests connectivity settings for external addresses and third party services used for the {0} adapter.
        /// </summary>
        public static string TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForAdapterWithFormat {
            get {
                return ResourceManager.GetString("TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForAdapterWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests connectivity settings for external addresses and third party services used for the {0} channel.
        /// </summary>
        public static string TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForChannelWithFormat {
            get {
                return ResourceManager.GetString("TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForChannelWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests connectivity settings for external addresses and third party services used for this ftp location.
        /// </summary>
        public static string TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFTPLocation {
            get {
                return ResourceManager.GetString("TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFTPLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests the deliverability of the email offer contents for the offer: {0}.
        /// </summary>
        public static string TestsDeliverabilityOfEmailOfferContentForOfferWithFormat {
            get {
                return ResourceManager.GetString("TestsDeliverabilityOfEmailOfferContentForOfferWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test &amp; Send.
        /// </summary>
        public static string TestSend {
            get {
                return ResourceManager.GetString("TestSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test SMS message/s will be sent using the following:.
        /// </summary>
        public static string TestSmsMessagesWillBeSentUsingFollowingWithColon {
            get {
                return ResourceManager.GetString("TestSmsMessagesWillBeSentUsingFollowingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test stopped.
        /// </summary>
        public static string TestStopped {
            get {
                return ResourceManager.GetString("TestStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests URLs contained in offer content for offer: {0}.
        /// </summary>
        public static string TestsUrlsContainedInOfferContentForOfferWithFormat {
            get {
                return ResourceManager.GetString("TestsUrlsContainedInOfferContentForOfferWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test to ensure custom function is valid.
        /// </summary>
        public static string TestToEnsureCustomFunctionIsValid {
            get {
                return ResourceManager.GetString("TestToEnsureCustomFunctionIsValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test to ensure SQL for this attribute is valid.
        /// </summary>
        public static string TestToEnsureSqlForThisAttributeIsValid {
            get {
                return ResourceManager.GetString("TestToEnsureSqlForThisAttributeIsValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test to ensure SQL is valid.
        /// </summary>
        public static string TestToEnsureSQLIsValid {
            get {
                return ResourceManager.GetString("TestToEnsureSQLIsValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test using channel:.
        /// </summary>
        public static string TestUsingChannelWithColon {
            get {
                return ResourceManager.GetString("TestUsingChannelWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Asset.
        /// </summary>
        public static string TextAsset {
            get {
                return ResourceManager.GetString("TextAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text box.
        /// </summary>
        public static string Textbox {
            get {
                return ResourceManager.GetString("Textbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Content.
        /// </summary>
        public static string TextContent {
            get {
                return ResourceManager.GetString("TextContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text content already exists in this email offer and will be overwritten with new text content if you continue.
        /// </summary>
        public static string TextContentAlreadyExistsInThisEmailOfferAndWillBeOverwrittenWithNewTextContentIfYouContinue {
            get {
                return ResourceManager.GetString("TextContentAlreadyExistsInThisEmailOfferAndWillBeOverwrittenWithNewTextContentIfYouContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text decoration:.
        /// </summary>
        public static string TextDecorationWithColon {
            get {
                return ResourceManager.GetString("TextDecorationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text digital asset designer.
        /// </summary>
        public static string Textdigitalassetdesigner {
            get {
                return ResourceManager.GetString("Textdigitalassetdesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Email Content.
        /// </summary>
        public static string TextEmailContent {
            get {
                return ResourceManager.GetString("TextEmailContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Email Content has been updated based on HTML email content..
        /// </summary>
        public static string TextEmailContentHasBeenUpdatedBasedOnHtmlEmailContent {
            get {
                return ResourceManager.GetString("TextEmailContentHasBeenUpdatedBasedOnHtmlEmailContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Email Preview.
        /// </summary>
        public static string TextEmailPreview {
            get {
                return ResourceManager.GetString("TextEmailPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Email Preview Parameters.
        /// </summary>
        public static string TextEmailPreviewParameters {
            get {
                return ResourceManager.GetString("TextEmailPreviewParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text encoding:.
        /// </summary>
        public static string TextEncodingWithColon {
            get {
                return ResourceManager.GetString("TextEncodingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Files.
        /// </summary>
        public static string TextFiles {
            get {
                return ResourceManager.GetString("TextFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Highlight Color.
        /// </summary>
        public static string TextHighlightColor {
            get {
                return ResourceManager.GetString("TextHighlightColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Only.
        /// </summary>
        public static string TextOnly {
            get {
                return ResourceManager.GetString("TextOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Parts.
        /// </summary>
        public static string TextParts {
            get {
                return ResourceManager.GetString("TextParts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Tab Delimited.
        /// </summary>
        public static string TextTabDelimited {
            get {
                return ResourceManager.GetString("TextTabDelimited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text to display on chart for this metric.
        /// </summary>
        public static string TextToDisplayOnChartForThisMetric {
            get {
                return ResourceManager.GetString("TextToDisplayOnChartForThisMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text to show on submit button.
        /// </summary>
        public static string TextToShowOnSubmitButton {
            get {
                return ResourceManager.GetString("TextToShowOnSubmitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chosen attribute is not supported in this context.
        /// </summary>
        public static string TheChosenAttributeIsNotSupportedInThisContext {
            get {
                return ResourceManager.GetString("TheChosenAttributeIsNotSupportedInThisContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current offer is a template.
        /// </summary>
        public static string TheCurrentOfferIsATemplate {
            get {
                return ResourceManager.GetString("TheCurrentOfferIsATemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current time.
        /// </summary>
        public static string TheCurrentTime {
            get {
                return ResourceManager.GetString("TheCurrentTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The date when workflow starts.
        /// </summary>
        public static string TheDatetimeWorkflowStarts {
            get {
                return ResourceManager.GetString("TheDatetimeWorkflowStarts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The delivery time on {0}.
        /// </summary>
        public static string TheDeliveryTimeOn {
            get {
                return ResourceManager.GetString("TheDeliveryTimeOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file approval widget doesnæt have any specific configuration.
        /// </summary>
        public static string TheFileApprovalWidgetDoesnTHaveAnySpecificConfiguration {
            get {
                return ResourceManager.GetString("TheFileApprovalWidgetDoesnTHaveAnySpecificConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file type chosen for this widget is no longer supported.
        /// </summary>
        public static string TheFileTypeChosenForThisWidgetIsNoLongerSupported {
            get {
                return ResourceManager.GetString("TheFileTypeChosenForThisWidgetIsNoLongerSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The first occurrence of delivery time.
        /// </summary>
        public static string TheFirstOccurrenceOfDeliveryTime {
            get {
                return ResourceManager.GetString("TheFirstOccurrenceOfDeliveryTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following errors occurred while attempting to activate the selected workflows:.
        /// </summary>
        public static string TheFollowingErrorsOccurredWhileAttemptingToActivateTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToActivateTheSelectedWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following errors occurred while attempting to deactivate the selected workflows:.
        /// </summary>
        public static string TheFollowingErrorsOccurredWhileAttemptingToDeactivateTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToDeactivateTheSelectedWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following errors occurred while attempting to pause the selected workflows:.
        /// </summary>
        public static string TheFollowingErrorsOccurredWhileAttemptingToPauseTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToPauseTheSelectedWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following errors occurred while attempting to play the selected workflows:.
        /// </summary>
        public static string TheFollowingErrorsOccurredWhileAttemptingToPlayTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToPlayTheSelectedWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following errors occurred while attempting to reactivate the selected workflows:.
        /// </summary>
        public static string TheFollowingErrorsOccurredWhileAttemptingToReactivateTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToReactivateTheSelectedWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following errors occurred while attempting to rollback the selected workflows:.
        /// </summary>
        public static string TheFollowingErrorsOccurredWhileAttemptingToRollbackTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToRollbackTheSelectedWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following errors occurred while attempting to stop the selected workflows:.
        /// </summary>
        public static string TheFollowingErrorsOccurredWhileAttemptingToStopTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToStopTheSelectedWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The format has.
        /// </summary>
        public static string TheFormatHas {
            get {
                return ResourceManager.GetString("TheFormatHas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of time (in days) for which web events data will be persisted in a visitors profile..
        /// </summary>
        public static string TheLengthOfTimeInDaysForWhichWebEventsDataWillBePersistedInAVisitorSProfile {
            get {
                return ResourceManager.GetString("TheLengthOfTimeInDaysForWhichWebEventsDataWillBePersistedInAVisitorSProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of time in minutes for which selection rule results will be cached and reused for a web visitor..
        /// </summary>
        public static string TheLengthOfTimeInMinutesForWhichSelectionRuleResultsWillBeCachedAndReusedForAWebVisitor {
            get {
                return ResourceManager.GetString("TheLengthOfTimeInMinutesForWhichSelectionRuleResultsWillBeCachedAndReusedForAWebVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The mapping of querystring parameters to cached attribute list lookups..
        /// </summary>
        public static string TheMappingOfQuerystringParametersToCachedAttributeListLookups {
            get {
                return ResourceManager.GetString("TheMappingOfQuerystringParametersToCachedAttributeListLookups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum amount of {0} values has been reached.
        /// </summary>
        public static string TheMaximumAmountOfValues0HasBeenReached {
            get {
                return ResourceManager.GetString("TheMaximumAmountOfValues0HasBeenReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme.
        /// </summary>
        public static string Theme {
            get {
                return ResourceManager.GetString("Theme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memory cache service provider type..
        /// </summary>
        public static string TheMemoryCacheServiceProviderType {
            get {
                return ResourceManager.GetString("TheMemoryCacheServiceProviderType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of days (since entry to Message History) after which entries in a visitors message history will expire..
        /// </summary>
        public static string TheNumberOfDaysAfterWhichEntriesInAVisitorsMessageHistoryWillExpire {
            get {
                return ResourceManager.GetString("TheNumberOfDaysAfterWhichEntriesInAVisitorsMessageHistoryWillExpire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of minutes between message history cache refreshes. Itæs default to 0, meaning that message history is not cached. If set to a value greater than 1, message history is cached..
        /// </summary>
        public static string TheNumberOfMinutesBetweenMessageHistoryCacheRefreshesItDefaultsTo0MeaningThatMessageHistoryIsNotCachedIfSetToAValueGreaterThan1MessageHistoryIsCached {
            get {
                return ResourceManager.GetString("TheNumberOfMinutesBetweenMessageHistoryCacheRefreshesItDefaultsTo0MeaningThatMessageHistoryIsNotCachedIfSetToAValueGreaterThan1MessageHistoryIsCached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operations page.
        /// </summary>
        public static string TheOperationsPage {
            get {
                return ResourceManager.GetString("TheOperationsPage", resourceCulture);
            }
        }
    }
}
