namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Client {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Client() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Client", typeof(Client).Assembly);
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
        ///   Looks up a localized string similar to Account Has Been Locked Out {0}.
        /// </summary>
        internal static string AccountHasBeenLockedOut {
            get {
                return ResourceManager.GetString("AccountHasBeenLockedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Error Occurred While Showing Client Update Window {0}.
        /// </summary>
        internal static string AnErrorOccurredWhileShowingClientUpdateWindow {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileShowingClientUpdateWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Error Occurred While Shutting Down Client And Starting The Client Update Process {0}.
        /// </summary>
        internal static string AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileShuttingDownClientAndStartingTheClientUpdateProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application Support URL Does Not Start With Http Or Https So Cannot Be Opened In A Web Browser.
        /// </summary>
        internal static string ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser {
            get {
                return ResourceManager.GetString("ApplicationSupportURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Convert Back {0}.
        /// </summary>
        internal static string CannotConvertBack {
            get {
                return ResourceManager.GetString("CannotConvertBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client You Are Using Is Later Version Than Server You Are Trying To Connect To.
        /// </summary>
        internal static string ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo {
            get {
                return ResourceManager.GetString("ClientYouAreUsingIsLaterVersionThanServerYouAreTryingToConnectTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collection File Item Not Found.
        /// </summary>
        internal static string CollectionFileItemNotFound {
            get {
                return ResourceManager.GetString("CollectionFileItemNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configured URL For Application Support.
        /// </summary>
        internal static string ConfiguredURLForApplicationSupport {
            get {
                return ResourceManager.GetString("ConfiguredURLForApplicationSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Connect To Server To Retrieve List Of Available Clients {0}.
        /// </summary>
        internal static string CouldNotConnectToServerToRetrieveListOfAvailableClients {
            get {
                return ResourceManager.GetString("CouldNotConnectToServerToRetrieveListOfAvailableClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Create The Default Widgets To Add To Home Page On First Load {0}.
        /// </summary>
        internal static string CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad {
            get {
                return ResourceManager.GetString("CouldNotCreateTheDefaultWidgetsToAddToHomePageOnFirstLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Item Is Not Valid.
        /// </summary>
        internal static string CurrentItemIsNotValid {
            get {
                return ResourceManager.GetString("CurrentItemIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Currenteditormode Is Not Set To Known Value {0}.
        /// </summary>
        internal static string CurrenteditormodeIsNotSetToKnownValue {
            get {
                return ResourceManager.GetString("CurrenteditormodeIsNotSetToKnownValue", resourceCulture);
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
        ///   Looks up a localized string similar to Failed To Background Load File {0}.
        /// </summary>
        internal static string FailedToBackgroundLoadFile {
            get {
                return ResourceManager.GetString("FailedToBackgroundLoadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Check If Current Is Dirty {0}.
        /// </summary>
        internal static string FailedToCheckIfCurrentIsDirty {
            get {
                return ResourceManager.GetString("FailedToCheckIfCurrentIsDirty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Session Objects {0}.
        /// </summary>
        internal static string FailedToClearSessionObjects {
            get {
                return ResourceManager.GetString("FailedToClearSessionObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Storage Objects {0}.
        /// </summary>
        internal static string FailedToClearStorageObjects {
            get {
                return ResourceManager.GetString("FailedToClearStorageObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Information From About Dialog To Clipboard {0}.
        /// </summary>
        internal static string FailedToCopyInformationFromAboutDialogToClipboard {
            get {
                return ResourceManager.GetString("FailedToCopyInformationFromAboutDialogToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Information From License To Clipboard {0}.
        /// </summary>
        internal static string FailedToCopyInformationFromLicenseToClipboard {
            get {
                return ResourceManager.GetString("FailedToCopyInformationFromLicenseToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy The Content Tag Of The Provide File To The Clipboard {0}.
        /// </summary>
        internal static string FailedToCopyTheContentTagOfTheProvideFileToTheClipboard {
            get {
                return ResourceManager.GetString("FailedToCopyTheContentTagOfTheProvideFileToTheClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New {0}.
        /// </summary>
        internal static string FailedToCreateNew {
            get {
                return ResourceManager.GetString("FailedToCreateNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If File Type Supports Create And Link Option {0}.
        /// </summary>
        internal static string FailedToDetermineIfFileTypeSupportsCreateAndLinkOption {
            get {
                return ResourceManager.GetString("FailedToDetermineIfFileTypeSupportsCreateAndLinkOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Display Home Page Dashboard {0}.
        /// </summary>
        internal static string FailedToDisplayHomePageDashboard {
            get {
                return ResourceManager.GetString("FailedToDisplayHomePageDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Navigate To Page Requested.
        /// </summary>
        internal static string FailedToNavigateToPageRequested {
            get {
                return ResourceManager.GetString("FailedToNavigateToPageRequested", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Navigate To The Page Requested With Exception {0}.
        /// </summary>
        internal static string FailedToNavigateToThePageRequestedWithException {
            get {
                return ResourceManager.GetString("FailedToNavigateToThePageRequestedWithException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Open Specified {0}.
        /// </summary>
        internal static string FailedToOpenSpecified {
            get {
                return ResourceManager.GetString("FailedToOpenSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Data Viewer Results {0}.
        /// </summary>
        internal static string FailedToRefreshDataViewerResults {
            get {
                return ResourceManager.GetString("FailedToRefreshDataViewerResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Reset Current Password {0}.
        /// </summary>
        internal static string FailedToResetCurrentPassword {
            get {
                return ResourceManager.GetString("FailedToResetCurrentPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Downloading Client Updates {0}.
        /// </summary>
        internal static string FailedToStartDownloadingClientUpdates {
            get {
                return ResourceManager.GetString("FailedToStartDownloadingClientUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Waitoverlay Control With Failure Message {0}.
        /// </summary>
        internal static string FailedToUpdateWaitoverlayControlWithFailureMessage {
            get {
                return ResourceManager.GetString("FailedToUpdateWaitoverlayControlWithFailureMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Notification Pulses {0}.
        /// </summary>
        internal static string FailedToViewNotificationPulses {
            get {
                return ResourceManager.GetString("FailedToViewNotificationPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Recent Warning And Error Messages {0}.
        /// </summary>
        internal static string FailedToViewRecentWarningAndErrorMessages {
            get {
                return ResourceManager.GetString("FailedToViewRecentWarningAndErrorMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed While Saving File Attachment {0}.
        /// </summary>
        internal static string FailedWhileSavingFileAttachment {
            get {
                return ResourceManager.GetString("FailedWhileSavingFileAttachment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Could Not Be Loaded Into This Page.
        /// </summary>
        internal static string FileCouldNotBeLoadedIntoThisPage {
            get {
                return ResourceManager.GetString("FileCouldNotBeLoadedIntoThisPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It Took Too Long To Connect To Server Please Try Again {0}.
        /// </summary>
        internal static string ItTookTooLongToConnectToServerPleaseTryAgain {
            get {
                return ResourceManager.GetString("ItTookTooLongToConnectToServerPleaseTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logged In User Default Home Page Dashboard Could Not Be Loaded.
        /// </summary>
        internal static string LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("LoggedInUserDefaultHomePageDashboardCouldNotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Amount Of Tabs Has Reached.
        /// </summary>
        internal static string MaximumAmountOfTabsHasReached {
            get {
                return ResourceManager.GetString("MaximumAmountOfTabsHasReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigate To File Has Been Deleted {0}.
        /// </summary>
        internal static string NavigateToFileHasBeenDeleted {
            get {
                return ResourceManager.GetString("NavigateToFileHasBeenDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Audience Could Not Be Created As There Are No Audience Definitions Available.
        /// </summary>
        internal static string NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable {
            get {
                return ResourceManager.GetString("NewAudienceCouldNotBeCreatedAsThereAreNoAudienceDefinitionsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Decision Rule Could Not Be Created As There Are No Doc DB Definitions Available.
        /// </summary>
        internal static string NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable {
            get {
                return ResourceManager.GetString("NewDecisionRuleCouldNotBeCreatedAsThereAreNoDocDBDefinitionsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Export Template Could Not Be Created As There Are No Resolution Levels Available.
        /// </summary>
        internal static string NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable {
            get {
                return ResourceManager.GetString("NewExportTemplateCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Selection Rule Could Not Be Created As There Are No Resolution Levels Available.
        /// </summary>
        internal static string NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable {
            get {
                return ResourceManager.GetString("NewSelectionRuleCouldNotBeCreatedAsThereAreNoResolutionLevelsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Online Training Page Has Been Defined.
        /// </summary>
        internal static string NoOnlineTrainingPageHasBeenDefined {
            get {
                return ResourceManager.GetString("NoOnlineTrainingPageHasBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Technical Support Web Page Has Been Defined.
        /// </summary>
        internal static string NoTechnicalSupportWebPageHasBeenDefined {
            get {
                return ResourceManager.GetString("NoTechnicalSupportWebPageHasBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy Name Of Server Could Not Be Resolved Please Check Your Server Name And Try Again {0}.
        /// </summary>
        internal static string ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain {
            get {
                return ResourceManager.GetString("ProxyNameOfServerCouldNotBeResolvedPleaseCheckYourServerNameAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Could Be Contacted But Pelnerex Interaction Is Either Not Running Or Not Installed {0}.
        /// </summary>
        internal static string ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled {
            get {
                return ResourceManager.GetString("ServerCouldBeContactedButPelnerexInteractionIsEitherNotRunningOrNotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Could Not Be Found Please Check Your Server Name And Try Again {0}.
        /// </summary>
        internal static string ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain {
            get {
                return ResourceManager.GetString("ServerCouldNotBeFoundPleaseCheckYourServerNameAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Currently Undergoing Maintenance Please Contact Your System Administrator Require Further Information.
        /// </summary>
        internal static string ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation {
            get {
                return ResourceManager.GetString("ServerCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorRequireFurtherInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Is Currently Undergoing Maintenance Please Contact Your System Administrator If You Require Further Information.
        /// </summary>
        internal static string ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation {
            get {
                return ResourceManager.GetString("ServerIsCurrentlyUndergoingMaintenancePleaseContactYourSystemAdministratorIfYouRequireFurtherInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Version Could Not Be Determined.
        /// </summary>
        internal static string ServerVersionCouldNotBeDetermined {
            get {
                return ResourceManager.GetString("ServerVersionCouldNotBeDetermined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Version Could Not Be Determined From {0}.
        /// </summary>
        internal static string ServerVersionCouldNotBeDeterminedFrom {
            get {
                return ResourceManager.GetString("ServerVersionCouldNotBeDeterminedFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session And User Details Could Not Be Loaded.
        /// </summary>
        internal static string SessionAndUserDetailsCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("SessionAndUserDetailsCouldNotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Activity Executes A Message List.
        /// </summary>
        internal static string ThisActivityExecutesAMessageList {
            get {
                return ResourceManager.GetString("ThisActivityExecutesAMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trust Error Occurred While Connecting To Server {0}.
        /// </summary>
        internal static string TrustErrorOccurredWhileConnectingToServer {
            get {
                return ResourceManager.GetString("TrustErrorOccurredWhileConnectingToServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username Is Not Associated With Any Clients.
        /// </summary>
        internal static string UsernameIsNotAssociatedWithAnyClients {
            get {
                return ResourceManager.GetString("UsernameIsNotAssociatedWithAnyClients", resourceCulture);
            }
        }
    }
}
