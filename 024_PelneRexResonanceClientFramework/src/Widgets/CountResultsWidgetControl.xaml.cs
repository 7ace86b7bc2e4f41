/*
 * Shows count results for a widget's rule series, either as a time-series chart or as a
 * status-only view, and fetches the data off the UI thread. Refresh hands the widget to a
 * BackgroundWorker whose DoWork fills cloned series from one of three sources: persisted results
 * for an ExecutionKey, a job run with an AdditionalFilter, or each series' stored rule (random
 * data in preview). The completed handler stores the series in LatestResults, and UpdateChartData
 * rebuilds the chart from them. Requests made during a fetch are replayed once afterwards. A
 * one-shot 5-second timer polls again while any series is unfinished or failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.SelectionRules;
using Telerik.Windows.Controls.ChartView;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Client.Exceptions;
using System.Text;
using System.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Order;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.ClientFramework.Execution;
using static PelneRex.Resonance.Attribute.AttributeAggregate;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Globalization = global::PelneRex.Client.Globalization;
    [ResonancePlugin("a1ee109a-3c83-406e-9fa8-6a188e840925",
        TitleKey = "PelneRex.Client.Globalization.Shared.CountResults",
        DescriptionKey = "PelneRex.Client.Globalization.Shared.BuildUpViewAndCompareResultsBasedOnRuleCountsOverTime",
        IsAdministrationRequired = false,
        Icon = "/PelneRex.Client;component/images/widgets/count_results.png",
        Type = "Widget",
        XAMLFileName = "/PelneRex.Client;component/Widgets/CountResultsWidgetControl.xaml",
        IsDocumentDatabaseEnabled = true
        )]
    public partial class CountResultsWidgetControl : WidgetControl
    {
        /// <summary>
        /// True once a trackball behavior has been attached on mouse move. ClearChartData removes
        /// the trackball behaviors and resets this, so the next mouse move attaches a fresh one and
        /// that path never adds two.
        /// </summary>
        private bool _isChartTrackBallAdded;
        /// <summary>
        /// Pointer position recorded when the trackball was attached; a move event reporting the
        /// same position adds nothing.
        /// </summary>
        private Point _lastChartMousePosition;
        /// <summary>
        /// One-shot poll for unfinished counts. The Tick handler stops it first, and only
        /// UpdateChartData starts it again, and only while CountResultStatusList has entries.
        /// </summary>
        private readonly DispatcherTimer _autoRefreshTimer;
        /// <summary>
        /// Runs the data fetch in DoWork off the UI thread. Its IsBusy, together with IsRefreshing,
        /// decides whether Refresh starts work now or defers it.
        /// </summary>
        private readonly BackgroundWorker _refreshWorker;
        /// <summary>
        /// Set when Refresh is called while a fetch is running. The completed handler clears it and
        /// starts one more fetch, so several calls during one run collapse into a single follow-up.
        /// </summary>
        private bool IsRefreshPending = false;

        public CountResultsWidgetControl()
        {
            InitializeComponent();
            // Created before any refresh can run, so the timer tick, ClearChartData and
            // UpdateChartData can call Any, Clear and Add on it without a null check.
            this.CountResultStatusList = new System.Collections.ObjectModel.ObservableCollection<CountResultStatusInfo>();

            _refreshWorker = new BackgroundWorker();
            _refreshWorker.DoWork += RefreshWorker_DoWork;
            _refreshWorker.RunWorkerCompleted += RefreshWorker_RunWorkerCompleted;

            // Gap between UpdateChartData finding unfinished or failed counts and the next poll
            // for them.
            _autoRefreshTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(5)
            };
            _autoRefreshTimer.Tick += AutoRefreshTimer_Tick;

            this.IsShareSupported = true;
            this.AvailablePalettes = UIHelper.GetChartPalettePresets();
            this.IsAutoRefreshEnabled = true;
            // SetCurrentValue changes the effective value but leaves any binding or style on
            // AutoRefreshIntervalProperty in place.
            this.SetCurrentValue(AutoRefreshIntervalProperty, TimeSpan.FromMinutes(1));
        }

        private CountResultsWidget ThisWidget
        {
            get
            {
                // Casts the base Widget on every access. It is null while no widget is assigned,
                // and a widget of any other type makes the cast throw.
                return (CountResultsWidget)this.Widget;
            }
        }

        public override string DisplayName
        {
            get
            {
                return Globalization.Shared.CountResults;
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(CountResultsWidget);
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            // Only Title is set here; every other setting comes from CountResultsWidget's own
            // initialization.
            return new CountResultsWidget
            {
                Title = Globalization.Shared.CountResults
            };
        }

        /// <summary>
        /// Manually refresh the widget.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (this.ThisWidget != null)
                {
                    // Captured on the UI thread before work starts. DoWork, the share attachments
                    // and the legend menu read CurrentSession, not ClientSessionHelper.
                    this.CurrentSession = ClientSessionHelper.CurrentSession;
                    // Both flags are checked. IsRefreshing stays true across the pending replay in
                    // the completed handler, and IsBusy covers the worker itself, so
                    // RunWorkerAsync (which BackgroundWorker rejects while busy) is only called on
                    // an idle worker.
                    if (this.IsRefreshing == false && _refreshWorker.IsBusy == false)
                    {
                        this.IsRefreshing = true;
                        // Records when this fetch started; the pending replay in the completed
                        // handler stamps it the same way.
                        this.SetCurrentValue(LastAutoRefreshTimeProperty, DateTime.Now);
                        _refreshWorker.RunWorkerAsync(this.ThisWidget);
                    }
                    else
                    {
                        // The request is deferred rather than dropped;
                        // RefreshWorker_RunWorkerCompleted picks it up when the current fetch
                        // ends.
                        this.IsRefreshPending = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Clears the flag so a failed start doesn't leave every later Refresh call stuck
                // in the pending branch.
                this.IsRefreshing = false;
                throw WidgetUserException.FailedToRefreshCountResultsWidget(ex);
            }
        }

        public override bool CanCopyDataToClipboard
        {
            get
            {
                // Copying needs a widget and at least one series from the last fetch. A series
                // whose LatestResults is null still counts and yields an empty column.
                if (this.ThisWidget != null &&
                    this.LatestResults != null &&
                    this.LatestResults.Any())
                {
                    return true;
                }
                return false;
            }
        }

        public override bool CopyDataToClipboard()
        {
            try
            {
                if (this.CanCopyDataToClipboard)
                {
                    // Builds a tab-separated table: a header row of Date plus one column per
                    // series, followed by one row per date point.
                    var header = new StringBuilder(128);
                    header.Append(Globalization.Shared.Date);

                    foreach (var x in this.LatestResults)
                    {
                        header.Append("\t");
                        // A column title prefers the user-entered DisplayName and falls back to
                        // ActualDisplayName, trimmed either way.
                        if (!string.IsNullOrEmpty(x.DisplayName))
                        {
                            header.Append(x.DisplayName.Trim());
                        }
                        else
                        {
                            header.Append(x.ActualDisplayName.Trim());
                        }
                    }

                    var lines = new StringBuilder(128);
                    // Row keys are the distinct DatePoint integers across every series that has
                    // results. A date present in only one series still gets a row, and series
                    // without results contribute no keys.
                    var allDatePoints = this.LatestResults.Where(seriesList => seriesList.LatestResults != null).SelectMany(seriesList => seriesList.LatestResults.Results.Select(result => result.DatePoint)).Distinct();

                    foreach (var datePoint in allDatePoints)
                    {
                        // Turns the packed integer back into a DateTime using the widget's
                        // frequency. An unparseable value becomes the current time instead of
                        // failing the copy.
                        DateTime parsed = GetDatePointAsDate(datePoint, ThisWidget.ReportFrequency);
                        // Hourly rows show the date and time. Daily, weekly and monthly rows show
                        // only the short date, so a monthly row shows the first day of its month.
                        switch (this.ThisWidget.ReportFrequency)
                        {
                            case ReportFrequency.Hourly:
                                lines.AppendFormat("{0} {1}", parsed.ToShortDateString(), parsed.ToShortTimeString());
                                break;
                            case ReportFrequency.Daily:
                            case ReportFrequency.Weekly:
                                lines.Append(parsed.ToShortDateString());
                                break;
                            case ReportFrequency.Monthly:
                                lines.Append(parsed.ToShortDateString());
                                break;
                        }

                        // Each series adds a tab whether or not it has a value, so cells stay
                        // under the right header. A series with no point for this date leaves an
                        // empty cell.
                        foreach (var seriesList in this.LatestResults)
                        {
                            lines.Append("\t");
                            var item = seriesList.LatestResults?.Results.FirstOrDefault(result => result.DatePoint == datePoint);
                            if (item != null)
                            {
                                // Up to two decimals with at least one integer digit. For example,
                                // 12.345 becomes 12.35, 7 stays 7 and 0.5 stays 0.5.
                                lines.AppendFormat("{0:#0.##}", item.Count);
                            }
                        }

                        lines.AppendLine();
                    }

                    // Ends the header row; the data rows follow in the same string put on the
                    // clipboard.
                    header.AppendLine();
                    header.Append(lines);

                    Clipboard.SetText(header.ToString());
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Clipboard or formatting errors are shown to the user, and the copy reports false
                // instead of throwing.
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
                return false;
            }
        }

        protected override void OnWidgetChanged()
        {
            try
            {
                base.OnWidgetChanged();

                if (this.Widget != null)
                {
                    this.Widget.IsEditModeSupported = true;
                    this.Widget.IsNameHeaderVisible = false;
                    this.Widget.PropogateSaveStatus();
                }

                WidgetsPagePart parent = this.GetParentByType<WidgetsPagePart>();

                // If the parent is null this is most likely from the admin UI which needs a live result set to edit the properties.
                if (parent == null || parent.RefreshWidgetsOnConfigurationChange == true)
                {
                    // Refresh does nothing while no widget is set, and defers if a fetch is
                    // already running.
                    this.Refresh();
                }

                this.ForceParentPanelUpdate(true);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        protected override void OnWidgetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                // These four properties change what data must be fetched, so they start a new
                // background fetch.
                if (e.PropertyName == "CountResultSeriesList" ||
                    e.PropertyName == "ReportFrequency" ||
                    e.PropertyName == "MaxChartPoints" ||
                    e.PropertyName == "DisplayMode")
                {
                    this.Refresh();
                }
                else if (e.PropertyName == "PaletteName" || e.PropertyName == "ChartIndicatorLines")
                {
                    // Palette and indicator lines only affect drawing, so the chart is rebuilt
                    // from the LatestResults already held, without a fetch.
                    this.UpdateChartData();
                }

                // Runs for every property name, after any refresh or redraw started above.
                this.HandleWidgetPropertyChanged(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        public override void OnDashboardContextChanged(DashboardContext context)
        {
            try
            {
                // Both inputs are cleared first so values from an earlier context never survive.
                // With a null context or in preview mode they stay cleared and no refresh starts.
                this.ExecutionKey = null;
                this.AdditionalFilter = null;

                if (this.ThisWidget.IsInPreviewMode == false && context != null)
                {
                    // The execution key is found by item name. The filter is the first context
                    // value that is an IDatabaseRule, whatever its name.
                    var executionKeyItem = (from item in context
                                            where item.Name == "ExecutionKey"
                                            select item).FirstOrDefault();
                    var additionalFiltersItem = (from item in context
                                                 where item.Value is IDatabaseRule
                                                 select (IDatabaseRule)item.Value).FirstOrDefault();

                    // An ExecutionKey item takes precedence; the filter is used only when the
                    // context has no such item.
                    if (executionKeyItem != null)
                    {
                        var key = executionKeyItem.Value as string;
                        // A non-string value leaves ExecutionKey null. That takes the branch below
                        // that shows the no-results message and clears the chart.
                        if (key != null)
                        {
                            this.ExecutionKey = key;
                        }

                        // An empty string still counts as a key here and triggers a refresh, but
                        // DoWork treats a blank key as absent and falls through to its other
                        // sources.
                        if (this.ExecutionKey != null)
                        {
                            this.ChartOverrideMessage = null;
                            this.Refresh();
                        }
                        else
                        {
                            this.ChartOverrideMessage = Globalization.Shared.NoChartResultsAreAvailableForTheSelectedItem;
                            this.ClearChartData();
                        }
                    }
                    else if (additionalFiltersItem != null)
                    {
                        // ExecutionKey was cleared above, so DoWork takes its filter branch for
                        // this refresh.
                        this.AdditionalFilter = additionalFiltersItem;
                        this.ChartOverrideMessage = null;
                        this.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        public override List<FileStorageItem> GetDefaultShareAttachments()
        {
            try
            {
                List<FileStorageItem> attachments = new List<FileStorageItem>();
                // With no widget or no series, the method returns an empty list without touching
                // the cursor.
                if (this.ThisWidget?.CountResultSeriesList?.Any() == true)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    foreach (CountResultSeries series in this.ThisWidget.CountResultSeriesList)
                    {
                        // Series without a stored rule are skipped, and a lookup returning null
                        // adds nothing, so the list can be shorter than the series list.
                        if (series.FileStorageItemID.HasValue == true)
                        {
                            FileStorageItem retrievedItem = StorageItemHelper.GetFileStorageItem(this.CurrentSession, series.FileStorageItemID.Value);
                            if (retrievedItem != null)
                            {
                                attachments.Add(retrievedItem);
                            }
                        }
                    }
                }
                return attachments;
            }
            catch (Exception ex)
            {
                throw WidgetPelneRexException.FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl(ex);
            }
            finally
            {
                // Runs on every exit, including the empty return and exceptions, so the wait
                // cursor is always reset.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Set only from the dashboard context. A non-blank value makes DoWork load persisted
        /// results for it and makes UpdateChartData skip drawing series, so only statuses and time
        /// zones are listed.
        /// </summary>
        private string _ExecutionKey;
        public string ExecutionKey
        {
            get
            {
                return _ExecutionKey;
            }
            set
            {
                if (_ExecutionKey == value)
                    return;

                _ExecutionKey = value;
                RaisePropertyChanged("ExecutionKey");
            }
        }

        /// <summary>
        /// Rule taken from the dashboard context. DoWork uses it only when ExecutionKey is blank.
        /// </summary>
        private IDatabaseRule _AdditionalFilter;
        public IDatabaseRule AdditionalFilter
        {
            get
            {
                return _AdditionalFilter;
            }
            set
            {
                if (_AdditionalFilter == value)
                    return;

                _AdditionalFilter = value;
                RaisePropertyChanged("AdditionalFilter");
            }
        }

        private void AutoRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first means each start of the timer gives exactly one tick.
                // UpdateChartData restarts it after the refresh if entries remain.
                _autoRefreshTimer.Stop();

                // Entries exist only for series whose counts were cancelled, in progress, queued
                // or failed. Once none remain, polling ends.
                if (this.CountResultStatusList.Any())
                {
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        /// <summary>
        /// Runs on a worker thread and returns its filled series through e.Result. It reads
        /// ExecutionKey, AdditionalFilter and CurrentSession from this control. Any exception
        /// thrown here reaches the completed handler as e.Error.
        /// </summary>
        private void RefreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var widget = e.Argument as CountResultsWidget;
            // A null argument, or one that isn't a CountResultsWidget, leaves e.Result null; the
            // completed handler reports that as no results.
            if (widget != null)
            {
                // A fixed seed makes preview data identical on every refresh. One generator is
                // shared across the series, so each series takes the next values from the same
                // sequence.
                var random = new Random(1108);
                var roundedNow = DateTime.Now;
                // Outside time-series mode, one value per series is requested; MaxChartPoints is
                // only used in TimeSeries mode.
                var valuesToReturn = 1;

                if (widget.DisplayMode == ChartWidgetDisplayMode.TimeSeries)
                {
                    valuesToReturn = widget.MaxChartPoints;
                }

                // Truncates now to the start of the current bucket: the hour, the day (also for
                // weekly), or the first of the month. For example, 14:37 becomes 14:00 for hourly.
                // Any other frequency fails the whole fetch.
                switch (widget.ReportFrequency)
                {
                    case ReportFrequency.Hourly:
                        roundedNow = new DateTime(roundedNow.Year, roundedNow.Month, roundedNow.Day, roundedNow.Hour, 0, 0);
                        break;
                    case ReportFrequency.Daily:
                    case ReportFrequency.Weekly:
                        roundedNow = new DateTime(roundedNow.Year, roundedNow.Month, roundedNow.Day, 0, 0, 0);
                        break;
                    case ReportFrequency.Monthly:
                        roundedNow = new DateTime(roundedNow.Year, roundedNow.Month, 1, 0, 0, 0);
                        break;
                    default:
                        throw PelneRexException.ArgumentOutOfRangeException(widget.ReportFrequency, "Hourly, Daily, Weekly, Monthly");
                }

                // Results are attached to the objects returned by Clone. This new collection
                // becomes e.Result and later LatestResults; nothing here assigns to
                // widget.CountResultSeriesList itself.
                var resultSeriesList = new OrderedCollection<CountResultSeries>();
                foreach (var x in widget.CountResultSeriesList)
                {
                    resultSeriesList.Add((CountResultSeries)x.Clone());
                }

                // Three sources are tried in priority order: a non-blank execution key, then an
                // additional filter, then each series' own stored rule.
                if (String.IsNullOrWhiteSpace(this.ExecutionKey) == false)
                {
                    // We are retrieving results from the given execution key.
                    List<SelectionResults> results = ReportsService.GetPersistedSelectionWidgetResults(this.ExecutionKey);
                    foreach (var series in resultSeriesList)
                    {
                        // Results are matched by SeriesID. A series with no matching entry gets
                        // null LatestResults and is later drawn as an empty series.
                        series.LatestResults = results.FirstOrDefault(s => s.SeriesID == series.ID);
                    }
                }
                else if (this.AdditionalFilter != null)
                {
                    // The request carries the widget's own series list, not the clones built
                    // above.
                    var visualizationRequest = new CountWidgetRuleVisualizationDefinition
                    {
                        WidgetID = widget.ID,
                        ResultSeries = widget.CountResultSeriesList.ToList()
                    };
                    // A rule in the Unchanged state is sent by ID only. In any other state the
                    // rule object itself goes with the request, so its current in-memory
                    // definition is used.
                    if (this.AdditionalFilter.PersistanceState == ePersistanceState.Unchanged)
                    {
                        visualizationRequest.AdditionalFilterID = this.AdditionalFilter.ID;
                    }
                    else
                    {
                        visualizationRequest.AdditionalFilter = this.AdditionalFilter;
                    }

                    // Reads back every series' result from the job, then matches them by SeriesID
                    // as in the execution-key branch.
                    List<SelectionResults> results = ClientJobHelper.GetCountWidgetJobResults(this.CurrentSession, widget.ID, visualizationRequest).GetResults();
                    foreach (var series in resultSeriesList)
                    {
                        series.LatestResults = results.FirstOrDefault(s => s.SeriesID == series.ID);
                    }
                }
                else
                {
                    foreach (var series in resultSeriesList)
                    {
                        if (series.FileStorageItemID.HasValue == true)
                        {
                            // Attribute name passed for aggregation: "Table.Column" when the
                            // column has a table, just the column name otherwise, and null when
                            // the series has no aggregate column.
                            string attrName = null;
                            if (series.AggregateColumn != null)
                            {
                                if (series.AggregateColumn.DatabaseTable != null)
                                {
                                    attrName = series.AggregateColumn.DatabaseTable.TableName + "." + series.AggregateColumn.ColumnName;
                                }
                                else
                                {
                                    attrName = series.AggregateColumn.ColumnName;
                                }
                            }
                            // The name is looked up only when not yet known. Any lookup failure
                            // gives the series a placeholder name instead of failing the fetch,
                            // and a null item leaves the name empty.
                            if (String.IsNullOrEmpty(series.FileName))
                            {
                                try
                                {
                                    FileStorageItem retrievedItem = StorageItemHelper.GetFileStorageItem(this.CurrentSession, series.FileStorageItemID.Value);
                                    if (retrievedItem != null)
                                    {
                                        series.FileName = retrievedItem.Name;
                                    }
                                }
                                catch
                                {
                                    series.FileName = "[Rule Deleted]";
                                }
                            }

                            // Preview builds synthetic counts so the widget can be shown without
                            // running any rule.
                            if (widget.IsInPreviewMode == true)
                            {
                                var random_results = new SelectionResults
                                {
                                    Results = new List<ResultItem>()
                                };
                                // Counts down from valuesToReturn to 0 inclusive, so
                                // valuesToReturn + 1 points are made, oldest first. For example,
                                // daily with valuesToReturn 3 gives today minus 3, 2, 1 and 0
                                // days.
                                for (var i = valuesToReturn; i > -1; i--)
                                {
                                    // random.Next(10, 100) excludes its upper bound, so every
                                    // preview count is between 10 and 99.
                                    var item = new ResultItem
                                    {
                                        Count = random.Next(10, 100)
                                    };

                                    switch (widget.ReportFrequency)
                                    {
                                        case ReportFrequency.Hourly:
                                            item.ExecutionDate = roundedNow.AddHours(0 - i);
                                            // DatePoint packs the bucket as digits in the
                                            // frequency's format (yyyyMMddHH, yyyyMMdd or yyyyMM).
                                            // The same formats parse it back in
                                            // GetDatePointAsDate, the chart bindings and the
                                            // trackball header.
                                            item.DatePoint = int.Parse(item.ExecutionDate.ToString("yyyyMMddHH"));
                                            break;
                                        case ReportFrequency.Daily:
                                            item.ExecutionDate = roundedNow.AddDays(0 - i);
                                            item.DatePoint = int.Parse(item.ExecutionDate.ToString("yyyyMMdd"));
                                            break;
                                        case ReportFrequency.Weekly:
                                            // Weekly steps back whole weeks from today's midnight,
                                            // so every point falls on today's weekday.
                                            item.ExecutionDate = roundedNow.AddDays(0 - (7 * i));
                                            item.DatePoint = int.Parse(item.ExecutionDate.ToString("yyyyMMdd"));
                                            break;
                                        case ReportFrequency.Monthly:
                                            // Monthly steps back from the first of the current
                                            // month, so every point is a first-of-month date.
                                            item.ExecutionDate = roundedNow.AddMonths(0 - i);
                                            item.DatePoint = int.Parse(item.ExecutionDate.ToString("yyyyMM"));
                                            break;
                                        default:
                                            throw PelneRexException.ArgumentOutOfRangeException(widget.ReportFrequency, "Hourly, Daily, Weekly, Monthly");
                                    }

                                    random_results.Results.Add(item);
                                }
                                series.LatestResults = random_results;
                            }
                            else
                            {
                                // Real results for one stored rule, using the widget's frequency,
                                // the series' aggregate function, the attribute name built above
                                // and the number of values.
                                series.LatestResults = ReportsService.GetLatestSelectionWidgetResults(series.FileStorageItemID.Value, widget.ReportFrequency, series.AggregateFunction, attrName, valuesToReturn);
                            }
                        }
                        else
                        {
                            // No stored rule means no results; UpdateChartData gives such a series
                            // an empty data source.
                            series.LatestResults = null;
                        }
                    }
                }
                // Set even when every series has null results, so the completed handler still
                // stores the collection and draws empty series.
                e.Result = resultSeriesList;
            }
        }

        /// <summary>
        /// Raised through the synchronization context of the thread that started the worker, so the
        /// chart controls can be updated here.
        /// </summary>
        private void RefreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A fetch error wipes the previous results and chart, so stale data isn't shown
                // next to the error.
                if (e.Error != null)
                {
                    this.LatestResults = null;
                    this.ClearChartData();

                    // User exceptions are shown as they are. Anything else is wrapped and thrown
                    // into the catch below, which shows it.
                    if (e.Error is UserException)
                    {
                        AppMessageExceptionHandler.HandleUIException(e.Error as UserException, UILocations.Policy);
                    }
                    else
                    {
                        throw WidgetUserException.AnErrorOccurredWhileRetrievingCountResults(e.Error);
                    }
                }
                else
                {
                    // A null or wrongly typed result is treated as a failure after the chart is
                    // cleared.
                    var series = e.Result as OrderedCollection<CountResultSeries>;
                    if (series != null)
                    {
                        this.LatestResults = series;
                        // UpdateChartData throws wrapped exceptions; the catch below shows them,
                        // and the finally still runs.
                        this.UpdateChartData();
                    }
                    else
                    {
                        this.LatestResults = null;
                        this.ClearChartData();

                        throw WidgetUserException.NoResultsWereRetrievedDuringRefresh();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
            finally
            {
                // Makes WPF query CanExecute again, so the add, remove and move commands reflect
                // the refreshed state.
                CommandManager.InvalidateRequerySuggested();

                // A deferred request starts one new fetch with the current widget. IsRefreshing
                // stays true across the gap, so Refresh calls in between just set the pending flag
                // again.
                if (IsRefreshPending)
                {
                    IsRefreshPending = false;
                    // BeginInvoke queues the restart to run after this handler returns, not inside
                    // it.
                    this.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(() =>
                        {
                            this.SetCurrentValue(LastAutoRefreshTimeProperty, DateTime.Now);
                            this.IsRefreshing = true;
                            _refreshWorker.RunWorkerAsync(this.ThisWidget);
                        }));
                }
                else
                {
                    // Cleared only when nothing is pending, so IsRefreshing covers the whole chain
                    // of replays.
                    this.IsRefreshing = false;
                }
            }
        }

        /// <summary>
        /// Converted a given date point to a c# date.
        /// </summary>
        private DateTime GetDatePointAsDate(int datePoint, ReportFrequency frequency)
        {
            // Parses with the invariant culture and the frequency's exact format; for example,
            // monthly "yyyyMM" gives midnight on the first of that month. A value that doesn't
            // match yields DateTime.Now, and an unknown frequency yields DateTime.MinValue.
            DateTime parsedTime;
            switch (frequency)
            {
                case ReportFrequency.Hourly:
                    if (DateTime.TryParseExact(datePoint.ToString(), "yyyyMMddHH", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedTime))
                    {
                        return parsedTime;
                    }
                    return DateTime.Now;
                case ReportFrequency.Daily:
                case ReportFrequency.Weekly:
                    if (DateTime.TryParseExact(datePoint.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedTime))
                    {
                        return parsedTime;
                    }
                    return DateTime.Now;
                case ReportFrequency.Monthly:
                    if (DateTime.TryParseExact(datePoint.ToString(), "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedTime))
                    {
                        return parsedTime;
                    }
                    return DateTime.Now;
                default:
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Resets what UpdateChartData builds: trackball behaviors, series, status entries,
        /// indicator annotations and the time zone text. Axis ranges and the error properties are
        /// left as they are.
        /// </summary>
        private void ClearChartData()
        {
            this.TimeZoneInformation = null;
            // ToList copies the matches first, because removing from Behaviors while enumerating a
            // query over it would fail.
            var behaviors = this.countResultsChart.Behaviors.Where(behavior => behavior is ChartTrackBallBehavior).Select(behavior => (ChartTrackBallBehavior)behavior).ToList();
            foreach (var track in behaviors)
            {
                // Unsubscribing stops removed behaviors from calling back into this control.
                track.TrackInfoUpdated -= countResultsChartTrackBallBehavior_TrackInfoUpdated;
                this.countResultsChart.Behaviors.Remove(track);
            }
            // Lets the next mouse move attach a new trackball to the rebuilt series.
            _isChartTrackBallAdded = false;

            this.countResultsChart.Series.Clear();
            // With the status list emptied, the next timer tick won't refresh unless
            // UpdateChartData adds entries again.
            this.CountResultStatusList.Clear();
            this.countResultsChart.Annotations.Clear();
        }

        /// <summary>
        /// Rebuilds the chart from LatestResults without fetching. It runs after each fetch and on
        /// palette or indicator changes, and it wraps any exception and rethrows it for the
        /// caller's handler.
        /// </summary>
        private void UpdateChartData()
        {
            try
            {
                // Starts from an empty chart so series are never added twice. The previous error
                // text and failure flag are cleared as well.
                this.ClearChartData();
                this.ClearValue(LastErrorMessageProperty);
                this.ClearValue(HasLastRefreshFailedProperty);

                if (this.ThisWidget != null &&
                    this.LatestResults != null)
                {
                    var now = DateTime.Now;
                    var timeZones = new List<string>();

                    // Series are drawn only in time-series mode without an execution key.
                    // Otherwise only statuses and time zones are collected, and the chart ends up
                    // hidden.
                    if (this.ThisWidget.DisplayMode == ChartWidgetDisplayMode.TimeSeries && string.IsNullOrEmpty(this.ExecutionKey))
                    {
                        // The maximum number of chart series will be 6, so using a builder will reduce the heap allocation
                        var sb = new StringBuilder(128);

                        switch (this.ThisWidget.ReportFrequency)
                        {
                            case ReportFrequency.Hourly:
                                // The hourly axis ends at the current hour and spans at least 7
                                // hours. For example, at 14:25 with MaxChartPoints 5, Maximum is
                                // 14:00 and Minimum is 14 + 1 - 7 = 08:00, seven hourly slots.
                                this.horizontalAxis.Minimum = DateTime.Today.AddHours(now.Hour).AddHours(1 - Math.Max(this.ThisWidget.MaxChartPoints, 7));
                                this.horizontalAxis.Maximum = DateTime.Today.AddHours(now.Hour);
                                this.horizontalAxis.LabelFormat = "HH:mm";
                                break;
                            case ReportFrequency.Daily:
                                // The daily axis spans at least 8 days ending today. For example,
                                // MaxChartPoints 30 runs from today minus 29 days to today, 30
                                // slots.
                                this.horizontalAxis.Minimum = DateTime.Today.AddDays(1 - Math.Max(this.ThisWidget.MaxChartPoints, 8));
                                this.horizontalAxis.Maximum = DateTime.Today;
                                this.horizontalAxis.LabelFormat = "d MMM";
                                break;
                            case ReportFrequency.Weekly:
                                // The weekly axis has no minimum span. For example, MaxChartPoints
                                // 4 runs from today minus 28 days to today.
                                this.horizontalAxis.Minimum = DateTime.Today.AddDays(-7 * this.ThisWidget.MaxChartPoints);
                                this.horizontalAxis.Maximum = DateTime.Today;
                                this.horizontalAxis.LabelFormat = "d MMM";
                                break;
                            case ReportFrequency.Monthly:
                                // The monthly axis covers MaxChartPoints months ending at this
                                // month's first day. For example, 12 runs from the first of the
                                // month 11 months back to this month's first.
                                this.horizontalAxis.Maximum = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                                this.horizontalAxis.Minimum = this.horizontalAxis.Maximum.AddMonths(1 - this.ThisWidget.MaxChartPoints);
                                this.horizontalAxis.LabelFormat = "MMM yyyy";
                                break;
                        }

                        // Advanced once per series, including series without results, so colors
                        // follow series order.
                        var paletteCounter = 0;

                        foreach (var series in this.LatestResults)
                        {
                            PaletteEntry entry;
                            // Without a chart palette, the widget's named preset is used. Both
                            // branches wrap around: the seventh series with six entries takes
                            // index 6 % 6 = 0, the first color again.
                            if (countResultsChart.Palette == null)
                            {
                                entry = UIHelper.GetChartPaletteFromName(this.ThisWidget.PaletteName).GlobalEntries[paletteCounter++ % (UIHelper.GetChartPaletteFromName(this.ThisWidget.PaletteName).GlobalEntries.Count)];
                            }
                            else
                            {
                                entry = this.countResultsChart.Palette.GlobalEntries[paletteCounter++ % (this.countResultsChart.Palette.GlobalEntries.Count)];
                            }

                            CategoricalSeries chartSeries = null;
                            // Line, Area, Spline and SplineArea map to their chart types. Every
                            // other style becomes a bar series filled with the palette color.
                            switch (series.ChartSeriesStyle)
                            {
                                case ReportChartSeriesStyle.Line:
                                    chartSeries = new LineSeries();
                                    break;
                                case ReportChartSeriesStyle.Area:
                                    chartSeries = new AreaSeries();
                                    break;
                                case ReportChartSeriesStyle.Spline:
                                    chartSeries = new SplineSeries();
                                    break;
                                case ReportChartSeriesStyle.SplineArea:
                                    chartSeries = new SplineAreaSeries();
                                    break;
                                default:
                                    chartSeries = new BarSeries() { PointTemplate = (DataTemplate)this.FindResource("BarSeriesPointTemplate"), Background = entry.Fill };
                                    break;
                            }
                            // Any series that is an AreaSeries gets a 2-pixel outline in the
                            // palette color.
                            if (chartSeries is AreaSeries)
                            {
                                (chartSeries as AreaSeries).StrokeThickness = 2;
                                (chartSeries as AreaSeries).Stroke = entry.Fill;
                                // A new solid brush of the same color is built before its opacity
                                // is halved, so the palette's own brush, still used as the stroke,
                                // is unchanged. Non-solid brushes are used as they are, at full
                                // opacity.
                                if (entry.Fill is SolidColorBrush)
                                {
                                    (chartSeries as AreaSeries).Fill = new SolidColorBrush(((entry.Fill as SolidColorBrush).Color));
                                    (chartSeries as AreaSeries).Fill.Opacity = 0.5;
                                }
                                else
                                {
                                    (chartSeries as AreaSeries).Fill = entry.Fill;
                                }
                            }
                            else if (chartSeries is LineSeries)
                            {
                                (chartSeries as LineSeries).StrokeThickness = 2;
                            }

                            chartSeries.DisplayName = series.ActualDisplayName.Trim();

                            // Series flagged for the second axis use the shared axis resource; the
                            // others keep the chart's default vertical axis.
                            if (series.UseSecondYAxis == true)
                            {
                                chartSeries.VerticalAxis = (LinearAxis)this.Resources["SecondAxis"];
                            }

                            if (series.LatestResults != null)
                            {
                                // Cancelled, in-progress, queued and failed series are listed in
                                // CountResultStatusList, which also keeps the poll timer going.
                                // Successful and missing-file results are not listed.
                                switch (series.LatestResults.Status)
                                {
                                    case CountStatus.Cancelled:
                                    case CountStatus.InProgress:
                                    case CountStatus.Queued:
                                        this.CountResultStatusList.Add(new CountResultStatusInfo(series));
                                        break;
                                    case CountStatus.Failed:
                                        this.CountResultStatusList.Add(new CountResultStatusInfo(series));
                                        break;
                                    case CountStatus.Success:
                                    case CountStatus.FileStorageItemMissing:
                                        // No countResultsChart errors to list
                                        break;
                                }

                                // Each series error becomes a "name: message" line; after the loop
                                // these lines are joined into LastErrorMessage.
                                if (!string.IsNullOrEmpty(series.LatestResults.LastErrorMessage))
                                {
                                    if (sb.Length > 0)
                                    {
                                        sb.AppendLine();
                                    }
                                    sb.Append($"{chartSeries.DisplayName}: {series.LatestResults.LastErrorMessage}");
                                }

                                // Ordering by the packed integer is chronological, because every
                                // point uses the same fixed-width digit format for the frequency.
                                var points = series.LatestResults.Results.OrderBy(result => result.DatePoint);
                                chartSeries.ItemsSource = points.ToList();

                                // The category is the DatePoint parsed back to a DateTime with the
                                // frequency's format, matching the DateTime axis range set above.
                                // A value that doesn't match makes ParseExact throw.
                                switch (this.ThisWidget.ReportFrequency)
                                {
                                    case ReportFrequency.Hourly:
                                        chartSeries.CategoryBinding = new GenericDataPointBinding<ResultItem, DateTime>()
                                        {
                                            ValueSelector = resultItem => DateTime.ParseExact(resultItem.DatePoint.ToString(), "yyyyMMddHH", CultureInfo.InvariantCulture)
                                        };
                                        break;
                                    case ReportFrequency.Daily:
                                    case ReportFrequency.Weekly:
                                        chartSeries.CategoryBinding = new GenericDataPointBinding<ResultItem, DateTime>()
                                        {
                                            ValueSelector = resultItem => DateTime.ParseExact(resultItem.DatePoint.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture)
                                        };
                                        break;
                                    case ReportFrequency.Monthly:
                                        chartSeries.CategoryBinding = new GenericDataPointBinding<ResultItem, DateTime>()
                                        {
                                            ValueSelector = resultItem => DateTime.ParseExact(resultItem.DatePoint.ToString(), "yyyyMM", CultureInfo.InvariantCulture)
                                        };
                                        break;
                                }

                                // Each point's height or value is the ResultItem's Count.
                                chartSeries.ValueBinding = new PropertyNameDataPointBinding("Count");
                                var legend = new SeriesLegendSettings
                                {
                                    Title = chartSeries.DisplayName,
                                    MarkerGeometry = (RectangleGeometry)this.FindResource("LineSeriesLegendGeometry")
                                };

                                // Added even when WidgetTimeZone is null, unlike in the non-chart
                                // branch below.
                                timeZones.Add(chartSeries.DisplayName + " - " + series.LatestResults.WidgetTimeZone);

                                chartSeries.TrackBallInfoTemplate = (DataTemplate)this.FindResource("TrackInfoTemplate");
                                chartSeries.TrackBallTemplate = (DataTemplate)this.FindResource("TrackBallTemplate");

                                // Legend settings are assigned through whichever concrete type
                                // exposes them.
                                if (chartSeries is CategoricalStrokedSeries)
                                {
                                    (chartSeries as CategoricalStrokedSeries).LegendSettings = legend;
                                }
                                else if (chartSeries is BarSeries)
                                {
                                    (chartSeries as BarSeries).LegendSettings = legend;
                                }
                            }
                            else
                            {
                                // A series without results still gets a chart series with an empty
                                // source. It keeps its palette slot, and the check below counts it
                                // as having no data.
                                chartSeries.ItemsSource = new List<ResultItem>();
                            }
                            this.countResultsChart.Series.Add(chartSeries);
                        }

                        // Any series error flags the refresh as failed, while the other series are
                        // still drawn.
                        if (sb.Length > 0)
                        {
                            this.SetCurrentValue(HasLastRefreshFailedProperty, true);
                            this.SetCurrentValue(LastErrorMessageProperty, sb.ToString());
                        }

                        // Each indicator line becomes a dashed horizontal line at its Value on the
                        // primary vertical axis, clipped to the plot area.
                        if (this.ThisWidget.ChartIndicatorLines.Any())
                        {
                            foreach (var line in this.ThisWidget.ChartIndicatorLines)
                            {
                                var annotation = new CartesianGridLineAnnotation
                                {
                                    StrokeThickness = 1,
                                    SnapsToDevicePixels = true,
                                    Stroke = new SolidColorBrush(line.GetLineColor()),
                                    Axis = verticalAxis,
                                    FontSize = 10,
                                    FontFamily = (FontFamily)this.FindResource("MainFont"),
                                    Value = line.Value,
                                    DashArray = new DoubleCollection(new double[] { 2, 2 }),
                                    ClipToPlotArea = true,
                                };
                                this.countResultsChart.Annotations.Add(annotation);
                            }
                        }
                    }
                    else
                    {
                        // Non-chart mode applies the same status rules as above. Time zone lines
                        // here use DisplayName and skip series with a null zone.
                        foreach (var series in this.LatestResults)
                        {
                            if (series.LatestResults != null)
                            {
                                switch (series.LatestResults.Status)
                                {
                                    case CountStatus.Cancelled:
                                    case CountStatus.InProgress:
                                    case CountStatus.Queued:
                                        this.CountResultStatusList.Add(new CountResultStatusInfo(series));
                                        break;
                                    case CountStatus.Failed:
                                        this.CountResultStatusList.Add(new CountResultStatusInfo(series));
                                        break;
                                    case CountStatus.Success:
                                    case CountStatus.FileStorageItemMissing:
                                        // No countResultsChart errors to list
                                        break;
                                }
                                if (series.LatestResults.WidgetTimeZone != null)
                                {
                                    timeZones.Add(series.DisplayName + " - " + series.LatestResults.WidgetTimeZone);
                                }
                            }
                        }
                    }

                    var converter = new ListToStringConverter();

                    if (timeZones.Any())
                    {
                        // The converter receives the lines with the OutputAsRowsNoSort parameter.
                        // The next line puts a localized heading and a blank line in front of its
                        // result.
                        this.TimeZoneInformation = (string)converter.Convert(timeZones, typeof(string), "OutputAsRowsNoSort", CultureInfo.CurrentUICulture);
                        this.TimeZoneInformation = $"{Globalization.Shared.TimezoneBeingUsedToRefreshData}:{Environment.NewLine}{Environment.NewLine}{TimeZoneInformation}";
                    }
                    else
                    {
                        this.TimeZoneInformation = null;
                    }
                }
                else
                {
                    this.TimeZoneInformation = null;
                }

                if (this.countResultsChart.Series.Any())
                {
                    // Any bar series pads the axis ends so the first and last bars have room.
                    // Line-type charts are plotted directly on the ticks.
                    var hasBars = this.countResultsChart.Series.Where(series => series is BarSeries).Any();
                    if (hasBars)
                    {
                        this.horizontalAxis.PlotMode = Telerik.Charting.AxisPlotMode.OnTicksPadded;
                    }
                    else
                    {
                        this.horizontalAxis.PlotMode = Telerik.Charting.AxisPlotMode.OnTicks;
                    }

                    // The chart is shown only when at least one series has points. If every series
                    // has an empty list, a message replaces the chart.
                    var hasDataPoints = this.countResultsChart.Series.Where(series => series != null && (series.ItemsSource as List<ResultItem>)?.Count > 0).Any();
                    if (hasDataPoints)
                    {
                        this.ChartOverrideMessage = null;
                        this.countResultsChart.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.ChartOverrideMessage = "No data available to display";
                        this.countResultsChart.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // No series means either no results at all, which gets a message, or non-chart
                    // mode, where the message is cleared and the status list and time zones carry
                    // the information.
                    this.countResultsChart.Visibility = Visibility.Collapsed;
                    if (this.LatestResults == null || this.LatestResults.Any() == false)
                    {
                        this.ChartOverrideMessage = "No results to display";
                    }
                    else
                    {
                        this.ChartOverrideMessage = null;
                    }
                }

                // Starts a poll whenever cancelled, unfinished or failed counts are listed. The
                // IsEnabled check leaves an already running timer alone.
                if (this.CountResultStatusList.Any() && !_autoRefreshTimer.IsEnabled)
                {
                    _autoRefreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                throw WidgetPelneRexException.FailedToUpdateTheChartWithTheLatestSeriesData(ex);
            }
        }

        private bool _isChartVisible;
        public bool IsChartVisible
        {
            get
            {
                return _isChartVisible;
            }
            set
            {
                if (_isChartVisible == value)
                    return;

                _isChartVisible = value;
                RaisePropertyChanged("IsChartVisible");
            }
        }

        /// <summary>
        /// The cloned series from the last completed fetch, with their results attached; null after
        /// a failed fetch. The chart and the clipboard copy both read it.
        /// </summary>
        private OrderedCollection<CountResultSeries> _latestResults;
        public OrderedCollection<CountResultSeries> LatestResults
        {
            get
            {
                return _latestResults;
            }
            set
            {
                if (_latestResults == value)
                    return;

                _latestResults = value;
                RaisePropertyChanged("LatestResults");
            }
        }

        /// <summary>
        /// Text explaining an empty chart, set by UpdateChartData and OnDashboardContextChanged;
        /// null when there is data to show.
        /// </summary>
        private string _ChartOverrideMessage;
        public string ChartOverrideMessage
        {
            get
            {
                return _ChartOverrideMessage;
            }
            set
            {
                if (_ChartOverrideMessage == value)
                    return;

                _ChartOverrideMessage = value;
                RaisePropertyChanged("ChartOverrideMessage");
            }
        }

        /// <summary>
        /// One entry per series whose last result was cancelled, in progress, queued or failed. It
        /// is rebuilt on each redraw and decides whether the timer polls again.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<CountResultStatusInfo> _countResultStatusList;
        public System.Collections.ObjectModel.ObservableCollection<CountResultStatusInfo> CountResultStatusList
        {
            get
            {
                return _countResultStatusList;
            }
            set
            {
                if (_countResultStatusList == value)
                    return;

                _countResultStatusList = value;
                RaisePropertyChanged("CountResultStatusList");
            }
        }

        /// <summary>
        /// A localized heading plus one line per series time zone; null when no zones were
        /// collected or there are no results.
        /// </summary>
        private string _TimeZoneInformation;
        public string TimeZoneInformation
        {
            get
            {
                return _TimeZoneInformation;
            }
            set
            {
                if (_TimeZoneInformation == value)
                    return;

                _TimeZoneInformation = value;
                RaisePropertyChanged("TimeZoneInformation");
            }
        }

        private List<ChartPalette> _availablePalettes;
        public List<ChartPalette> AvailablePalettes
        {
            get
            {
                return _availablePalettes;
            }
            set
            {
                if (_availablePalettes == value)
                    return;

                _availablePalettes = value;
                RaisePropertyChanged("AvailablePalettes");
            }
        }

        public IEnumerable<AggregateFunction> SupportedAggregates
        {
            get
            {
                return new List<AggregateFunction>
                {
                    AggregateFunction.Sum,
                    AggregateFunction.Average,
                    AggregateFunction.Min,
                    AggregateFunction.Max,
                    AggregateFunction.Count
                };
            }
        }

        /// <summary>
        /// Weekly isn't in this list, although the fetch, axis and date-parsing code in this
        /// control also handle it.
        /// </summary>
        public IEnumerable<ReportFrequency> SupportedReportFrequencies
        {
            get
            {
                return new List<ReportFrequency>
                {
                    ReportFrequency.Hourly,
                    ReportFrequency.Daily,
                    ReportFrequency.Monthly
                };
            }
        }

        #region Chart events and commands

        /// <summary>
        /// e.CanExecute stays false unless a branch sets it. Each recognized command returns once
        /// it has decided.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // First check if the user supplied the new item to all the new item commands
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    var addCommand = e.Parameter as string;
                    if (addCommand != null)
                    {
                        if (addCommand == "rule")
                        {
                            // At most six rule series: with 5 existing the add is enabled, with 6
                            // it is disabled.
                            if (this.ThisWidget != null &&
                                this.ThisWidget.CountResultSeriesList.Count < 6)
                            {
                                e.CanExecute = true;
                            }
                            return;
                        }
                        else if (addCommand == "indicator")
                        {
                            // Indicator lines have the same six-item limit as rule series.
                            if (this.ThisWidget != null &&
                                this.ThisWidget.ChartIndicatorLines.Count < 6)
                            {
                                e.CanExecute = true;
                            }
                            return;
                        }
                    }
                }

                // Check if the user supplied a countResultsChart series to remove
                if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // Removal needs only the right parameter type; this check doesn't confirm the
                    // item is in a list.
                    if (e.Parameter is CountResultSeries ||
                        e.Parameter is ChartIndicatorLine)
                    {
                        e.CanExecute = true;
                        return;
                    }
                }

                // Check if the user supplied an item for the promote command
                if (e.Command == ResonanceCommands.PromoteItem)
                {
                    if (e.Parameter is CountResultSeries series)
                    {
                        // Whether an item can move is decided by the collection that holds it.
                        e.CanExecute = this.ThisWidget.CountResultSeriesList.CanPromote(series);
                        return;
                    }
                    else if (e.Parameter is ChartIndicatorLine chartIndicatorLine)
                    {
                        e.CanExecute = this.ThisWidget.ChartIndicatorLines.CanPromote(chartIndicatorLine);
                        return;
                    }
                }

                // Check if the user supplied an item for the demote command
                if (e.Command == ResonanceCommands.DemoteItem)
                {
                    if (e.Parameter is CountResultSeries || e.Parameter is ChartIndicatorLine)
                    {
                        if (e.Parameter is CountResultSeries series)
                        {
                            e.CanExecute = this.ThisWidget.CountResultSeriesList.CanDemote(series);
                            return;
                        }
                        else if (e.Parameter is ChartIndicatorLine indicatorLine)
                        {
                            e.CanExecute = this.ThisWidget.ChartIndicatorLines.CanDemote(indicatorLine);
                            return;
                        }
                    }
                }

                // Requires both a UIElement source and an indicator line, the two values Executed
                // casts before opening the popup.
                if (e.Command == ResonanceCommands.ShowColorChooser && e.OriginalSource is UIElement && e.Parameter is ChartIndicatorLine)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // First check if the user supplied the new item to all the new item commands
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    var addCommand = e.Parameter as string;
                    if (addCommand != null)
                    {
                        if (addCommand == "rule")
                        {
                            // A new empty series is added and selected. CountResultSeriesList is
                            // the name OnWidgetPropertyChanged answers with a new fetch.
                            var newItem = new CountResultSeries();
                            this.ThisWidget.CountResultSeriesList.Add(newItem);
                            this.ThisWidget.CountResultSeriesList.SelectItem(newItem);
                            this.ThisWidget.RaisePropertyChanged(nameof(this.ThisWidget.CountResultSeriesList));
                            return;
                        }
                        else if (addCommand == "indicator")
                        {
                            // The unique name is based on the localized Indicator label among the
                            // existing lines, and every new line starts with the first standard
                            // color.
                            string uniqueName = CollectionHelper.GetUniqueName(Globalization.Shared.Indicator, this.ThisWidget.ChartIndicatorLines, true, false);
                            var newLine = new ChartIndicatorLine { Name = uniqueName };
                            newLine.SetLineColor(UIHelper.StandardColors[0].FillColor);
                            this.ThisWidget.ChartIndicatorLines.Add(newLine);
                            this.ThisWidget.ChartIndicatorLines.SelectItem(newLine);
                            this.ThisWidget.RaisePropertyChanged(nameof(this.ThisWidget.ChartIndicatorLines));
                            return;
                        }
                    }
                }

                // Check if the user supplied a countResultsChart series to remove
                if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (e.Parameter is CountResultSeries series)
                    {
                        this.ThisWidget.CountResultSeriesList.Remove(series);
                        this.ThisWidget.RaisePropertyChanged(nameof(this.ThisWidget.CountResultSeriesList));
                        return;
                    }
                    else if (e.Parameter is ChartIndicatorLine chartIndicatorLine)
                    {
                        // Indicator removal doesn't return, but the remaining checks test other
                        // commands, so nothing more runs.
                        this.ThisWidget.ChartIndicatorLines.Remove(chartIndicatorLine);
                        this.ThisWidget.RaisePropertyChanged(nameof(this.ThisWidget.ChartIndicatorLines));
                    }
                }

                // Check if the user supplied an item for the promote command
                if (e.Command == ResonanceCommands.PromoteItem)
                {
                    if (e.Parameter is CountResultSeries series)
                    {
                        this.ThisWidget.CountResultSeriesList.PromoteObject(series);
                        this.ThisWidget.RaisePropertyChanged(nameof(this.ThisWidget.CountResultSeriesList));
                        return;
                    }
                    else if (e.Parameter is ChartIndicatorLine chartIndicatorLine)
                    {
                        this.ThisWidget.ChartIndicatorLines.PromoteObject(chartIndicatorLine);
                        this.ThisWidget.RaisePropertyChanged(nameof(this.ThisWidget.ChartIndicatorLines));
                    }
                }

                // Check if the user supplied an item for the demote command
                if (e.Command == ResonanceCommands.DemoteItem)
                {
                    if (e.Parameter is CountResultSeries series)
                    {
                        this.ThisWidget.CountResultSeriesList.DemoteObject(series);
                        this.ThisWidget.RaisePropertyChanged(nameof(this.ThisWidget.CountResultSeriesList));
                        return;
                    }
                    else if (e.Parameter is ChartIndicatorLine chartIndicatorLine)
                    {
                        this.ThisWidget.ChartIndicatorLines.DemoteObject(chartIndicatorLine);
                        this.ThisWidget.RaisePropertyChanged(nameof(this.ThisWidget.ChartIndicatorLines));
                    }
                }

                if (e.Command == ResonanceCommands.ShowColorChooser)
                {
                    // The casts rely on CanExecute having checked the source and parameter types.
                    this.Control_ShowColorChooser((UIElement)e.OriginalSource, (ChartIndicatorLine)e.Parameter);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        private void Control_ShowColorChooser(UIElement placementTarget, ChartIndicatorLine indicatorLine)
        {
            try
            {
                // The popup's DataContext records which line is being edited;
                // colorChooser_ColorClicked reads it back when a color is picked.
                this.colorChooserPopup.PlacementTarget = placementTarget;
                this.colorChooserPopup.DataContext = indicatorLine;
                this.colorChooser.SelectedValue = indicatorLine.GetLineColor();
                this.colorChooserPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                throw WidgetPelneRexException.FailedToShowTheColorChooserForTheSelectedIndicatorLine(ex);
            }
        }

        private void countResultsChart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                var current = e.GetPosition(this.countResultsChart);
                // The trackball is added lazily on the first mouse move after the chart is built
                // or cleared. The flag keeps this path to one behavior, and the subscription lets
                // the header be formatted.
                if (_isChartTrackBallAdded == false && _lastChartMousePosition != current)
                {
                    _lastChartMousePosition = current;
                    var track = new ChartTrackBallBehavior
                    {
                        ShowIntersectionPoints = true,
                        ShowTrackInfo = true
                    };
                    track.TrackInfoUpdated += countResultsChartTrackBallBehavior_TrackInfoUpdated;
                    this.countResultsChart.Behaviors.Add(track);
                    _isChartTrackBallAdded = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        private void countResultsChartTrackBallBehavior_TrackInfoUpdated(object sender, TrackBallInfoEventArgs e)
        {
            try
            {
                // The header shows the closest point's date formatted for the frequency; hourly
                // uses a 12-hour clock with AM/PM. A DatePoint that doesn't match the format
                // throws into the catch.
                if (e.Context.ClosestDataPoint != null && e.Context.ClosestDataPoint.DataPoint.DataItem is ResultItem)
                {
                    DateTime parsedTime;
                    var pointInfo = e.Context.ClosestDataPoint.DataPoint.DataItem as ResultItem;
                    switch (this.ThisWidget.ReportFrequency)
                    {
                        case ReportFrequency.Hourly:
                            parsedTime = DateTime.ParseExact(pointInfo.DatePoint.ToString(), "yyyyMMddHH", CultureInfo.InvariantCulture);
                            e.Header = parsedTime.ToString("MMM dd yyyy hh:mm:ss tt");
                            break;
                        case ReportFrequency.Daily:
                        case ReportFrequency.Weekly:
                            parsedTime = DateTime.ParseExact(pointInfo.DatePoint.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture);
                            e.Header = parsedTime.ToString("MMM dd yyyy");
                            break;
                        case ReportFrequency.Monthly:
                            parsedTime = DateTime.ParseExact(pointInfo.DatePoint.ToString(), "yyyyMM", CultureInfo.InvariantCulture);
                            e.Header = parsedTime.ToString("MMM yyyy");
                            break;
                        default:
                            e.Header = null;
                            break;
                    }
                }
                else
                {
                    // When no point is found, or the point's item isn't a ResultItem, no header is
                    // shown.
                    e.Header = null;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        #endregion

        #region Chart series and indicator lines viewer events and commands

        private void legendItem_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                var source = (e.OriginalSource as FrameworkElement);
                if (source != null)
                {
                    var series = source.DataContext as CountResultSeries;
                    if (series != null)
                    {
                        // Loads the stored rule of the series under the pointer and makes it the
                        // context menu's DataContext. The wait cursor covers the lookup, and the
                        // finally resets it.
                        if (series.FileStorageItemID.HasValue == true)
                        {
                            Mouse.OverrideCursor = Cursors.Wait;
                            FileStorageItem retrievedItem = StorageItemHelper.GetFileStorageItem(this.CurrentSession, series.FileStorageItemID.Value);

                            FrameworkElement senderElement = sender as FrameworkElement;
                            if (senderElement != null && senderElement.ContextMenu != null)
                            {
                                senderElement.ContextMenu.DataContext = retrievedItem;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void StorageItemChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                var element = e.OriginalSource as FrameworkElement;
                var model = element?.DataContext as CountResultSeries;

                if (model != null)
                {
                    // Choosing an item renames the series after it and loads the object to decide
                    // whether aggregates are allowed; only database rules allow them.
                    var storageItem = e.NewValue as FileStorageItem;
                    if (storageItem != null)
                    {
                        model.DisplayName = storageItem.Name;
                        Mouse.OverrideCursor = Cursors.Wait;
                        var item = ClientSessionHelper.CurrentSession.GetObject(storageItem);
                        var databaseRule = item as IDatabaseRule;
                        if (databaseRule != null)
                        {
                            model.IsAggregateAllowed = true;
                            // A database rule without a DatabaseID leaves the series' previous
                            // DatabaseID in place.
                            if (databaseRule.DatabaseID.HasValue)
                            {
                                model.DatabaseID = databaseRule.DatabaseID;
                            }
                        }
                        else
                        {
                            model.IsAggregateAllowed = false;
                        }
                    }
                    else
                    {
                        // Clearing the chooser resets the name, the aggregate permission and the
                        // database.
                        model.DisplayName = null;
                        model.IsAggregateAllowed = false;
                        model.DatabaseID = null;
                    }

                    (this.Widget as CountResultsWidget)?.RaisePropertyChanged("CountResultSeriesList");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void listViewElement_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focusing any element inside a row selects that row.
                UIHelper.SelectListRow((FrameworkElement)e.OriginalSource);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        private void aggregateFunctionColumn_ChosenDatabaseItemChanged(object sender, RoutedPropertyChangedEventArgs<ISerializor> e)
        {
            try
            {
                // A column change is reported as a change to the whole series list, the name
                // OnWidgetPropertyChanged answers with a new fetch.
                this.ThisWidget?.RaisePropertyChanged(nameof(this.ThisWidget.CountResultSeriesList));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        private void functionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Changing the aggregate function also triggers a new fetch through the
                // series-list property change.
                this.ThisWidget?.RaisePropertyChanged(nameof(this.ThisWidget.CountResultSeriesList));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        private void chartStyleComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A style change is reported as a series-list change, so it fetches again rather
                // than only redrawing.
                this.ThisWidget?.RaisePropertyChanged(nameof(this.ThisWidget.CountResultSeriesList));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checkbox changes on a series are reported the same way and trigger a new fetch.
                this.ThisWidget?.RaisePropertyChanged(nameof(this.ThisWidget.CountResultSeriesList));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        private void InfoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                var source = e.OriginalSource as FrameworkElement;
                if (source != null)
                {
                    // Series text edits start a new fetch; indicator text edits only redraw from
                    // the held results.
                    if (source.DataContext is CountResultSeries)
                    {
                        this.ThisWidget?.RaisePropertyChanged(nameof(this.ThisWidget.CountResultSeriesList));
                    }
                    else if (source.DataContext is ChartIndicatorLine)
                    {
                        this.ThisWidget?.RaisePropertyChanged(nameof(this.ThisWidget.ChartIndicatorLines));
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }

        private void colorChooser_ColorClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Applies the picked color to the line held in the popup's DataContext, then
                // closes the popup and raises ChartIndicatorLines for a redraw.
                if (this.colorChooserPopup.DataContext is ChartIndicatorLine)
                {
                    (this.colorChooserPopup.DataContext as ChartIndicatorLine).SetLineColor(this.colorChooser.SelectedValue);
                    this.colorChooserPopup.IsOpen = false;
                    this.colorChooserPopup.DataContext = null;
                    this.ThisWidget?.RaisePropertyChanged(nameof(this.ThisWidget.ChartIndicatorLines));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }


        private void indicatorValueEditor_OnValueChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            try
            {
                // Value edits redraw the indicator annotations without fetching results again.
                this.ThisWidget?.RaisePropertyChanged(nameof(this.ThisWidget.ChartIndicatorLines));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UILocations.Policy);
            }
        }
        #endregion
    }
}
