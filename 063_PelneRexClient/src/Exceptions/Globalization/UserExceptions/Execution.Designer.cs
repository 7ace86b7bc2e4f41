namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Execution {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Execution() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Execution", typeof(Execution).Assembly);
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
        ///   Looks up a localized string similar to Ability To Download Export Files From Server Location Is Currently Disabled.
        /// </summary>
        internal static string AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled {
            get {
                return ResourceManager.GetString("AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Occurred While Executing Jobs Post Activity {0}.
        /// </summary>
        internal static string ErrorOccurredWhileExecutingJobsPostActivity {
            get {
                return ResourceManager.GetString("ErrorOccurredWhileExecutingJobsPostActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export File Path Could Not Be Found.
        /// </summary>
        internal static string ExportFilePathCouldNotBeFound {
            get {
                return ResourceManager.GetString("ExportFilePathCouldNotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Error Details To Clipboard {0}.
        /// </summary>
        internal static string FailedToCopyErrorDetailsToClipboard {
            get {
                return ResourceManager.GetString("FailedToCopyErrorDetailsToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Results To Clipboard {0}.
        /// </summary>
        internal static string FailedToCopyResultsToClipboard {
            get {
                return ResourceManager.GetString("FailedToCopyResultsToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create Job To Download Attachment For Selected Job {0}.
        /// </summary>
        internal static string FailedToCreateJobToDownloadAttachmentForSelectedJob {
            get {
                return ResourceManager.GetString("FailedToCreateJobToDownloadAttachmentForSelectedJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Drop Table {0}.
        /// </summary>
        internal static string FailedToDropTable {
            get {
                return ResourceManager.GetString("FailedToDropTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Execute Jobs Post Activity {0}.
        /// </summary>
        internal static string FailedToExecuteJobsPostActivity {
            get {
                return ResourceManager.GetString("FailedToExecuteJobsPostActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initiate Sending Test Email Messages {0}.
        /// </summary>
        internal static string FailedToInitiateSendingTestEmailMessages {
            get {
                return ResourceManager.GetString("FailedToInitiateSendingTestEmailMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh List Of Jobs {0}.
        /// </summary>
        internal static string FailedToRefreshListOfJobs {
            get {
                return ResourceManager.GetString("FailedToRefreshListOfJobs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Data Viewer Results {0}.
        /// </summary>
        internal static string FailedToRetrieveDataViewerResults {
            get {
                return ResourceManager.GetString("FailedToRetrieveDataViewerResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Results For Job And Copy Publish Location To Clipboard {0}.
        /// </summary>
        internal static string FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard {
            get {
                return ResourceManager.GetString("FailedToRetrieveResultsForJobAndCopyPublishLocationToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start New Search {0}.
        /// </summary>
        internal static string FailedToStartNewSearch {
            get {
                return ResourceManager.GetString("FailedToStartNewSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Search Parameters {0}.
        /// </summary>
        internal static string FailedToUpdateSearchParameters {
            get {
                return ResourceManager.GetString("FailedToUpdateSearchParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Analysis Results {0}.
        /// </summary>
        internal static string FailedToViewAnalysisResults {
            get {
                return ResourceManager.GetString("FailedToViewAnalysisResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Results {0}.
        /// </summary>
        internal static string FailedToViewResults {
            get {
                return ResourceManager.GetString("FailedToViewResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Results For Selected Job {0}.
        /// </summary>
        internal static string FailedToViewResultsForSelectedJob {
            get {
                return ResourceManager.GetString("FailedToViewResultsForSelectedJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ftp Server Is Not Available Export File Is Available On Server At1 {0} {1}.
        /// </summary>
        internal static string FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1 {
            get {
                return ResourceManager.GetString("FtpServerIsNotAvailableExportFileIsAvailableOnServerAt1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Results Have Already Been Retrieved.
        /// </summary>
        internal static string JobResultsHaveAlreadyBeenRetrieved {
            get {
                return ResourceManager.GetString("JobResultsHaveAlreadyBeenRetrieved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Client Job Result.
        /// </summary>
        internal static string NoClientJobResult {
            get {
                return ResourceManager.GetString("NoClientJobResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data Project File.
        /// </summary>
        internal static string NoDataProjectFile {
            get {
                return ResourceManager.GetString("NoDataProjectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data Project File Download Results.
        /// </summary>
        internal static string NoDataProjectFileDownloadResults {
            get {
                return ResourceManager.GetString("NoDataProjectFileDownloadResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data Project File Found.
        /// </summary>
        internal static string NoDataProjectFileFound {
            get {
                return ResourceManager.GetString("NoDataProjectFileFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Diagnostic Zip File Is Available.
        /// </summary>
        internal static string NoDiagnosticZipFileIsAvailable {
            get {
                return ResourceManager.GetString("NoDiagnosticZipFileIsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Document Database Catalog Results Were Returned.
        /// </summary>
        internal static string NoDocumentDatabaseCatalogResultsWereReturned {
            get {
                return ResourceManager.GetString("NoDocumentDatabaseCatalogResultsWereReturned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Export File Results Are Available.
        /// </summary>
        internal static string NoExportFileResultsAreAvailable {
            get {
                return ResourceManager.GetString("NoExportFileResultsAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No File Export File Information Available To Download.
        /// </summary>
        internal static string NoFileExportFileInformationAvailableToDownload {
            get {
                return ResourceManager.GetString("NoFileExportFileInformationAvailableToDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No File Export Information Available.
        /// </summary>
        internal static string NoFileExportInformationAvailable {
            get {
                return ResourceManager.GetString("NoFileExportInformationAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No File Export Summary Information Available.
        /// </summary>
        internal static string NoFileExportSummaryInformationAvailable {
            get {
                return ResourceManager.GetString("NoFileExportSummaryInformationAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Import Results Are Available.
        /// </summary>
        internal static string NoImportResultsAreAvailable {
            get {
                return ResourceManager.GetString("NoImportResultsAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Waterfall Results Are Available.
        /// </summary>
        internal static string NoWaterfallResultsAreAvailable {
            get {
                return ResourceManager.GetString("NoWaterfallResultsAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Zip File Was Found To Download.
        /// </summary>
        internal static string NoZipFileWasFoundToDownload {
            get {
                return ResourceManager.GetString("NoZipFileWasFoundToDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh Worker Completed But No Clientjobsearchresults Or Error Was Returned {0}.
        /// </summary>
        internal static string RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned {
            get {
                return ResourceManager.GetString("RefreshWorkerCompletedButNoClientjobsearchresultsOrErrorWasReturned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results Could Not Be Retrieved From Server.
        /// </summary>
        internal static string ResultsCouldNotBeRetrievedFromServer {
            get {
                return ResourceManager.GetString("ResultsCouldNotBeRetrievedFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Job Does Not Have Any Results To View.
        /// </summary>
        internal static string SelectedJobDoesNotHaveAnyResultsToView {
            get {
                return ResourceManager.GetString("SelectedJobDoesNotHaveAnyResultsToView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There Are No Error Details To Copy To Clipboard.
        /// </summary>
        internal static string ThereAreNoErrorDetailsToCopyToClipboard {
            get {
                return ResourceManager.GetString("ThereAreNoErrorDetailsToCopyToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Find Installed Copy Of Excel.
        /// </summary>
        internal static string UnableToFindInstalledCopyOfExcel {
            get {
                return ResourceManager.GetString("UnableToFindInstalledCopyOfExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Re Activate Selected Jobs Post Activity.
        /// </summary>
        internal static string YouCannotReActivateSelectedJobsPostActivity {
            get {
                return ResourceManager.GetString("YouCannotReActivateSelectedJobsPostActivity", resourceCulture);
            }
        }
    }
}
