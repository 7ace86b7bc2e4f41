namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AdministrationPage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AdministrationPage() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.AdministrationPage", typeof(AdministrationPage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adapter Provided Is Null.
        /// </summary>
        internal static string AdapterProvidedIsNull {
            get {
                return ResourceManager.GetString("AdapterProvidedIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cached Attribute List Is Not Valid.
        /// </summary>
        internal static string CachedAttributeListIsNotValid {
            get {
                return ResourceManager.GetString("CachedAttributeListIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed Build View Model Tree Provided Document Database Object {0}.
        /// </summary>
        internal static string FailedBuildViewModelTreeProvidedDocumentDatabaseObject {
            get {
                return ResourceManager.GetString("FailedBuildViewModelTreeProvidedDocumentDatabaseObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add Metric To List Provided {0}.
        /// </summary>
        internal static string FailedToAddMetricToListProvided {
            get {
                return ResourceManager.GetString("FailedToAddMetricToListProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Adapter {0}.
        /// </summary>
        internal static string FailedToAddNewAdapter {
            get {
                return ResourceManager.GetString("FailedToAddNewAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Audience Definition {0}.
        /// </summary>
        internal static string FailedToAddNewAudienceDefinition {
            get {
                return ResourceManager.GetString("FailedToAddNewAudienceDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Hierarchy To Current Definition {0}.
        /// </summary>
        internal static string FailedToAddNewHierarchyToCurrentDefinition {
            get {
                return ResourceManager.GetString("FailedToAddNewHierarchyToCurrentDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Linked Node To Parent Node Provided {0}.
        /// </summary>
        internal static string FailedToAddNewLinkedNodeToParentNodeProvided {
            get {
                return ResourceManager.GetString("FailedToAddNewLinkedNodeToParentNodeProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Metric {0}.
        /// </summary>
        internal static string FailedToAddNewMetric {
            get {
                return ResourceManager.GetString("FailedToAddNewMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New SQL Database Definition {0}.
        /// </summary>
        internal static string FailedToAddNewSQLDatabaseDefinition {
            get {
                return ResourceManager.GetString("FailedToAddNewSQLDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply Sorting {0}.
        /// </summary>
        internal static string FailedToApplySorting {
            get {
                return ResourceManager.GetString("FailedToApplySorting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Build Out Treeviewmodel Hierarchy {0}.
        /// </summary>
        internal static string FailedToBuildOutTreeviewmodelHierarchy {
            get {
                return ResourceManager.GetString("FailedToBuildOutTreeviewmodelHierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Editing Area {0}.
        /// </summary>
        internal static string FailedToClearEditingArea {
            get {
                return ResourceManager.GetString("FailedToClearEditingArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear List Of Root Folders {0}.
        /// </summary>
        internal static string FailedToClearListOfRootFolders {
            get {
                return ResourceManager.GetString("FailedToClearListOfRootFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Search Filter {0}.
        /// </summary>
        internal static string FailedToClearSearchFilter {
            get {
                return ResourceManager.GetString("FailedToClearSearchFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Commit Changes To Database {0}.
        /// </summary>
        internal static string FailedToCommitChangesToDatabase {
            get {
                return ResourceManager.GetString("FailedToCommitChangesToDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Commit Changes To Managed Lists {0}.
        /// </summary>
        internal static string FailedToCommitChangesToManagedLists {
            get {
                return ResourceManager.GetString("FailedToCommitChangesToManagedLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Cached Attribute List {0}.
        /// </summary>
        internal static string FailedToCreateNewCachedAttributeList {
            get {
                return ResourceManager.GetString("FailedToCreateNewCachedAttributeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Cascade Rule Definition {0}.
        /// </summary>
        internal static string FailedToCreateNewCascadeRuleDefinition {
            get {
                return ResourceManager.GetString("FailedToCreateNewCascadeRuleDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Channel {0}.
        /// </summary>
        internal static string FailedToCreateNewChannel {
            get {
                return ResourceManager.GetString("FailedToCreateNewChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Data Process Project {0}.
        /// </summary>
        internal static string FailedToCreateNewDataProcessProject {
            get {
                return ResourceManager.GetString("FailedToCreateNewDataProcessProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Database Key {0}.
        /// </summary>
        internal static string FailedToCreateNewDatabaseKey {
            get {
                return ResourceManager.GetString("FailedToCreateNewDatabaseKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Document Database Definition {0}.
        /// </summary>
        internal static string FailedToCreateNewDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("FailedToCreateNewDocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New External Content Provider {0}.
        /// </summary>
        internal static string FailedToCreateNewExternalContentProvider {
            get {
                return ResourceManager.GetString("FailedToCreateNewExternalContentProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Ftp Location {0}.
        /// </summary>
        internal static string FailedToCreateNewFtpLocation {
            get {
                return ResourceManager.GetString("FailedToCreateNewFtpLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Provider {0}.
        /// </summary>
        internal static string FailedToCreateNewProvider {
            get {
                return ResourceManager.GetString("FailedToCreateNewProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Resolution Level {0}.
        /// </summary>
        internal static string FailedToCreateNewResolutionLevel {
            get {
                return ResourceManager.GetString("FailedToCreateNewResolutionLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Fulfillment State Flows {0}.
        /// </summary>
        internal static string FailedToDeleteFulfillmentStateFlows {
            get {
                return ResourceManager.GetString("FailedToDeleteFulfillmentStateFlows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Adapters {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedAdapters {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedAdapters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Audience Snapshots {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedAudienceSnapshots {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedAudienceSnapshots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Cached Attribute List {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedCachedAttributeList {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedCachedAttributeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Cascade Rule Definitions {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedCascadeRuleDefinitions {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedCascadeRuleDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Channels {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedChannels {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedChannels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Data Process Project {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedDataProcessProject {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedDataProcessProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Document Database Offer History Definitions {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Ftp Locations {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedFtpLocations {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedFtpLocations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Keys {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedKeys {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Providers {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedProviders {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedProviders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Resolution Levels {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedResolutionLevels {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedResolutionLevels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find Parent Metric List For Selected Metric.
        /// </summary>
        internal static string FailedToFindParentMetricListForSelectedMetric {
            get {
                return ResourceManager.GetString("FailedToFindParentMetricListForSelectedMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get Nested Table Definition From Parent And View Model {0}.
        /// </summary>
        internal static string FailedToGetNestedTableDefinitionFromParentAndViewModel {
            get {
                return ResourceManager.GetString("FailedToGetNestedTableDefinitionFromParentAndViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Broadcasted Parameters {0}.
        /// </summary>
        internal static string FailedToHandleBroadcastedParameters {
            get {
                return ResourceManager.GetString("FailedToHandleBroadcastedParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Audience Definitions Admin Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Audience Snapshots Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Cached Attribute Lists Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Cascade Rule Definitions Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Catalogue Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Channels Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Customer Views Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Data Process Projects Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Database Keys Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Document Database Definitions Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Document Database Offer History Definitions Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize External Content Providers Page After It Has Loaded {0}.
        /// </summary>
        internal static string FailedToInitializeExternalContentProvidersPageAfterItHasLoaded {
            get {
                return ResourceManager.GetString("FailedToInitializeExternalContentProvidersPageAfterItHasLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize File Type Approval Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Ftp Locations Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Joins Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Managed Lists Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Organization Hierarchies After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Queue Providers Page After It Has Loaded {0}.
        /// </summary>
        internal static string FailedToInitializeQueueProvidersPageAfterItHasLoaded {
            get {
                return ResourceManager.GetString("FailedToInitializeQueueProvidersPageAfterItHasLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Resolution Levels Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Seeds Admin Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeSeedsAdminPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeSeedsAdminPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize State Flows Administration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Web Analytic Adapters Configuration Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Web Publish Sites Page After It Has Been Shown {0}.
        /// </summary>
        internal static string FailedToInitializeWebPublishSitesPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeWebPublishSitesPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Channel Administration Designer Plugins {0}.
        /// </summary>
        internal static string FailedToLoadChannelAdministrationDesignerPlugins {
            get {
                return ResourceManager.GetString("FailedToLoadChannelAdministrationDesignerPlugins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load External Content Provider Admin Plugins {0}.
        /// </summary>
        internal static string FailedToLoadExternalContentProviderAdminPlugins {
            get {
                return ResourceManager.GetString("FailedToLoadExternalContentProviderAdminPlugins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load File Approver Administration Designer Plugins {0}.
        /// </summary>
        internal static string FailedToLoadFileApproverAdministrationDesignerPlugins {
            get {
                return ResourceManager.GetString("FailedToLoadFileApproverAdministrationDesignerPlugins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load List Of SQL Database Definitions {0}.
        /// </summary>
        internal static string FailedToLoadListOfSQLDatabaseDefinitions {
            get {
                return ResourceManager.GetString("FailedToLoadListOfSQLDatabaseDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Queue Provider Admin Plugins {0}.
        /// </summary>
        internal static string FailedToLoadQueueProviderAdminPlugins {
            get {
                return ResourceManager.GetString("FailedToLoadQueueProviderAdminPlugins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Root Folders.
        /// </summary>
        internal static string FailedToLoadRootFolders {
            get {
                return ResourceManager.GetString("FailedToLoadRootFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Root Folders With Error {0}.
        /// </summary>
        internal static string FailedToLoadRootFoldersWithError {
            get {
                return ResourceManager.GetString("FailedToLoadRootFoldersWithError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Web Adapters Designer Plugins {0}.
        /// </summary>
        internal static string FailedToLoadWebAdaptersDesignerPlugins {
            get {
                return ResourceManager.GetString("FailedToLoadWebAdaptersDesignerPlugins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Re Sync Catalog With Datawarehouse {0}.
        /// </summary>
        internal static string FailedToReSyncCatalogWithDatawarehouse {
            get {
                return ResourceManager.GetString("FailedToReSyncCatalogWithDatawarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Catalog {0}.
        /// </summary>
        internal static string FailedToRefreshCatalog {
            get {
                return ResourceManager.GetString("FailedToRefreshCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Document Database Offer History Definitions Configuration Page {0}.
        /// </summary>
        internal static string FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage {
            get {
                return ResourceManager.GetString("FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Page {0}.
        /// </summary>
        internal static string FailedToRefreshPage {
            get {
                return ResourceManager.GetString("FailedToRefreshPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Reload List Of Audience Definitions {0}.
        /// </summary>
        internal static string FailedToReloadListOfAudienceDefinitions {
            get {
                return ResourceManager.GetString("FailedToReloadListOfAudienceDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Reload Snapshots From Server {0}.
        /// </summary>
        internal static string FailedToReloadSnapshotsFromServer {
            get {
                return ResourceManager.GetString("FailedToReloadSnapshotsFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected Simple Joins From Multiple Join {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedSimpleJoinsFromMultipleJoin {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save Changes {0}.
        /// </summary>
        internal static string FailedToSaveChanges {
            get {
                return ResourceManager.GetString("FailedToSaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save Changes Made To Data Process Projects {0}.
        /// </summary>
        internal static string FailedToSaveChangesMadeToDataProcessProjects {
            get {
                return ResourceManager.GetString("FailedToSaveChangesMadeToDataProcessProjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save Changes To Adapters {0}.
        /// </summary>
        internal static string FailedToSaveChangesToAdapters {
            get {
                return ResourceManager.GetString("FailedToSaveChangesToAdapters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save Changes To Audience Snapshots {0}.
        /// </summary>
        internal static string FailedToSaveChangesToAudienceSnapshots {
            get {
                return ResourceManager.GetString("FailedToSaveChangesToAudienceSnapshots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save Changes To Server {0}.
        /// </summary>
        internal static string FailedToSaveChangesToServer {
            get {
                return ResourceManager.GetString("FailedToSaveChangesToServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save Organization Definition Changes To Server {0}.
        /// </summary>
        internal static string FailedToSaveOrganizationDefinitionChangesToServer {
            get {
                return ResourceManager.GetString("FailedToSaveOrganizationDefinitionChangesToServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save Seed Changes To Server {0}.
        /// </summary>
        internal static string FailedToSaveSeedChangesToServer {
            get {
                return ResourceManager.GetString("FailedToSaveSeedChangesToServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show Menu To Choose What Managed List To Add {0}.
        /// </summary>
        internal static string FailedToShowMenuToChooseWhatManagedListToAdd {
            get {
                return ResourceManager.GetString("FailedToShowMenuToChooseWhatManagedListToAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Current Definition From Parent Table Definition View Model {0}.
        /// </summary>
        internal static string FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel {
            get {
                return ResourceManager.GetString("FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Current List Of Hierarchies {0}.
        /// </summary>
        internal static string FailedToUpdateCurrentListOfHierarchies {
            get {
                return ResourceManager.GetString("FailedToUpdateCurrentListOfHierarchies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Designer For Connector Provided {0}.
        /// </summary>
        internal static string FailedToUpdateDesignerForConnectorProvided {
            get {
                return ResourceManager.GetString("FailedToUpdateDesignerForConnectorProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Joins List Filter {0}.
        /// </summary>
        internal static string FailedToUpdateJoinsListFilter {
            get {
                return ResourceManager.GetString("FailedToUpdateJoinsListFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update List Of Selected Root Folders Using Rootfoldernames Provided {0}.
        /// </summary>
        internal static string FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided {
            get {
                return ResourceManager.GetString("FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Page For Selected Item {0}.
        /// </summary>
        internal static string FailedToUpdatePageForSelectedItem {
            get {
                return ResourceManager.GetString("FailedToUpdatePageForSelectedItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Parent Treeview View Model Based On Current Definition {0}.
        /// </summary>
        internal static string FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition {
            get {
                return ResourceManager.GetString("FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Selected Root Folders Converter And Listbox {0}.
        /// </summary>
        internal static string FailedToUpdateSelectedRootFoldersConverterAndListbox {
            get {
                return ResourceManager.GetString("FailedToUpdateSelectedRootFoldersConverterAndListbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Treeview With Current Databases Catalog {0}.
        /// </summary>
        internal static string FailedToUpdateTreeviewWithCurrentDatabasesCatalog {
            get {
                return ResourceManager.GetString("FailedToUpdateTreeviewWithCurrentDatabasesCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Warning Area {0}.
        /// </summary>
        internal static string FailedToUpdateWarningArea {
            get {
                return ResourceManager.GetString("FailedToUpdateWarningArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed Update Document Tree View Using Currently Selected Document Database Definition {0}.
        /// </summary>
        internal static string FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rootfolderworker Completed But Result Was Not Expected.
        /// </summary>
        internal static string RootfolderworkerCompletedButResultWasNotExpected {
            get {
                return ResourceManager.GetString("RootfolderworkerCompletedButResultWasNotExpected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortest Path Between And1 Tables Could Be Determined {0} {1}.
        /// </summary>
        internal static string ShortestPathBetweenAnd1TablesCouldBeDetermined {
            get {
                return ResourceManager.GetString("ShortestPathBetweenAnd1TablesCouldBeDetermined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Viewmodel Provided Needs To Be Either Database Table View Model Or Database Column View Model.
        /// </summary>
        internal static string TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel {
            get {
                return ResourceManager.GetString("TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel", resourceCulture);
            }
        }
    }
}
