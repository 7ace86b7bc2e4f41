namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResonanceCommandHandler {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResonanceCommandHandler() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler", typeof(ResonanceCommandHandler).Assembly);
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
        ///   Looks up a localized string similar to Approvals Can Only Be Requested For Valid {0}.
        /// </summary>
        internal static string ApprovalsCanOnlyBeRequestedForValid {
            get {
                return ResourceManager.GetString("ApprovalsCanOnlyBeRequestedForValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approvals Can Only Be Requested For Valid Files.
        /// </summary>
        internal static string ApprovalsCanOnlyBeRequestedForValidFiles {
            get {
                return ResourceManager.GetString("ApprovalsCanOnlyBeRequestedForValidFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chosen File Cannot Be Template File.
        /// </summary>
        internal static string ChosenFileCannotBeTemplateFile {
            get {
                return ResourceManager.GetString("ChosenFileCannotBeTemplateFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chosen File Must Have One Of The Types {0}.
        /// </summary>
        internal static string ChosenFileMustHaveOneOfTheTypes {
            get {
                return ResourceManager.GetString("ChosenFileMustHaveOneOfTheTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chosen File Must Have The Type {0} {1}.
        /// </summary>
        internal static string ChosenFileMustHaveTheType {
            get {
                return ResourceManager.GetString("ChosenFileMustHaveTheType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chosen File Must Have Type With Formats {0} {1}.
        /// </summary>
        internal static string ChosenFileMustHaveTypeWithFormats {
            get {
                return ResourceManager.GetString("ChosenFileMustHaveTypeWithFormats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Create New Folder.
        /// </summary>
        internal static string CouldNotCreateNewFolder {
            get {
                return ResourceManager.GetString("CouldNotCreateNewFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Load File Required.
        /// </summary>
        internal static string CouldNotLoadFileRequired {
            get {
                return ResourceManager.GetString("CouldNotLoadFileRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Load File To View Related Pulses.
        /// </summary>
        internal static string CouldNotLoadFileToViewRelatedPulses {
            get {
                return ResourceManager.GetString("CouldNotLoadFileToViewRelatedPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Load Version Of The File Required.
        /// </summary>
        internal static string CouldNotLoadVersionOfTheFileRequired {
            get {
                return ResourceManager.GetString("CouldNotLoadVersionOfTheFileRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Approve The File {0}.
        /// </summary>
        internal static string FailedToApproveTheFile {
            get {
                return ResourceManager.GetString("FailedToApproveTheFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Choose An Attribute {0}.
        /// </summary>
        internal static string FailedToChooseAnAttribute {
            get {
                return ResourceManager.GetString("FailedToChooseAnAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Selected Files To Selected Client {0}.
        /// </summary>
        internal static string FailedToCopySelectedFilesToSelectedClient {
            get {
                return ResourceManager.GetString("FailedToCopySelectedFilesToSelectedClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create And Schedule Job To Export And Download Selected Files Folders {0}.
        /// </summary>
        internal static string FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders {
            get {
                return ResourceManager.GetString("FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create Job To Download Selected File From External Content Provider {0}.
        /// </summary>
        internal static string FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider {
            get {
                return ResourceManager.GetString("FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create Job To Upload Selected File To External Content Provider {0}.
        /// </summary>
        internal static string FailedToCreateJobToUploadSelectedFileToExternalContentProvider {
            get {
                return ResourceManager.GetString("FailedToCreateJobToUploadSelectedFileToExternalContentProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Specified Folder Folders Cannot Be Deleted If They Contain Files.
        /// </summary>
        internal static string FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles {
            get {
                return ResourceManager.GetString("FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Deny Approval Of This File {0}.
        /// </summary>
        internal static string FailedToDenyApprovalOfThisFile {
            get {
                return ResourceManager.GetString("FailedToDenyApprovalOfThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If Recent Item Exists {0}.
        /// </summary>
        internal static string FailedToDetermineIfRecentItemExists {
            get {
                return ResourceManager.GetString("FailedToDetermineIfRecentItemExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find Load Format From The File System To Show The Metadata Editor {0}.
        /// </summary>
        internal static string FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor {
            get {
                return ResourceManager.GetString("FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Hide My Jobs Window {0}.
        /// </summary>
        internal static string FailedToHideMyJobsWindow {
            get {
                return ResourceManager.GetString("FailedToHideMyJobsWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Import Selected Files Into File System {0}.
        /// </summary>
        internal static string FailedToImportSelectedFilesIntoFileSystem {
            get {
                return ResourceManager.GetString("FailedToImportSelectedFilesIntoFileSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Manage Approval Of This File {0}.
        /// </summary>
        internal static string FailedToManageApprovalOfThisFile {
            get {
                return ResourceManager.GetString("FailedToManageApprovalOfThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Perform Search.
        /// </summary>
        internal static string FailedToPerformSearch {
            get {
                return ResourceManager.GetString("FailedToPerformSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Perform The Search With Error {0}.
        /// </summary>
        internal static string FailedToPerformTheSearchWithError {
            get {
                return ResourceManager.GetString("FailedToPerformTheSearchWithError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Request File Approval {0}.
        /// </summary>
        internal static string FailedToRequestFileApproval {
            get {
                return ResourceManager.GetString("FailedToRequestFileApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Resend File Approval Requests {0}.
        /// </summary>
        internal static string FailedToResendFileApprovalRequests {
            get {
                return ResourceManager.GetString("FailedToResendFileApprovalRequests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Revoke File Approval Request {0}.
        /// </summary>
        internal static string FailedToRevokeFileApprovalRequest {
            get {
                return ResourceManager.GetString("FailedToRevokeFileApprovalRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save Selected Digital Asset As File On Selected External Content Provider {0}.
        /// </summary>
        internal static string FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider {
            get {
                return ResourceManager.GetString("FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save Selected File As A Digital Asset {0}.
        /// </summary>
        internal static string FailedToSaveSelectedFileAsADigitalAsset {
            get {
                return ResourceManager.GetString("FailedToSaveSelectedFileAsADigitalAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show My Jobs Window {0}.
        /// </summary>
        internal static string FailedToShowMyJobsWindow {
            get {
                return ResourceManager.GetString("FailedToShowMyJobsWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show The Metadata Editor {0}.
        /// </summary>
        internal static string FailedToShowTheMetadataEditor {
            get {
                return ResourceManager.GetString("FailedToShowTheMetadataEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show The Parameter Editor {0}.
        /// </summary>
        internal static string FailedToShowTheParameterEditor {
            get {
                return ResourceManager.GetString("FailedToShowTheParameterEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Configuration For Specified Audience Block {0}.
        /// </summary>
        internal static string FailedToViewConfigurationForSpecifiedAudienceBlock {
            get {
                return ResourceManager.GetString("FailedToViewConfigurationForSpecifiedAudienceBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Sample Of Data Loaded For The Selected Item {0}.
        /// </summary>
        internal static string FailedToViewSampleOfDataLoadedForTheSelectedItem {
            get {
                return ResourceManager.GetString("FailedToViewSampleOfDataLoadedForTheSelectedItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Name Cannot Be Blank.
        /// </summary>
        internal static string FileNameCannotBeBlank {
            get {
                return ResourceManager.GetString("FileNameCannotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Was Saved Successfully But Could Not Be Opened.
        /// </summary>
        internal static string FileWasSavedSuccessfullyButCouldNotBeOpened {
            get {
                return ResourceManager.GetString("FileWasSavedSuccessfullyButCouldNotBeOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder Name Cannot Be Blank.
        /// </summary>
        internal static string FolderNameCannotBeBlank {
            get {
                return ResourceManager.GetString("FolderNameCannotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help Home Page Has Not Been Configured.
        /// </summary>
        internal static string HelpHomePageHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("HelpHomePageHasNotBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous Versions Of Cannot Be Loaded {0}.
        /// </summary>
        internal static string PreviousVersionsOfCannotBeLoaded {
            get {
                return ResourceManager.GetString("PreviousVersionsOfCannotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected File Could Not Be Found.
        /// </summary>
        internal static string SelectedFileCouldNotBeFound {
            get {
                return ResourceManager.GetString("SelectedFileCouldNotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected File Could Not Be Loaded.
        /// </summary>
        internal static string SelectedFileCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("SelectedFileCouldNotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected File Could Not Be Loaded To Show Information.
        /// </summary>
        internal static string SelectedFileCouldNotBeLoadedToShowInformation {
            get {
                return ResourceManager.GetString("SelectedFileCouldNotBeLoadedToShowInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified File Could Not Be Found.
        /// </summary>
        internal static string SpecifiedFileCouldNotBeFound {
            get {
                return ResourceManager.GetString("SpecifiedFileCouldNotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Configured URL For The Online Help Configuration Setting Help Start Page URL Is Not Valid.
        /// </summary>
        internal static string TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid {
            get {
                return ResourceManager.GetString("TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Location Of This File Cannot Be Opened As It Is Stored Within The Hidden System Folder.
        /// </summary>
        internal static string TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder {
            get {
                return ResourceManager.GetString("TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Object Loaded To Manage Values Is Not An Attribute.
        /// </summary>
        internal static string TheObjectLoadedToManageValuesIsNotAnAttribute {
            get {
                return ResourceManager.GetString("TheObjectLoadedToManageValuesIsNotAnAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values Can Only Be Managed For Attributes.
        /// </summary>
        internal static string ValuesCanOnlyBeManagedForAttributes {
            get {
                return ResourceManager.GetString("ValuesCanOnlyBeManagedForAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values Cannot Be Managed For A Parameter Attribute.
        /// </summary>
        internal static string ValuesCannotBeManagedForAParameterAttribute {
            get {
                return ResourceManager.GetString("ValuesCannotBeManagedForAParameterAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values Cannot Be Managed For An Exists Attribute.
        /// </summary>
        internal static string ValuesCannotBeManagedForAnExistsAttribute {
            get {
                return ResourceManager.GetString("ValuesCannotBeManagedForAnExistsAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values Cannot Be Managed For Date Attributes.
        /// </summary>
        internal static string ValuesCannotBeManagedForDateAttributes {
            get {
                return ResourceManager.GetString("ValuesCannotBeManagedForDateAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values Cannot Be Managed For Decimal Attributes.
        /// </summary>
        internal static string ValuesCannotBeManagedForDecimalAttributes {
            get {
                return ResourceManager.GetString("ValuesCannotBeManagedForDecimalAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values Cannot Be Managed For Money Attributes.
        /// </summary>
        internal static string ValuesCannotBeManagedForMoneyAttributes {
            get {
                return ResourceManager.GetString("ValuesCannotBeManagedForMoneyAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values Cannot Be Managed For This Attribute.
        /// </summary>
        internal static string ValuesCannotBeManagedForThisAttribute {
            get {
                return ResourceManager.GetString("ValuesCannotBeManagedForThisAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Currently Approve This File.
        /// </summary>
        internal static string YouCannotCurrentlyApproveThisFile {
            get {
                return ResourceManager.GetString("YouCannotCurrentlyApproveThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Currently Cancel File Approval Request On This File.
        /// </summary>
        internal static string YouCannotCurrentlyCancelFileApprovalRequestOnThisFile {
            get {
                return ResourceManager.GetString("YouCannotCurrentlyCancelFileApprovalRequestOnThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Currently Deny Approval Of This File.
        /// </summary>
        internal static string YouCannotCurrentlyDenyApprovalOfThisFile {
            get {
                return ResourceManager.GetString("YouCannotCurrentlyDenyApprovalOfThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Currently Request Approval On This File.
        /// </summary>
        internal static string YouCannotCurrentlyRequestApprovalOnThisFile {
            get {
                return ResourceManager.GetString("YouCannotCurrentlyRequestApprovalOnThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Currently Resend File Approval Requests For This File.
        /// </summary>
        internal static string YouCannotCurrentlyResendFileApprovalRequestsForThisFile {
            get {
                return ResourceManager.GetString("YouCannotCurrentlyResendFileApprovalRequestsForThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Navigate Directly To This File.
        /// </summary>
        internal static string YouCannotNavigateDirectlyToThisFile {
            get {
                return ResourceManager.GetString("YouCannotNavigateDirectlyToThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To View This File.
        /// </summary>
        internal static string YouDoNotHavePermissionToViewThisFile {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToViewThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permission To Create Root Folder.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionToCreateRootFolder {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionToCreateRootFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Ve Reached The Maximum Amount Of Visualize Windows That Can Be Opened At One Time.
        /// </summary>
        internal static string YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime {
            get {
                return ResourceManager.GetString("YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Ve Reached The Maximum Amount Of Visualize Windows That Can Be Opened At One Time No Param.
        /// </summary>
        internal static string YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam {
            get {
                return ResourceManager.GetString("YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam", resourceCulture);
            }
        }
    }
}
