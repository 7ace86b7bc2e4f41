namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PagePart {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PagePart() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart", typeof(PagePart).Assembly);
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
        ///   Looks up a localized string similar to Chosen File Cannot Be Used.
        /// </summary>
        internal static string ChosenFileCannotBeUsed {
            get {
                return ResourceManager.GetString("ChosenFileCannotBeUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chosen Report Does Not Have Valid Url To View.
        /// </summary>
        internal static string ChosenReportDoesNotHaveValidUrlToView {
            get {
                return ResourceManager.GetString("ChosenReportDoesNotHaveValidUrlToView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply Configuration {0}.
        /// </summary>
        internal static string FailedToApplyConfiguration {
            get {
                return ResourceManager.GetString("FailedToApplyConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply Report Pagepart Configuration {0}.
        /// </summary>
        internal static string FailedToApplyReportPagepartConfiguration {
            get {
                return ResourceManager.GetString("FailedToApplyReportPagepartConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Call Up Add File Attachments Dialog {0}.
        /// </summary>
        internal static string FailedToCallUpAddFileAttachmentsDialog {
            get {
                return ResourceManager.GetString("FailedToCallUpAddFileAttachmentsDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Recipient For This Pulse {0}.
        /// </summary>
        internal static string FailedToClearRecipientForThisPulse {
            get {
                return ResourceManager.GetString("FailedToClearRecipientForThisPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clone The Selected Widget {0}.
        /// </summary>
        internal static string FailedToCloneTheSelectedWidget {
            get {
                return ResourceManager.GetString("FailedToCloneTheSelectedWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Pulse From Server {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedPulseFromServer {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedPulseFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get Current Feed Url Textbox Value {0}.
        /// </summary>
        internal static string FailedToGetCurrentFeedUrlTextboxValue {
            get {
                return ResourceManager.GetString("FailedToGetCurrentFeedUrlTextboxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Dashboard Context Change For Item {0}.
        /// </summary>
        internal static string FailedToHandleDashboardContextChangeForItem {
            get {
                return ResourceManager.GetString("FailedToHandleDashboardContextChangeForItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Dashboard Context Change For New Context {0}.
        /// </summary>
        internal static string FailedToHandleDashboardContextChangeForNewContext {
            get {
                return ResourceManager.GetString("FailedToHandleDashboardContextChangeForNewContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize {0}.
        /// </summary>
        internal static string FailedToInitialize {
            get {
                return ResourceManager.GetString("FailedToInitialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Configuration Panel {0}.
        /// </summary>
        internal static string FailedToInitializeConfigurationPanel {
            get {
                return ResourceManager.GetString("FailedToInitializeConfigurationPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize File Approval Page Part After Page Host Has Loaded {0}.
        /// </summary>
        internal static string FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded {
            get {
                return ResourceManager.GetString("FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Chosen Widget And Add It To The Dashboard {0}.
        /// </summary>
        internal static string FailedToLoadTheChosenWidgetAndAddItToTheDashboard {
            get {
                return ResourceManager.GetString("FailedToLoadTheChosenWidgetAndAddItToTheDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Up List Of Possible Recipients {0}.
        /// </summary>
        internal static string FailedToLoadUpListOfPossibleRecipients {
            get {
                return ResourceManager.GetString("FailedToLoadUpListOfPossibleRecipients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Open Attachment {0}.
        /// </summary>
        internal static string FailedToOpenAttachment {
            get {
                return ResourceManager.GetString("FailedToOpenAttachment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Open Configuration {0}.
        /// </summary>
        internal static string FailedToOpenConfiguration {
            get {
                return ResourceManager.GetString("FailedToOpenConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Open Latest Version Of Selected File {0}.
        /// </summary>
        internal static string FailedToOpenLatestVersionOfSelectedFile {
            get {
                return ResourceManager.GetString("FailedToOpenLatestVersionOfSelectedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Open Selected Interaction {0}.
        /// </summary>
        internal static string FailedToOpenSelectedInteraction {
            get {
                return ResourceManager.GetString("FailedToOpenSelectedInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Post New Pulse To Server {0}.
        /// </summary>
        internal static string FailedToPostNewPulseToServer {
            get {
                return ResourceManager.GetString("FailedToPostNewPulseToServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Chart After Configuration Has Changed {0}.
        /// </summary>
        internal static string FailedToRefreshChartAfterConfigurationHasChanged {
            get {
                return ResourceManager.GetString("FailedToRefreshChartAfterConfigurationHasChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Feed For Category Item {0}.
        /// </summary>
        internal static string FailedToRefreshFeedForCategoryItem {
            get {
                return ResourceManager.GetString("FailedToRefreshFeedForCategoryItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Feed For Task Pane {0}.
        /// </summary>
        internal static string FailedToRefreshFeedForTaskPane {
            get {
                return ResourceManager.GetString("FailedToRefreshFeedForTaskPane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh List Of Files In File Approval Dashboard Part {0}.
        /// </summary>
        internal static string FailedToRefreshListOfFilesInFileApprovalDashboardPart {
            get {
                return ResourceManager.GetString("FailedToRefreshListOfFilesInFileApprovalDashboardPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Messages {0}.
        /// </summary>
        internal static string FailedToRefreshMessages {
            get {
                return ResourceManager.GetString("FailedToRefreshMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Summary Details {0}.
        /// </summary>
        internal static string FailedToRefreshSummaryDetails {
            get {
                return ResourceManager.GetString("FailedToRefreshSummaryDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Widget {0}.
        /// </summary>
        internal static string FailedToRefreshWidget {
            get {
                return ResourceManager.GetString("FailedToRefreshWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Widget {0}.
        /// </summary>
        internal static string FailedToRemoveWidget {
            get {
                return ResourceManager.GetString("FailedToRemoveWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Reply To Selected Pulse {0}.
        /// </summary>
        internal static string FailedToReplyToSelectedPulse {
            get {
                return ResourceManager.GetString("FailedToReplyToSelectedPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Latest Pulses {0}.
        /// </summary>
        internal static string FailedToRetrieveLatestPulses {
            get {
                return ResourceManager.GetString("FailedToRetrieveLatestPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve More Messages {0}.
        /// </summary>
        internal static string FailedToRetrieveMoreMessages {
            get {
                return ResourceManager.GetString("FailedToRetrieveMoreMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save The Widget {0}.
        /// </summary>
        internal static string FailedToSaveTheWidget {
            get {
                return ResourceManager.GetString("FailedToSaveTheWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Search For Recently Created Items {0}.
        /// </summary>
        internal static string FailedToSearchForRecentlyCreatedItems {
            get {
                return ResourceManager.GetString("FailedToSearchForRecentlyCreatedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Set Current Feed Url Textbox Value {0}.
        /// </summary>
        internal static string FailedToSetCurrentFeedUrlTextboxValue {
            get {
                return ResourceManager.GetString("FailedToSetCurrentFeedUrlTextboxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Share The Selected Widget {0}.
        /// </summary>
        internal static string FailedToShareTheSelectedWidget {
            get {
                return ResourceManager.GetString("FailedToShareTheSelectedWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Stop Refreshing Pulses {0}.
        /// </summary>
        internal static string FailedToStopRefreshingPulses {
            get {
                return ResourceManager.GetString("FailedToStopRefreshingPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Pulses Provided {0}.
        /// </summary>
        internal static string FailedToViewPulsesProvided {
            get {
                return ResourceManager.GetString("FailedToViewPulsesProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Of10 Items Can Be Viewed At One Time.
        /// </summary>
        internal static string MaximumOf10ItemsCanBeViewedAtOneTime {
            get {
                return ResourceManager.GetString("MaximumOf10ItemsCanBeViewedAtOneTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Of5 Tasks Can Be Viewed As Key Tasks.
        /// </summary>
        internal static string MaximumOf5TasksCanBeViewedAsKeyTasks {
            get {
                return ResourceManager.GetString("MaximumOf5TasksCanBeViewedAsKeyTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Organization Definition Was Found.
        /// </summary>
        internal static string NoOrganizationDefinitionWasFound {
            get {
                return ResourceManager.GetString("NoOrganizationDefinitionWasFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh Failed.
        /// </summary>
        internal static string RefreshFailed {
            get {
                return ResourceManager.GetString("RefreshFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Article Doesnt Have Link To Navigate To.
        /// </summary>
        internal static string SelectedArticleDoesntHaveLinkToNavigateTo {
            get {
                return ResourceManager.GetString("SelectedArticleDoesntHaveLinkToNavigateTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected View Model Has Empty Filestorageitem {0}.
        /// </summary>
        internal static string SelectedViewModelHasEmptyFilestorageitem {
            get {
                return ResourceManager.GetString("SelectedViewModelHasEmptyFilestorageitem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Url Specified Is Not Valid {0}.
        /// </summary>
        internal static string UrlSpecifiedIsNotValid {
            get {
                return ResourceManager.GetString("UrlSpecifiedIsNotValid", resourceCulture);
            }
        }
    }
}
