/*
 * Shows a widget with the current weather forecast for a chosen location alongside a set of world
 * clocks, lets the user search for and pick that location, and supplies the value converters its
 * XAML layout binds to. Credentials are read and the weather helper is created when the widget
 * object is assigned, and only after that can Refresh hand a clone of the widget to a background
 * worker. The worker fetches location details and a multi-day forecast off the UI thread, and its
 * completion handler trims the forecast to fit the widget size before publishing it. Location
 * searches run on the UI thread; a search started while another is running is queued and retried
 * by a short one-shot timer. Widget property changes and the world-clock editors feed back into
 * Refresh, and every UI handler routes its exceptions to the shared UI handler.
 */
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    [ResonancePlugin("0898df5d-df8d-40f0-9e2d-55dd4ae5f3ee",
        TitleKey = "PelneRex.Client.Globalization.Shared.TimeAndWeather",
        DescriptionKey = "PelneRex.Client.Globalization.Shared.ViewCurrentTimesAndWeatherFromAroundWorld",
        IsAdministrationRequired = false,
        Icon = "/PelneRex.Client;component/images/widgets/weather.png",
        Type = "Widget",
        XAMLFileName = "/PelneRex.Client;component/Widgets/WeatherWidgetControl.xaml",
        IsDocumentDatabaseEnabled = true
        )]
    public partial class WeatherWidgetControl : WidgetControl
    {
        /// <summary>
        /// Runs the network part of each refresh; its IsBusy flag is one of the guards in Refresh
        /// that stop two refreshes from overlapping.
        /// </summary>
        private readonly BackgroundWorker _refreshWorker;
        /// <summary>
        /// Stays null until OnWidgetChanged finds credentials; every search and refresh goes
        /// through this instance.
        /// </summary>
        private AccuWeatherHelper _accuWeatherHelper;
        /// <summary>
        /// The last query that arrived while a search was already running; the timer tick replays
        /// it.
        /// </summary>
        private string _nextSearchQuery;
        /// <summary>
        /// One-shot delay timer: ViewSearchResults starts it when it queues a query, and the tick
        /// handler stops it before running the search.
        /// </summary>
        private readonly DispatcherTimer _updateTimer;
        private ReadOnlyCollection<TimeZoneInfo> _availableTimeZones;
        private bool _isSearching;
        private List<AccuWeatherLocation> _currentSearchLocations;
        private AccuWeatherLocation _selectedSearchLocation;
        private string _currentTextLocation;
        private DailyForecastResponse _latestDailyForecast;
        /// <summary>
        /// Carries both network results from the worker thread to RunWorkerCompleted through
        /// DoWorkEventArgs.Result.
        /// </summary>
        private class WeatherRefreshResult
        {
            public AccuWeatherLocationDetails LocationDetails { get; set; }
            public DailyForecastResponse ForecastResponse { get; set; }
        }
        private bool _isErrorMessageVisible;

        /// <summary>
        /// Wires the worker and timer handlers before anything can trigger a refresh, and turns on
        /// the base class's auto refresh every 4 hours.
        /// </summary>
        public WeatherWidgetControl() : base()
        {
            this.InitializeComponent();

            _refreshWorker = new BackgroundWorker();
            _refreshWorker.DoWork += RefreshWorker_DoWork;
            _refreshWorker.RunWorkerCompleted += RefreshWorker_RunWorkerCompleted;

            _updateTimer = new DispatcherTimer();
            // Two seconds between a queued search and its retry.
            _updateTimer.Interval = TimeSpan.FromSeconds(2);
            _updateTimer.Tick += this.UpdateTimer_Tick;

            this.IsAutoRefreshEnabled = true;
            this.AutoRefreshInterval = TimeSpan.FromHours(4);

            // Loaded once per control from the operating system's list of time zones.
            AvailableTimeZones = System.TimeZoneInfo.GetSystemTimeZones();
        }

        /// <summary>
        /// A direct cast, so a Widget of any other type throws InvalidCastException, while a null
        /// Widget gives null.
        /// </summary>
        private WeatherWidget ThisWidget
        {
            get
            {
                return (WeatherWidget)this.Widget;
            }
        }

        public ReadOnlyCollection<TimeZoneInfo> AvailableTimeZones
        {
            get
            {
                return _availableTimeZones;
            }
            set
            {
                // Each of these setters returns early on an equal value (reference equality for
                // the collection and forecast properties), so a binding is notified only when the
                // stored value actually changes.
                if (_availableTimeZones == value)
                {
                    return;
                }

                _availableTimeZones = value;
                this.RaisePropertyChanged(nameof(AvailableTimeZones));
            }
        }

        public bool IsSearching
        {
            get
            {
                return _isSearching;
            }
            set
            {
                if (_isSearching == value)
                {
                    return;
                }

                _isSearching = value;
                this.RaisePropertyChanged(nameof(IsSearching));
            }
        }

        public List<AccuWeatherLocation> CurrentSearchLocations
        {
            get
            {
                return _currentSearchLocations;
            }
            set
            {
                if (_currentSearchLocations == value)
                {
                    return;
                }

                _currentSearchLocations = value;
                this.RaisePropertyChanged(nameof(CurrentSearchLocations));
            }
        }

        public AccuWeatherLocation SelectedSearchLocation
        {
            get
            {
                return _selectedSearchLocation;
            }
            set
            {
                if (_selectedSearchLocation == value)
                {
                    return;
                }

                _selectedSearchLocation = value;
                this.RaisePropertyChanged(nameof(SelectedSearchLocation));
            }
        }

        public string CurrentTextLocation
        {
            get
            {
                return _currentTextLocation;
            }
            set
            {
                if (_currentTextLocation == value)
                {
                    return;
                }

                _currentTextLocation = value;
                this.RaisePropertyChanged(nameof(CurrentTextLocation));
            }
        }

        public DailyForecastResponse LatestDailyForecast
        {
            get
            {
                return _latestDailyForecast;
            }
            set
            {
                if (_latestDailyForecast == value)
                {
                    return;
                }

                _latestDailyForecast = value;
                this.RaisePropertyChanged(nameof(LatestDailyForecast));
            }
        }

        public bool IsErrorMessageVisible
        {
            get
            {
                return _isErrorMessageVisible;
            }
            set
            {
                if (_isErrorMessageVisible == value)
                {
                    return;
                }

                _isErrorMessageVisible = value;
                this.RaisePropertyChanged(nameof(IsErrorMessageVisible));
            }
        }

        public override string DisplayName
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.Weather;
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(WeatherWidget);
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            return new WeatherWidget();
        }

        /// <summary>
        /// Starts a background refresh only when a widget is set, no refresh is running and the
        /// worker is idle; a widget with a null LocationKey is left as it is. The worker receives a
        /// clone, so the background thread never reads the live widget object while the UI edits
        /// it.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (ThisWidget != null && !this.IsRefreshing && !_refreshWorker.IsBusy)
                {
                    if (ThisWidget.LocationKey != null)
                    {
                        if (_accuWeatherHelper == null)
                        {
                            // Reached when Refresh runs before OnWidgetChanged has built the
                            // helper, for example because the credentials were missing.
                            throw Client.Exceptions.WidgetPelneRexException.AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted();
                        }

                        // Stamps the refresh time when the request starts; RunWorkerCompleted
                        // stamps it again when the request ends.
                        this.SetCurrentValue(WidgetControl.LastAutoRefreshTimeProperty, DateTime.Now);

                        // Hides any earlier error banner; RunWorkerCompleted shows it again if
                        // this attempt fails.
                        this.IsErrorMessageVisible = false;
                        this.IsRefreshing = true;
                        _refreshWorker.RunWorkerAsync(ThisWidget.Clone());
                    }
                }
            }
            catch (Exception ex)
            {
                // Clears the flag set just above so a failed start does not leave the control
                // stuck in the refreshing state, then rethrows the failure wrapped as a
                // user-facing exception for the caller.
                this.IsRefreshing = false;
                throw Client.Exceptions.WidgetUserException.FailedToRefreshWeatherWidget(ex);
            }
        }

        public override bool CanCopyDataToClipboard => false;

        /// <summary>
        /// Runs when a new widget object is assigned: builds the weather helper once, resolves the
        /// saved location key into display text, then refreshes. If credentials are missing, the
        /// outer catch reports it and Refresh is never reached.
        /// </summary>
        protected override void OnWidgetChanged()
        {
            try
            {
                base.OnWidgetChanged();

                if (_accuWeatherHelper == null)
                {
                    // Credentials come from the cluster configuration item
                    // "AccuWeatherAPICredentials"; a null item or an empty login counts as not
                    // configured.
                    var creds = CurrentSession.GetClusterConfigRawValueOrDefault<CredentialsConfigurationItem>("AccuWeatherAPICredentials");
                    if (string.IsNullOrEmpty(creds?.Login))
                    {
                        throw Client.Exceptions.WidgetUserException.CredentialsToAccessAccuweatherHaveNotBeenConfigured();
                    }
                    _accuWeatherHelper = new AccuWeatherHelper(creds.Login, creds.Password?.GetDecryptedPassword());
                }

                var widget = this.Widget as WeatherWidget;
                if (widget != null)
                {
                    if (!string.IsNullOrEmpty(widget.LocationKey))
                    {
                        try
                        {
                            // Blocks until the lookup finishes. A failure here only clears the
                            // location text and is reported, so the refresh below still runs.
                            var locationDetails = Task.Run(() => _accuWeatherHelper.GetLocationByKeyAsync(widget.LocationKey)).Result;

                            if (locationDetails != null)
                            {
                                // Prefers the localized name and falls back to the English one,
                                // giving text such as "name, area, country".
                                this.CurrentTextLocation = $"{(!string.IsNullOrEmpty(locationDetails.LocalizedName) ? locationDetails.LocalizedName : locationDetails.EnglishName)}, {locationDetails.AdministrativeArea.LocalizedName}, {locationDetails.Country.LocalizedName}";
                            }
                        }
                        catch (Exception ex)
                        {
                            this.CurrentTextLocation = string.Empty;
                            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }
                    }
                }

                this.Refresh();

                // Tells the hosting panel to update after the widget is replaced.
                this.ForceParentPanelUpdate(true);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reacts only to changes on this control's own widget; other senders are passed to the
        /// base class and nothing more.
        /// </summary>
        protected override void OnWidgetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                if (sender == this.Widget)
                {
                    // A new location, a unit system change or a world-clock change each alter what
                    // must be fetched or shown, so each triggers Refresh.
                    if (e.PropertyName == nameof(WeatherWidget.LocationKey) || e.PropertyName == nameof(WeatherWidget.IsUsingMetricValues) || e.PropertyName == nameof(WeatherWidget.WorldClockConfigList))
                    {
                        // Needs full refresh.
                        this.Refresh();
                    }
                    else if (e.PropertyName == nameof(WeatherWidget.WidgetSize))
                    {
                        // Force show loading indicator by clearing out current result.
                        this.LatestDailyForecast = null;
                        // Because LatestDailyForecast is now null, RunWorkerCompleted builds a
                        // fresh collection instead of reusing the old one, and it trims it to the
                        // count for the new size.
                        this.Refresh();
                    }
                    else if (e.PropertyName == nameof(WeatherWidget.WeatherWidgetConstrainedWidthDisplayMode))
                    {
                        // Needs full refresh.
                        this.Refresh();
                    }

                    // Called for every property of this widget, including those that did not
                    // trigger a refresh above.
                    HandleWidgetPropertyChanged(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a background thread. It fetches location details and then the forecast in the
        /// widget's chosen units, one after the other, and blocks on each. A non-widget argument
        /// leaves Result null, which RunWorkerCompleted treats as nothing to show.
        /// </summary>
        private void RefreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var work = e.Argument;

                var thisWidget = work as WeatherWidget;
                if (thisWidget != null)
                {
                    var locationDetails = Task.Run(() => _accuWeatherHelper.GetLocationByKeyAsync(thisWidget.LocationKey)).Result;
                    var forecastResponse = Task.Run(() => _accuWeatherHelper.Get5DayForecastAsync(thisWidget.LocationKey, thisWidget.IsUsingMetricValues)).Result;

                    e.Result = new WeatherRefreshResult()
                    {
                        LocationDetails = locationDetails,
                        ForecastResponse = forecastResponse
                    };
                }
            }
            catch (AggregateException ex)
            {
                // Unwraps the AggregateException from .Result so that e.Error in
                // RunWorkerCompleted is the real cause, such as a WebException, which has its own
                // catch there.
                if (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }

                throw;
            }
        }

        /// <summary>
        /// Runs back on the UI thread. It either publishes the new forecast or, on error, keeps the
        /// previous forecast (or an empty one) and shows the error banner. The finally block always
        /// clears IsRefreshing, which releases the guard in Refresh.
        /// </summary>
        private void RefreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                DailyForecastResponse dailyForecasts;
                // Starts from an empty forecast when none is shown yet, so the error path below
                // still has something non-null to publish.
                if (this.LatestDailyForecast == null)
                {
                    dailyForecasts = new DailyForecastResponse()
                    {
                        DailyForecasts = new System.Collections.ObjectModel.ObservableCollection<DailyForecast>()
                    };
                }
                else
                {
                    dailyForecasts = this.LatestDailyForecast;
                }

                // the variable "e" could contain information about data processing or exceptions
                // that happened during download operation of data
                if (e.Error != null)
                {
                    // On failure the old forecast stays on screen and the refresh time is still
                    // stamped; the throw is caught below, which shows the error banner.
                    this.LatestDailyForecast = dailyForecasts;
                    this.LastAutoRefreshTime = DateTime.Now;
                    throw e.Error;
                }

                var result = e.Result as WeatherRefreshResult;
                if (result != null)
                {
                    // The location details are stored on the live widget, not on the clone the
                    // worker used, so the header converter sees them.
                    ThisWidget.LocationDetails = result.LocationDetails;

                    // Pull latest information from whatever came in, if any.
                    if (result.ForecastResponse?.DailyForecasts != null)
                    {
                        dailyForecasts.Headline = result.ForecastResponse.Headline;

                        // Small and Normal widgets keep five days and every other size keeps
                        // three; for example, a five-day response on a Minimal widget keeps only
                        // its first three entries.
                        int numberOfAllowedDailyForecasts = ThisWidget.WidgetSize switch
                        {
                            WidgetSize.Small or WidgetSize.Normal => 5,
                            _ => 3,
                        };

                        // An empty day list keeps the previously shown days while the headline
                        // above is still replaced.
                        if (result.ForecastResponse.DailyForecasts.Any())
                        {
                            // A new collection is built instead of clearing the old one, so views
                            // bound to the previous list are not changed in place.
                            dailyForecasts.DailyForecasts = new System.Collections.ObjectModel.ObservableCollection<DailyForecast>();
                            foreach (var forecast in result.ForecastResponse.DailyForecasts)
                            {
                                if (numberOfAllowedDailyForecasts > 0)
                                {
                                    dailyForecasts.DailyForecasts.Add(forecast);
                                    numberOfAllowedDailyForecasts--;
                                }
                            }

                        }
                    }

                    this.LatestDailyForecast = dailyForecasts;
                    // When dailyForecasts is the same instance that is already stored, the setter
                    // above returns early, so this explicit notification is what makes bindings
                    // re-read the updated headline and days.
                    this.RaisePropertyChanged(nameof(LatestDailyForecast));
                }
                this.LastAutoRefreshTime = DateTime.Now;
            }
            catch (System.Net.WebException exWeb)
            {
                // Network failures and all other failures are handled the same way: the refreshing
                // state is cleared, the retry banner is shown and the exception is reported.
                this.IsRefreshing = false;
                this.IsErrorMessageVisible = true;
                AppMessageExceptionHandler.HandleUIException(exWeb, "UI Policy");
            }
            catch (Exception ex)
            {
                this.IsRefreshing = false;
                this.IsErrorMessageVisible = true;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // We need to refresh the CanExecute state of commands for updating the Refresh button, but command manager only does that based on timers or UI activity,
                // so we need to manually tell command manager to update the state.
                System.Windows.Input.CommandManager.InvalidateRequerySuggested();
                // Also runs after a successful refresh, which is what lets Refresh accept the next
                // request.
                this.IsRefreshing = false;
            }
        }

        /// <summary>
        /// Replays the most recent queued search once, stopping the timer first so the tick fires
        /// only once per queued query.
        /// </summary>
        private async void UpdateTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _updateTimer.Stop();

                if (!string.IsNullOrEmpty(_nextSearchQuery))
                {
                    await this.ViewSearchResults(_nextSearchQuery);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// StartSearch is enabled only while there is location text to search for; CanExecute stays
        /// at its default for any other command.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == PelneRex.Resonance.ClientFramework.ResonanceCommands.StartSearch)
                {
                    if (!string.IsNullOrEmpty(this.CurrentTextLocation))
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception exUI)
            {
                AppMessageExceptionHandler.HandleUIException(exUI, "UI Policy");
            }
        }

        /// <summary>
        /// Anchors the results popup below the button that started the search, then searches for
        /// the current text.
        /// </summary>
        private async void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == PelneRex.Resonance.ClientFramework.ResonanceCommands.StartSearch)
                {
                    var target = e.OriginalSource as System.Windows.Controls.Button;
                    if (target != null)
                    {
                        this.locationResultsPopup.PlacementTarget = target;
                        this.locationResultsPopup.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                    }
                    await this.ViewSearchResults(this.CurrentTextLocation);
                }
            }
            catch (Exception exUI)
            {
                AppMessageExceptionHandler.HandleUIException(exUI, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the results popup before searching so it can show progress. An empty query just
        /// clears the list. A query that arrives while a search is still running is stored and the
        /// timer is started to retry it. Failures clear the list and are rethrown as user
        /// exceptions, which the calling handlers report.
        /// </summary>
        private async Task ViewSearchResults(string searchQuery)
        {
            try
            {
                locationResultsPopup.IsOpen = true;

                if (!IsSearching)
                {
                    if (!string.IsNullOrEmpty(searchQuery))
                    {
                        this.IsSearching = true;
                        // The search runs on the UI thread with await, and IsSearching is the only
                        // thing that keeps two searches from running at once.
                        this.CurrentSearchLocations = await _accuWeatherHelper.PerformSearchAsync(searchQuery);
                        this.IsSearching = false;
                    }
                    else
                    {
                        this.CurrentSearchLocations = new List<AccuWeatherLocation>();
                    }
                }
                else
                {
                    _nextSearchQuery = searchQuery;
                    if (!_updateTimer.IsEnabled)
                    {
                        _updateTimer.Start();
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                this.CurrentSearchLocations = new List<AccuWeatherLocation>();
                throw Client.Exceptions.WidgetUserException.FailedToPerformPtheLocationSearchDueToNetworkIssue(ex);
            }
            catch (Exception ex)
            {
                this.CurrentSearchLocations = new List<AccuWeatherLocation>();
                throw Client.Exceptions.WidgetUserException.FailedToPerformLocationSearch(ex);
            }
            finally
            {
                this.IsSearching = false;
            }
        }

        /// <summary>
        /// Closes the popup only when the double-clicked element is bound to a location, which
        /// ignores double clicks on other parts of the list box. The selection itself is applied by
        /// the SelectionChanged handler.
        /// </summary>
        private void locationSearchResultListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var target = e.OriginalSource as System.Windows.FrameworkElement;
                if (target != null)
                {
                    if (target.DataContext is AccuWeatherLocation)
                    {
                        this.locationResultsPopup.IsOpen = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Tries each step in turn: a status message if no forecast link exists, then the default
        /// browser, then copying the link to the clipboard, and finally a status message if the
        /// clipboard also fails.
        /// </summary>
        private void accuWeatherLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var link = AccuWeatherHelper.GetExternalLink(this.LatestDailyForecast);
                if (string.IsNullOrEmpty(link))
                {
                    ClientFramework.Helpers.UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoForecastIsCurrentlyBeingShown);
                    return;
                }

                if (ClientFramework.Helpers.UIHelper.OpenURLInBrowser(link))
                {
                    return;
                }

                try
                {
                    // No browser was registered. Try and put on the clipboard instead.
                    System.Windows.Clipboard.SetText(link);
                    ClientFramework.Helpers.UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.CouldNotOpenDefaultBrowserLinkCopiedToClipboard);
                }
                catch (Exception)
                {
                    ClientFramework.Helpers.UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.CouldNotOpenDefaultBrowser);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Retries after a failed refresh; the guards in Refresh still apply, so a click while a
        /// refresh is running does nothing.
        /// </summary>
        private void retryButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Refresh();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// These three editor handlers report the change under the WorldClockConfigList name, the
        /// same name OnWidgetPropertyChanged answers with a Refresh.
        /// </summary>
        private void worldClockConfig_Changed(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Widget.ForcePropertyChange(nameof(WeatherWidget.WorldClockConfigList));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void worldClockConfig_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                this.Widget.ForcePropertyChange(nameof(WeatherWidget.WorldClockConfigList));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void worldClockConfig_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                this.Widget.ForcePropertyChange(nameof(WeatherWidget.WorldClockConfigList));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only closes the popup; the chosen location was already applied when the selection
        /// changed.
        /// </summary>
        private void acceptSearchResultsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.locationResultsPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Selecting a result sets the widget's LocationKey, which OnWidgetPropertyChanged turns
        /// into a refresh. The text shown uses the localized names only, without the English
        /// fallback used in OnWidgetChanged.
        /// </summary>
        private void locationSearchResultListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                var widget = this.Widget as WeatherWidget;
                if (widget != null)
                {
                    var location = this.locationSearchResultListBox.SelectedItem as AccuWeatherLocation;
                    if (location != null)
                    {
                        widget.LocationKey = location.Key;
                        this.CurrentTextLocation = $"{location.LocalizedName}, {location.AdministrativeArea.LocalizedName}, {location.Country.LocalizedName}";
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }

    /// <summary>
    /// Feeds the clock display only the clocks marked visible, sorted by their Order value; any
    /// other input gives null.
    /// </summary>
    [ValueConversion(typeof(OrderedCollection<WorldClockConfig>), typeof(IOrderedEnumerable<WorldClockConfig>))]
    public class WorldClockConfigConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var rawCollection = value as OrderedCollection<WorldClockConfig>;
            if (rawCollection != null)
            {
                // The query is lazy, so it is evaluated each time the binding enumerates it.
                return rawCollection.Where(clockConfig => clockConfig.IsVisible).OrderBy(clockConfig => clockConfig.Order);
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }

    /// <summary>
    /// Builds the forecast header from two bound values in this order: the headline and the widget.
    /// </summary>
    public class WeatherHeaderConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // When the values do not match that shape, for example before a forecast exists, the
            // generic weather title is returned.
            if (values != null && values.Length == 2)
            {
                if (values[0] is Headline && values[1] is WeatherWidget)
                {
                    var rawHeadline = (Headline)values[0];
                    var rawWidget = (WeatherWidget)values[1];

                    // The location prefix is added only when name, area and country are all
                    // non-empty, even though only the name and area appear in the text, giving
                    // "name, area - headline"; otherwise only the headline text is shown.
                    if (!string.IsNullOrEmpty(rawWidget.LocationDetails?.LocalizedName))
                    {
                        if (!string.IsNullOrEmpty(rawWidget.LocationDetails.AdministrativeArea?.LocalizedName))
                        {
                            if (!string.IsNullOrEmpty(rawWidget.LocationDetails.Country?.LocalizedName))
                            {
                                return $"{rawWidget.LocationDetails.LocalizedName}, {rawWidget.LocationDetails.AdministrativeArea.LocalizedName} - {rawHeadline.Text}";
                            }
                        }
                    }

                    return rawHeadline.Text;
                }
            }

            return PelneRex.Client.Globalization.Shared.Weather;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }

    /// <summary>
    /// Decides whether the weather panel or the clock panel is visible. values[0] is the widget
    /// width and values[1] the widget, and a parameter of "weather" asks about the weather panel
    /// while any other string asks about the clocks. Input that does not fit falls through to
    /// Visible.
    /// </summary>
    public class WeatherWidgetVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values != null && values.Length >= 2)
            {
                if (parameter is string)
                {
                    var isWeather = (string)parameter == "weather";

                    if (values[0] is double)
                    {
                        var widgetWidth = (double)values[0];
                        var widget = values[1] as WeatherWidget;
                        if (widget != null)
                        {
                            // With no visible clocks, the weather panel is always shown and the
                            // clock panel collapsed, whatever the size or width.
                            var visibleClocks = widget.WorldClockConfigList.Where(clockConfig => clockConfig.IsVisible).Count();
                            if (visibleClocks == 0)
                            {
                                return isWeather ? Visibility.Visible : Visibility.Collapsed;
                            }

                            // Minimal and Small widgets never show both panels; the
                            // constrained-width display mode chooses which one appears.
                            if (widget.WidgetSize == WidgetSize.Minimal ||
                                widget.WidgetSize == WidgetSize.Small)
                            {
                                if (widget.WeatherWidgetConstrainedWidthDisplayMode == WeatherWidgetConstrainedWidthDisplayMode.Weather)
                                {
                                    return isWeather ? Visibility.Visible : Visibility.Collapsed;
                                }
                                else
                                {
                                    return isWeather ? Visibility.Collapsed : Visibility.Visible;
                                }
                            }

                            // See if we have space for a weather panel, which is 320 pixels wide.
                            if (!double.IsNaN(widgetWidth))
                            {
                                // Each visible clock takes 108 pixels plus 8 overall; for example,
                                // two clocks need 224, so both panels fit only from 544 pixels
                                // wide, and a 500-pixel widget falls back to the display mode.
                                var requiredWidth = (visibleClocks * 108) + 8;
                                if (widgetWidth >= (requiredWidth + 320))
                                {
                                    return Visibility.Visible;
                                }
                                else
                                {
                                    if (widget.WeatherWidgetConstrainedWidthDisplayMode == WeatherWidgetConstrainedWidthDisplayMode.Weather)
                                    {
                                        return isWeather ? Visibility.Visible : Visibility.Collapsed;
                                    }
                                    else
                                    {
                                        return isWeather ? Visibility.Collapsed : Visibility.Visible;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return Visibility.Visible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
