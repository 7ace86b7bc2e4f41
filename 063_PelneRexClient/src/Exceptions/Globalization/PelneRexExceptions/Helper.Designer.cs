namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Helper {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Helper() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Helper", typeof(Helper).Assembly);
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
        ///   Looks up a localized string similar to Assembly For The Plugin Could Not Be Loaded {0}.
        /// </summary>
        internal static string AssemblyForThePluginCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("AssemblyForThePluginCouldNotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel File Not Found {0}.
        /// </summary>
        internal static string ExcelFileNotFound {
            get {
                return ResourceManager.GetString("ExcelFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression Did Not Provide Property Name.
        /// </summary>
        internal static string ExpressionDidNotProvidePropertyName {
            get {
                return ResourceManager.GetString("ExpressionDidNotProvidePropertyName", resourceCulture);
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
        ///   Looks up a localized string similar to Failed To Bind The Datatable To The Results Gridview {0}.
        /// </summary>
        internal static string FailedToBindTheDatatableToTheResultsGridview {
            get {
                return ResourceManager.GetString("FailedToBindTheDatatableToTheResultsGridview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Bind The Search Results To Results Gridview {0}.
        /// </summary>
        internal static string FailedToBindTheSearchResultsToResultsGridview {
            get {
                return ResourceManager.GetString("FailedToBindTheSearchResultsToResultsGridview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Build The Process Block Collection {0}.
        /// </summary>
        internal static string FailedToBuildTheProcessBlockCollection {
            get {
                return ResourceManager.GetString("FailedToBuildTheProcessBlockCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Build The Search String Using The Parameters {0}.
        /// </summary>
        internal static string FailedToBuildTheSearchStringUsingTheParameters {
            get {
                return ResourceManager.GetString("FailedToBuildTheSearchStringUsingTheParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Check For Available Plug In Updates {0}.
        /// </summary>
        internal static string FailedToCheckForAvailablePlugInUpdates {
            get {
                return ResourceManager.GetString("FailedToCheckForAvailablePlugInUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear The Selection From The Tree {0}.
        /// </summary>
        internal static string FailedToClearTheSelectionFromTheTree {
            get {
                return ResourceManager.GetString("FailedToClearTheSelectionFromTheTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear The Session Workspace Settings {0}.
        /// </summary>
        internal static string FailedToClearTheSessionWorkspaceSettings {
            get {
                return ResourceManager.GetString("FailedToClearTheSessionWorkspaceSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Convert The Bitmap Source Provided To An Image {0}.
        /// </summary>
        internal static string FailedToConvertTheBitmapSourceProvidedToAnImage {
            get {
                return ResourceManager.GetString("FailedToConvertTheBitmapSourceProvidedToAnImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy The Provided UI Element To The Clipboard {0}.
        /// </summary>
        internal static string FailedToCopyTheProvidedUIElementToTheClipboard {
            get {
                return ResourceManager.GetString("FailedToCopyTheProvidedUIElementToTheClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create File To Store List Of Files To Remove During Client Upgrade {0}.
        /// </summary>
        internal static string FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade {
            get {
                return ResourceManager.GetString("FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create The Thumbnail From The Image Provided {0}.
        /// </summary>
        internal static string FailedToCreateTheThumbnailFromTheImageProvided {
            get {
                return ResourceManager.GetString("FailedToCreateTheThumbnailFromTheImageProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Download Plug In Updates {0}.
        /// </summary>
        internal static string FailedToDownloadPlugInUpdates {
            get {
                return ResourceManager.GetString("FailedToDownloadPlugInUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Export The Audit Log Items {0}.
        /// </summary>
        internal static string FailedToExportTheAuditLogItems {
            get {
                return ResourceManager.GetString("FailedToExportTheAuditLogItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Export The Dataflow Status Summary Items {0}.
        /// </summary>
        internal static string FailedToExportTheDataflowStatusSummaryItems {
            get {
                return ResourceManager.GetString("FailedToExportTheDataflowStatusSummaryItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Export The Health Monitor Details {0}.
        /// </summary>
        internal static string FailedToExportTheHealthMonitorDetails {
            get {
                return ResourceManager.GetString("FailedToExportTheHealthMonitorDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Export The House Keeping Log Item Items {0}.
        /// </summary>
        internal static string FailedToExportTheHouseKeepingLogItemItems {
            get {
                return ResourceManager.GetString("FailedToExportTheHouseKeepingLogItemItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Export The Log Item Items {0}.
        /// </summary>
        internal static string FailedToExportTheLogItemItems {
            get {
                return ResourceManager.GetString("FailedToExportTheLogItemItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Export The SQL Trace Log Items {0}.
        /// </summary>
        internal static string FailedToExportTheSQLTraceLogItems {
            get {
                return ResourceManager.GetString("FailedToExportTheSQLTraceLogItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Export The Workflow Info Items {0}.
        /// </summary>
        internal static string FailedToExportTheWorkflowInfoItems {
            get {
                return ResourceManager.GetString("FailedToExportTheWorkflowInfoItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find The Listbox Item From The Framework Element Source Provided {0}.
        /// </summary>
        internal static string FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided {
            get {
                return ResourceManager.GetString("FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Asset Details For The Storage Item Provided {0}.
        /// </summary>
        internal static string FailedToGetTheAssetDetailsForTheStorageItemProvided {
            get {
                return ResourceManager.GetString("FailedToGetTheAssetDetailsForTheStorageItemProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Details For The Folder View Model Provided {0}.
        /// </summary>
        internal static string FailedToGetTheDetailsForTheFolderViewModelProvided {
            get {
                return ResourceManager.GetString("FailedToGetTheDetailsForTheFolderViewModelProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Details For The Serailizor Object Provided {0}.
        /// </summary>
        internal static string FailedToGetTheDetailsForTheSerailizorObjectProvided {
            get {
                return ResourceManager.GetString("FailedToGetTheDetailsForTheSerailizorObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Field From The List Of Fields Provided {0}.
        /// </summary>
        internal static string FailedToGetTheFieldFromTheListOfFieldsProvided {
            get {
                return ResourceManager.GetString("FailedToGetTheFieldFromTheListOfFieldsProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Image From The Memory Stream Provided {0}.
        /// </summary>
        internal static string FailedToGetTheImageFromTheMemoryStreamProvided {
            get {
                return ResourceManager.GetString("FailedToGetTheImageFromTheMemoryStreamProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The List Of String Values As Lines {0}.
        /// </summary>
        internal static string FailedToGetTheListOfStringValuesAsLines {
            get {
                return ResourceManager.GetString("FailedToGetTheListOfStringValuesAsLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get Value From The Target Using The Property Name {0}.
        /// </summary>
        internal static string FailedToGetValueFromTheTargetUsingThePropertyName {
            get {
                return ResourceManager.GetString("FailedToGetValueFromTheTargetUsingThePropertyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load An Attach And Image To The Image Content File {0}.
        /// </summary>
        internal static string FailedToLoadAnAttachAndImageToTheImageContentFile {
            get {
                return ResourceManager.GetString("FailedToLoadAnAttachAndImageToTheImageContentFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load And Attach A File To The Digital Content File {0}.
        /// </summary>
        internal static string FailedToLoadAndAttachAFileToTheDigitalContentFile {
            get {
                return ResourceManager.GetString("FailedToLoadAndAttachAFileToTheDigitalContentFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Combobox Using The Search Field S Constrained Value List {0}.
        /// </summary>
        internal static string FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList {
            get {
                return ResourceManager.GetString("FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Page Part From Plugin Type {0}.
        /// </summary>
        internal static string FailedToLoadThePagePartFromPluginType {
            get {
                return ResourceManager.GetString("FailedToLoadThePagePartFromPluginType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Specified Plugin {0}.
        /// </summary>
        internal static string FailedToLoadTheSpecifiedPlugin {
            get {
                return ResourceManager.GetString("FailedToLoadTheSpecifiedPlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Recursively Export The Health Monitor Details {0}.
        /// </summary>
        internal static string FailedToRecursivelyExportTheHealthMonitorDetails {
            get {
                return ResourceManager.GetString("FailedToRecursivelyExportTheHealthMonitorDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Reposition The Designer Elements On The Canvas {0}.
        /// </summary>
        internal static string FailedToRepositionTheDesignerElementsOnTheCanvas {
            get {
                return ResourceManager.GetString("FailedToRepositionTheDesignerElementsOnTheCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The Activity Input Meta For The Activity Provided {0}.
        /// </summary>
        internal static string FailedToRetrieveTheActivityInputMetaForTheActivityProvided {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheActivityInputMetaForTheActivityProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The Association S Activities As A Flat List {0}.
        /// </summary>
        internal static string FailedToRetrieveTheAssociationSActivitiesAsAFlatList {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheAssociationSActivitiesAsAFlatList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The Collection Of Objects From The Interaction {0}.
        /// </summary>
        internal static string FailedToRetrieveTheCollectionOfObjectsFromTheInteraction {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheCollectionOfObjectsFromTheInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The Memory Stream From The Image Provided {0}.
        /// </summary>
        internal static string FailedToRetrieveTheMemoryStreamFromTheImageProvided {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheMemoryStreamFromTheImageProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The Object From The Element {0}.
        /// </summary>
        internal static string FailedToRetrieveTheObjectFromTheElement {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheObjectFromTheElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Reverse The Contents Of The String {0}.
        /// </summary>
        internal static string FailedToReverseTheContentsOfTheString {
            get {
                return ResourceManager.GetString("FailedToReverseTheContentsOfTheString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select The First Item Within The Source Object Provided {0}.
        /// </summary>
        internal static string FailedToSelectTheFirstItemWithinTheSourceObjectProvided {
            get {
                return ResourceManager.GetString("FailedToSelectTheFirstItemWithinTheSourceObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select The First Visible Tab In The Tab Control Provided {0}.
        /// </summary>
        internal static string FailedToSelectTheFirstVisibleTabInTheTabControlProvided {
            get {
                return ResourceManager.GetString("FailedToSelectTheFirstVisibleTabInTheTabControlProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select The Item Within The Source Object Provided {0}.
        /// </summary>
        internal static string FailedToSelectTheItemWithinTheSourceObjectProvided {
            get {
                return ResourceManager.GetString("FailedToSelectTheItemWithinTheSourceObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select The Last Item Within The Source Object Provided {0}.
        /// </summary>
        internal static string FailedToSelectTheLastItemWithinTheSourceObjectProvided {
            get {
                return ResourceManager.GetString("FailedToSelectTheLastItemWithinTheSourceObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select The Row Where The Source Provided Is An Item {0}.
        /// </summary>
        internal static string FailedToSelectTheRowWhereTheSourceProvidedIsAnItem {
            get {
                return ResourceManager.GetString("FailedToSelectTheRowWhereTheSourceProvidedIsAnItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Details For The Loaded Attribute {0}.
        /// </summary>
        internal static string FailedToUpdateTheDetailsForTheLoadedAttribute {
            get {
                return ResourceManager.GetString("FailedToUpdateTheDetailsForTheLoadedAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Details For The Search Result Item Tooltip {0}.
        /// </summary>
        internal static string FailedToUpdateTheDetailsForTheSearchResultItemTooltip {
            get {
                return ResourceManager.GetString("FailedToUpdateTheDetailsForTheSearchResultItemTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Search Options From The Search Text {0}.
        /// </summary>
        internal static string FailedToUpdateTheSearchOptionsFromTheSearchText {
            get {
                return ResourceManager.GetString("FailedToUpdateTheSearchOptionsFromTheSearchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installer Download Was Not Successful {0}.
        /// </summary>
        internal static string InstallerDownloadWasNotSuccessful {
            get {
                return ResourceManager.GetString("InstallerDownloadWasNotSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installer Not Found In Installed List {0}.
        /// </summary>
        internal static string InstallerNotFoundInInstalledList {
            get {
                return ResourceManager.GetString("InstallerNotFoundInInstalledList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Assemblies Were Found To Update.
        /// </summary>
        internal static string NoAssembliesWereFoundToUpdate {
            get {
                return ResourceManager.GetString("NoAssembliesWereFoundToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plugin Requested Does Not Match The Type Provided.
        /// </summary>
        internal static string PluginRequestedDoesNotMatchTheTypeProvided {
            get {
                return ResourceManager.GetString("PluginRequestedDoesNotMatchTheTypeProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task Specified Could Not Be Found And May No Longer Exist {0} {1}.
        /// </summary>
        internal static string TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist {
            get {
                return ResourceManager.GetString("TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Client Page Host Could Not Be Found.
        /// </summary>
        internal static string TheClientPageHostCouldNotBeFound {
            get {
                return ResourceManager.GetString("TheClientPageHostCouldNotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Current Application Does Not Support I Client Page Host.
        /// </summary>
        internal static string TheCurrentApplicationDoesNotSupportIClientPageHost {
            get {
                return ResourceManager.GetString("TheCurrentApplicationDoesNotSupportIClientPageHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Translate Message {0}.
        /// </summary>
        internal static string UnableToTranslateMessage {
            get {
                return ResourceManager.GetString("UnableToTranslateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Translate Message Code Was Null Or Empty {0}.
        /// </summary>
        internal static string UnableToTranslateMessageCodeWasNullOrEmpty {
            get {
                return ResourceManager.GetString("UnableToTranslateMessageCodeWasNullOrEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window Must Be Shown Before Extending Glass.
        /// </summary>
        internal static string WindowMustBeShownBeforeExtendingGlass {
            get {
                return ResourceManager.GetString("WindowMustBeShownBeforeExtendingGlass", resourceCulture);
            }
        }
    }
}
