namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.PagePart", typeof(PagePart).Assembly);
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
        ///   Looks up a localized string similar to Argument Must Be Refreshworkersearchargs.
        /// </summary>
        internal static string ArgumentMustBeRefreshworkersearchargs {
            get {
                return ResourceManager.GetString("ArgumentMustBeRefreshworkersearchargs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add Widget Provided To The List {0}.
        /// </summary>
        internal static string FailedToAddWidgetProvidedToTheList {
            get {
                return ResourceManager.GetString("FailedToAddWidgetProvidedToTheList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Configure Widget Provided {0}.
        /// </summary>
        internal static string FailedToConfigureWidgetProvided {
            get {
                return ResourceManager.GetString("FailedToConfigureWidgetProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create And Configure New Widget From View Model Provided {0}.
        /// </summary>
        internal static string FailedToCreateAndConfigureNewWidgetFromViewModelProvided {
            get {
                return ResourceManager.GetString("FailedToCreateAndConfigureNewWidgetFromViewModelProvided", resourceCulture);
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
        ///   Looks up a localized string similar to Failed To Handle Broadcast Of Parameters To Widgets Page Part {0}.
        /// </summary>
        internal static string FailedToHandleBroadcastOfParametersToWidgetsPagePart {
            get {
                return ResourceManager.GetString("FailedToHandleBroadcastOfParametersToWidgetsPagePart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Change In Taskcontrolitem Property {0}.
        /// </summary>
        internal static string FailedToHandleChangeInTaskcontrolitemProperty {
            get {
                return ResourceManager.GetString("FailedToHandleChangeInTaskcontrolitemProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle The Dashboard Context Change For Item {0}.
        /// </summary>
        internal static string FailedToHandleTheDashboardContextChangeForItem {
            get {
                return ResourceManager.GetString("FailedToHandleTheDashboardContextChangeForItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle The Dashboard Context Change For New Context {0}.
        /// </summary>
        internal static string FailedToHandleTheDashboardContextChangeForNewContext {
            get {
                return ResourceManager.GetString("FailedToHandleTheDashboardContextChangeForNewContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Page Navigation Part {0}.
        /// </summary>
        internal static string FailedToInitializePageNavigationPart {
            get {
                return ResourceManager.GetString("FailedToInitializePageNavigationPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize The File Approval Page Part After Page Host Has Loaded {0}.
        /// </summary>
        internal static string FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded {
            get {
                return ResourceManager.GetString("FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load And Apply Metricresultsrefreshfrequency To Metric Results Page Part {0}.
        /// </summary>
        internal static string FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart {
            get {
                return ResourceManager.GetString("FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load And Apply Plansummaryrefreshfrequency To Metric Results Page Part {0}.
        /// </summary>
        internal static string FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart {
            get {
                return ResourceManager.GetString("FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load And Apply Stateresultsrefreshfrequency To Metric Results Page Part {0}.
        /// </summary>
        internal static string FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart {
            get {
                return ResourceManager.GetString("FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Chart Points From Server {0}.
        /// </summary>
        internal static string FailedToLoadChartPointsFromServer {
            get {
                return ResourceManager.GetString("FailedToLoadChartPointsFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh All Widgets Displayed {0}.
        /// </summary>
        internal static string FailedToRefreshAllWidgetsDisplayed {
            get {
                return ResourceManager.GetString("FailedToRefreshAllWidgetsDisplayed", resourceCulture);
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
        ///   Looks up a localized string similar to Failed To Refresh Layout Of Widgets Panel {0}.
        /// </summary>
        internal static string FailedToRefreshLayoutOfWidgetsPanel {
            get {
                return ResourceManager.GetString("FailedToRefreshLayoutOfWidgetsPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Metric Results Chart {0}.
        /// </summary>
        internal static string FailedToRefreshMetricResultsChart {
            get {
                return ResourceManager.GetString("FailedToRefreshMetricResultsChart", resourceCulture);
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
        ///   Looks up a localized string similar to Failed To Show Add New Widget Dialog {0}.
        /// </summary>
        internal static string FailedToShowAddNewWidgetDialog {
            get {
                return ResourceManager.GetString("FailedToShowAddNewWidgetDialog", resourceCulture);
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
        ///   Looks up a localized string similar to Failed To View The Pulses Provided {0}.
        /// </summary>
        internal static string FailedToViewThePulsesProvided {
            get {
                return ResourceManager.GetString("FailedToViewThePulsesProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One Or More Widgets Could Not Handle Broadcast Of Parameters.
        /// </summary>
        internal static string OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters {
            get {
                return ResourceManager.GetString("OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pagehost Currentsession Hasnt Been Set So Results Cannot Be Loaded.
        /// </summary>
        internal static string PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded {
            get {
                return ResourceManager.GetString("PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh Completed But No Result Was Produced.
        /// </summary>
        internal static string RefreshCompletedButNoResultWasProduced {
            get {
                return ResourceManager.GetString("RefreshCompletedButNoResultWasProduced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refreshworker Requires String Argument That Denotes File Type.
        /// </summary>
        internal static string RefreshworkerRequiresStringArgumentThatDenotesFileType {
            get {
                return ResourceManager.GetString("RefreshworkerRequiresStringArgumentThatDenotesFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected View Model Has An Empty File Storage Item.
        /// </summary>
        internal static string SelectedViewModelHasAnEmptyFileStorageItem {
            get {
                return ResourceManager.GetString("SelectedViewModelHasAnEmptyFileStorageItem", resourceCulture);
            }
        }
    }
}
