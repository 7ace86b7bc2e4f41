namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ViewModel {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ViewModel() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ViewModel", typeof(ViewModel).Assembly);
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
        ///   Looks up a localized string similar to Failed Build List Recent Navigations {0}.
        /// </summary>
        internal static string FailedBuildListRecentNavigations {
            get {
                return ResourceManager.GetString("FailedBuildListRecentNavigations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed Load Recent Navigations From {0}.
        /// </summary>
        internal static string FailedLoadRecentNavigationsFrom {
            get {
                return ResourceManager.GetString("FailedLoadRecentNavigationsFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed Re Sync Children Decision Item View Model With Current Decision Items {0}.
        /// </summary>
        internal static string FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems {
            get {
                return ResourceManager.GetString("FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed Recent Navigation {0}.
        /// </summary>
        internal static string FailedRecentNavigation {
            get {
                return ResourceManager.GetString("FailedRecentNavigation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Column To Grid View Settings {0}.
        /// </summary>
        internal static string FailedToAddNewColumnToGridViewSettings {
            get {
                return ResourceManager.GetString("FailedToAddNewColumnToGridViewSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Recent Item To Collection {0}.
        /// </summary>
        internal static string FailedToAddNewRecentItemToCollection {
            get {
                return ResourceManager.GetString("FailedToAddNewRecentItemToCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply The Changes Made To Outbound Events {0}.
        /// </summary>
        internal static string FailedToApplyTheChangesMadeToOutboundEvents {
            get {
                return ResourceManager.GetString("FailedToApplyTheChangesMadeToOutboundEvents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Check All Visible Columns {0}.
        /// </summary>
        internal static string FailedToCheckAllVisibleColumns {
            get {
                return ResourceManager.GetString("FailedToCheckAllVisibleColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Check If Specified Column Is Checked {0}.
        /// </summary>
        internal static string FailedToCheckIfSpecifiedColumnIsChecked {
            get {
                return ResourceManager.GetString("FailedToCheckIfSpecifiedColumnIsChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Convert Row Info List Into List Of Category View Models {0}.
        /// </summary>
        internal static string FailedToConvertRowInfoListIntoListOfCategoryViewModels {
            get {
                return ResourceManager.GetString("FailedToConvertRowInfoListIntoListOfCategoryViewModels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create The Folder View Model {0}.
        /// </summary>
        internal static string FailedToCreateTheFolderViewModel {
            get {
                return ResourceManager.GetString("FailedToCreateTheFolderViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create User Folder View Model {0}.
        /// </summary>
        internal static string FailedToCreateUserFolderViewModel {
            get {
                return ResourceManager.GetString("FailedToCreateUserFolderViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If Item Is Allowed Into The Recent Items List {0}.
        /// </summary>
        internal static string FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList {
            get {
                return ResourceManager.GetString("FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find Column Settings For Bound Column Name Provided {0}.
        /// </summary>
        internal static string FailedToFindColumnSettingsForBoundColumnNameProvided {
            get {
                return ResourceManager.GetString("FailedToFindColumnSettingsForBoundColumnNameProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Hide All Columns {0}.
        /// </summary>
        internal static string FailedToHideAllColumns {
            get {
                return ResourceManager.GetString("FailedToHideAllColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Children Folders And Files For Current Folder {0}.
        /// </summary>
        internal static string FailedToLoadChildrenFoldersAndFilesForCurrentFolder {
            get {
                return ResourceManager.GetString("FailedToLoadChildrenFoldersAndFilesForCurrentFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Recent Items From XML {0}.
        /// </summary>
        internal static string FailedToLoadRecentItemsFromXML {
            get {
                return ResourceManager.GetString("FailedToLoadRecentItemsFromXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Grid View Settings From XML {0}.
        /// </summary>
        internal static string FailedToLoadTheGridViewSettingsFromXML {
            get {
                return ResourceManager.GetString("FailedToLoadTheGridViewSettingsFromXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve File I Ds From {0}.
        /// </summary>
        internal static string FailedToRetrieveFileIDsFrom {
            get {
                return ResourceManager.GetString("FailedToRetrieveFileIDsFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Folder View Model From Children Of This Folder View Model {0}.
        /// </summary>
        internal static string FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel {
            get {
                return ResourceManager.GetString("FailedToRetrieveFolderViewModelFromChildrenOfThisFolderViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve List Of Recent Items For The Provided Typename {0}.
        /// </summary>
        internal static string FailedToRetrieveListOfRecentItemsForTheProvidedTypename {
            get {
                return ResourceManager.GetString("FailedToRetrieveListOfRecentItemsForTheProvidedTypename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The XML For The Database Recent Item {0}.
        /// </summary>
        internal static string FailedToRetrieveTheXMLForTheDatabaseRecentItem {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheXMLForTheDatabaseRecentItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The XML For The Recent Item {0}.
        /// </summary>
        internal static string FailedToRetrieveTheXMLForTheRecentItem {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheXMLForTheRecentItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve XML For The Grid View Settings {0}.
        /// </summary>
        internal static string FailedToRetrieveXMLForTheGridViewSettings {
            get {
                return ResourceManager.GetString("FailedToRetrieveXMLForTheGridViewSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve XML For The Recent Items {0}.
        /// </summary>
        internal static string FailedToRetrieveXMLForTheRecentItems {
            get {
                return ResourceManager.GetString("FailedToRetrieveXMLForTheRecentItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show Specified Columns {0}.
        /// </summary>
        internal static string FailedToShowSpecifiedColumns {
            get {
                return ResourceManager.GetString("FailedToShowSpecifiedColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Trim Any Excess Recent Items From The Collection {0}.
        /// </summary>
        internal static string FailedToTrimAnyExcessRecentItemsFromTheCollection {
            get {
                return ResourceManager.GetString("FailedToTrimAnyExcessRecentItemsFromTheCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Uncheck All Visible Columns {0}.
        /// </summary>
        internal static string FailedToUncheckAllVisibleColumns {
            get {
                return ResourceManager.GetString("FailedToUncheckAllVisibleColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed Trim Excess Items From Recent Navigations {0}.
        /// </summary>
        internal static string FailedTrimExcessItemsFromRecentNavigations {
            get {
                return ResourceManager.GetString("FailedTrimExcessItemsFromRecentNavigations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The XML Element Must Be Recent Item To Load A File Recent Item.
        /// </summary>
        internal static string TheXMLElementMustBeRecentItemToLoadAFileRecentItem {
            get {
                return ResourceManager.GetString("TheXMLElementMustBeRecentItemToLoadAFileRecentItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML Element Must Be Database Recent Item To Load A Database Recent Item.
        /// </summary>
        internal static string XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem {
            get {
                return ResourceManager.GetString("XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem", resourceCulture);
            }
        }
    }
}
