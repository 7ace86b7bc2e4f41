namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Storage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Storage() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Storage", typeof(Storage).Assembly);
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
        ///   Looks up a localized string similar to Current Session Has Not Been Initialised On The Details Pane Control.
        /// </summary>
        internal static string CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl {
            get {
                return ResourceManager.GetString("CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Session Must Be Initialised Before Initialising The Tag List.
        /// </summary>
        internal static string CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList {
            get {
                return ResourceManager.GetString("CurrentSessionMustBeInitialisedBeforeInitialisingTheTagList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Folder Not Created.
        /// </summary>
        internal static string ExternalFolderNotCreated {
            get {
                return ResourceManager.GetString("ExternalFolderNotCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add A New Group To The Folder Permissions {0}.
        /// </summary>
        internal static string FailedToAddANewGroupToTheFolderPermissions {
            get {
                return ResourceManager.GetString("FailedToAddANewGroupToTheFolderPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Menu Items To The File Context Menu {0}.
        /// </summary>
        internal static string FailedToAddNewMenuItemsToTheFileContextMenu {
            get {
                return ResourceManager.GetString("FailedToAddNewMenuItemsToTheFileContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Menu Items To The Serializor Object Context Menu {0}.
        /// </summary>
        internal static string FailedToAddNewMenuItemsToTheSerializorObjectContextMenu {
            get {
                return ResourceManager.GetString("FailedToAddNewMenuItemsToTheSerializorObjectContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add The Folder Path To The List Of Recent Paths {0}.
        /// </summary>
        internal static string FailedToAddTheFolderPathToTheListOfRecentPaths {
            get {
                return ResourceManager.GetString("FailedToAddTheFolderPathToTheListOfRecentPaths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply Sorting To The Source Object Provided {0}.
        /// </summary>
        internal static string FailedToApplySortingToTheSourceObjectProvided {
            get {
                return ResourceManager.GetString("FailedToApplySortingToTheSourceObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply The Changes To The Current File {0}.
        /// </summary>
        internal static string FailedToApplyTheChangesToTheCurrentFile {
            get {
                return ResourceManager.GetString("FailedToApplyTheChangesToTheCurrentFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply The New Name To The Storage Item {0}.
        /// </summary>
        internal static string FailedToApplyTheNewNameToTheStorageItem {
            get {
                return ResourceManager.GetString("FailedToApplyTheNewNameToTheStorageItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Cancel The Delayed Search {0}.
        /// </summary>
        internal static string FailedToCancelTheDelayedSearch {
            get {
                return ResourceManager.GetString("FailedToCancelTheDelayedSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Check And Update The Edited Object And Return It {0}.
        /// </summary>
        internal static string FailedToCheckAndUpdateTheEditedObjectAndReturnIt {
            get {
                return ResourceManager.GetString("FailedToCheckAndUpdateTheEditedObjectAndReturnIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Close The Folder Permissions Window {0}.
        /// </summary>
        internal static string FailedToCloseTheFolderPermissionsWindow {
            get {
                return ResourceManager.GetString("FailedToCloseTheFolderPermissionsWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete The Selected Items {0}.
        /// </summary>
        internal static string FailedToDeleteTheSelectedItems {
            get {
                return ResourceManager.GetString("FailedToDeleteTheSelectedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Empty The Recycle Bin {0}.
        /// </summary>
        internal static string FailedToEmptyTheRecycleBin {
            get {
                return ResourceManager.GetString("FailedToEmptyTheRecycleBin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Execute The Request Search Event {0}.
        /// </summary>
        internal static string FailedToExecuteTheRequestSearchEvent {
            get {
                return ResourceManager.GetString("FailedToExecuteTheRequestSearchEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Finish The Storage Item Dialog {0}.
        /// </summary>
        internal static string FailedToFinishTheStorageItemDialog {
            get {
                return ResourceManager.GetString("FailedToFinishTheStorageItemDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Hide The Refreshing Animation Panel {0}.
        /// </summary>
        internal static string FailedToHideTheRefreshingAnimationPanel {
            get {
                return ResourceManager.GetString("FailedToHideTheRefreshingAnimationPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize The User Folder Details {0}.
        /// </summary>
        internal static string FailedToInitializeTheUserFolderDetails {
            get {
                return ResourceManager.GetString("FailedToInitializeTheUserFolderDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Intialise The Tag List {0}.
        /// </summary>
        internal static string FailedToIntialiseTheTagList {
            get {
                return ResourceManager.GetString("FailedToIntialiseTheTagList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Contents Of The Selected Folder {0}.
        /// </summary>
        internal static string FailedToLoadTheContentsOfTheSelectedFolder {
            get {
                return ResourceManager.GetString("FailedToLoadTheContentsOfTheSelectedFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Object From The Server {0}.
        /// </summary>
        internal static string FailedToLoadTheObjectFromTheServer {
            get {
                return ResourceManager.GetString("FailedToLoadTheObjectFromTheServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Root Folders {0}.
        /// </summary>
        internal static string FailedToLoadTheRootFolders {
            get {
                return ResourceManager.GetString("FailedToLoadTheRootFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Root Folders Without Exception.
        /// </summary>
        internal static string FailedToLoadTheRootFoldersWithoutException {
            get {
                return ResourceManager.GetString("FailedToLoadTheRootFoldersWithoutException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Put The Item Into Edit Mode {0}.
        /// </summary>
        internal static string FailedToPutTheItemIntoEditMode {
            get {
                return ResourceManager.GetString("FailedToPutTheItemIntoEditMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Raise The After View Model Changed Event Event From The Storage Tree View {0}.
        /// </summary>
        internal static string FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView {
            get {
                return ResourceManager.GetString("FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh The File List {0}.
        /// </summary>
        internal static string FailedToRefreshTheFileList {
            get {
                return ResourceManager.GetString("FailedToRefreshTheFileList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh The Folder Contents {0}.
        /// </summary>
        internal static string FailedToRefreshTheFolderContents {
            get {
                return ResourceManager.GetString("FailedToRefreshTheFolderContents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Reload The Search Result Groups {0}.
        /// </summary>
        internal static string FailedToReloadTheSearchResultGroups {
            get {
                return ResourceManager.GetString("FailedToReloadTheSearchResultGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove The Group From The Folder Permissions {0}.
        /// </summary>
        internal static string FailedToRemoveTheGroupFromTheFolderPermissions {
            get {
                return ResourceManager.GetString("FailedToRemoveTheGroupFromTheFolderPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Restore The Chosen Item {0}.
        /// </summary>
        internal static string FailedToRestoreTheChosenItem {
            get {
                return ResourceManager.GetString("FailedToRestoreTheChosenItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve And Show The Version History For The Current File {0}.
        /// </summary>
        internal static string FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile {
            get {
                return ResourceManager.GetString("FailedToRetrieveAndShowTheVersionHistoryForTheCurrentFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The User Groups From The System {0}.
        /// </summary>
        internal static string FailedToRetrieveTheUserGroupsFromTheSystem {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheUserGroupsFromTheSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select The Folder By ID In The Storage Item Tree View {0}.
        /// </summary>
        internal static string FailedToSelectTheFolderByIDInTheStorageItemTreeView {
            get {
                return ResourceManager.GetString("FailedToSelectTheFolderByIDInTheStorageItemTreeView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show Hide The Tags Information In The Pane {0}.
        /// </summary>
        internal static string FailedToShowHideTheTagsInformationInThePane {
            get {
                return ResourceManager.GetString("FailedToShowHideTheTagsInformationInThePane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show The File Conflict Dialog {0}.
        /// </summary>
        internal static string FailedToShowTheFileConflictDialog {
            get {
                return ResourceManager.GetString("FailedToShowTheFileConflictDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show The History Dialog {0}.
        /// </summary>
        internal static string FailedToShowTheHistoryDialog {
            get {
                return ResourceManager.GetString("FailedToShowTheHistoryDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show The Refreshing Animation Panel {0}.
        /// </summary>
        internal static string FailedToShowTheRefreshingAnimationPanel {
            get {
                return ResourceManager.GetString("FailedToShowTheRefreshingAnimationPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Retrieving The Serializor Object For The Storage Item Provided {0}.
        /// </summary>
        internal static string FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided {
            get {
                return ResourceManager.GetString("FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start The Delayed Search Using The Wait Timer {0}.
        /// </summary>
        internal static string FailedToStartTheDelayedSearchUsingTheWaitTimer {
            get {
                return ResourceManager.GetString("FailedToStartTheDelayedSearchUsingTheWaitTimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Databases Filter Combobox {0}.
        /// </summary>
        internal static string FailedToUpdateTheDatabasesFilterCombobox {
            get {
                return ResourceManager.GetString("FailedToUpdateTheDatabasesFilterCombobox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The File Type Filters In The Folder Search Toolbox Control {0}.
        /// </summary>
        internal static string FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl {
            get {
                return ResourceManager.GetString("FailedToUpdateTheFileTypeFiltersInTheFolderSearchToolboxControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Filters Combobox With The New Set Of File Type Filters {0}.
        /// </summary>
        internal static string FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters {
            get {
                return ResourceManager.GetString("FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The List Of Recent Folder Paths {0}.
        /// </summary>
        internal static string FailedToUpdateTheListOfRecentFolderPaths {
            get {
                return ResourceManager.GetString("FailedToUpdateTheListOfRecentFolderPaths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Pane Based On A Name Change {0}.
        /// </summary>
        internal static string FailedToUpdateThePaneBasedOnANameChange {
            get {
                return ResourceManager.GetString("FailedToUpdateThePaneBasedOnANameChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Root View Model With The Recent Items And Or Recycle Bin {0}.
        /// </summary>
        internal static string FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin {
            get {
                return ResourceManager.GetString("FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Wiki Page Editing Area Using The Current File {0}.
        /// </summary>
        internal static string FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile {
            get {
                return ResourceManager.GetString("FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Updated The Details Pane Based On The Folder Tree Selection {0}.
        /// </summary>
        internal static string FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection {
            get {
                return ResourceManager.GetString("FailedToUpdatedTheDetailsPaneBasedOnTheFolderTreeSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode Is Not Supported {0}.
        /// </summary>
        internal static string ModeIsNotSupported {
            get {
                return ResourceManager.GetString("ModeIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Set The File Attachment For File {0} {1}.
        /// </summary>
        internal static string UnableToSetTheFileAttachmentForFile {
            get {
                return ResourceManager.GetString("UnableToSetTheFileAttachmentForFile", resourceCulture);
            }
        }
    }
}
