namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Widget {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Widget() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget", typeof(Widget).Assembly);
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
        ///   Looks up a localized string similar to Accu Weather Helper Was Not Initialized Before Refresh Was Attempted.
        /// </summary>
        internal static string AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted {
            get {
                return ResourceManager.GetString("AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Quandl Stock Market Prices API Credentials Not Found.
        /// </summary>
        internal static string ConfigurationQuandlStockMarketPricesAPICredentialsNotFound {
            get {
                return ResourceManager.GetString("ConfigurationQuandlStockMarketPricesAPICredentialsNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine Current Task Control Option From Task Widget Option Provided {0}.
        /// </summary>
        internal static string FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided {
            get {
                return ResourceManager.GetString("FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine The Widgets Page Part Container From The Storage Item Provided {0}.
        /// </summary>
        internal static string FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided {
            get {
                return ResourceManager.GetString("FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get List Of Default Share Attachments From Chart Widget Control {0}.
        /// </summary>
        internal static string FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl {
            get {
                return ResourceManager.GetString("FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Chart Widget Changing During Configuration {0}.
        /// </summary>
        internal static string FailedToHandleChartWidgetChangingDuringConfiguration {
            get {
                return ResourceManager.GetString("FailedToHandleChartWidgetChangingDuringConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Full Context Change Within Widgets Viewer {0}.
        /// </summary>
        internal static string FailedToHandleFullContextChangeWithinWidgetsViewer {
            get {
                return ResourceManager.GetString("FailedToHandleFullContextChangeWithinWidgetsViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Individual Item Context Change Within Widgets Viewer {0}.
        /// </summary>
        internal static string FailedToHandleIndividualItemContextChangeWithinWidgetsViewer {
            get {
                return ResourceManager.GetString("FailedToHandleIndividualItemContextChangeWithinWidgetsViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle News Reader Widget Changing {0}.
        /// </summary>
        internal static string FailedToHandleNewsReaderWidgetChanging {
            get {
                return ResourceManager.GetString("FailedToHandleNewsReaderWidgetChanging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Open Task Control Object {0}.
        /// </summary>
        internal static string FailedToOpenTaskControlObject {
            get {
                return ResourceManager.GetString("FailedToOpenTaskControlObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh File Type Widget Control {0}.
        /// </summary>
        internal static string FailedToRefreshFileTypeWidgetControl {
            get {
                return ResourceManager.GetString("FailedToRefreshFileTypeWidgetControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve An External Link For Current Daily Forecast {0}.
        /// </summary>
        internal static string FailedToRetrieveAnExternalLinkForCurrentDailyForecast {
            get {
                return ResourceManager.GetString("FailedToRetrieveAnExternalLinkForCurrentDailyForecast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Set Heatmap Palette {0}.
        /// </summary>
        internal static string FailedToSetHeatmapPalette {
            get {
                return ResourceManager.GetString("FailedToSetHeatmapPalette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show The Color Chooser For The Selected Indicator Line {0}.
        /// </summary>
        internal static string FailedToShowTheColorChooserForTheSelectedIndicatorLine {
            get {
                return ResourceManager.GetString("FailedToShowTheColorChooserForTheSelectedIndicatorLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Available Metrics After The Widget Has Changed {0}.
        /// </summary>
        internal static string FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged {
            get {
                return ResourceManager.GetString("FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update List Of Available Task Control Items {0}.
        /// </summary>
        internal static string FailedToUpdateListOfAvailableTaskControlItems {
            get {
                return ResourceManager.GetString("FailedToUpdateListOfAvailableTaskControlItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update List Of Recent Items {0}.
        /// </summary>
        internal static string FailedToUpdateListOfRecentItems {
            get {
                return ResourceManager.GetString("FailedToUpdateListOfRecentItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Available Aggregrations For The Chart Widget {0}.
        /// </summary>
        internal static string FailedToUpdateTheAvailableAggregrationsForTheChartWidget {
            get {
                return ResourceManager.GetString("FailedToUpdateTheAvailableAggregrationsForTheChartWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Available Metrics {0}.
        /// </summary>
        internal static string FailedToUpdateTheAvailableMetrics {
            get {
                return ResourceManager.GetString("FailedToUpdateTheAvailableMetrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Chart With The Latest Series Data {0}.
        /// </summary>
        internal static string FailedToUpdateTheChartWithTheLatestSeriesData {
            get {
                return ResourceManager.GetString("FailedToUpdateTheChartWithTheLatestSeriesData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Filters Combobox With New Set Of File Type Filters {0}.
        /// </summary>
        internal static string FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters {
            get {
                return ResourceManager.GetString("FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Widgets Using The Current Dashboard {0}.
        /// </summary>
        internal static string FailedToUpdateTheWidgetsUsingTheCurrentDashboard {
            get {
                return ResourceManager.GetString("FailedToUpdateTheWidgetsUsingTheCurrentDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No File Was Provided To Retrieve Widgets From.
        /// </summary>
        internal static string NoFileWasProvidedToRetrieveWidgetsFrom {
            get {
                return ResourceManager.GetString("NoFileWasProvidedToRetrieveWidgetsFrom", resourceCulture);
            }
        }
    }
}
