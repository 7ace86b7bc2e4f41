/*
 * Shows a chart of a channel's metric results over time, with a metric list the user can edit.
 * Refresh builds a ChannelOverviewArgs from the widget's settings and hands it to a
 * BackgroundWorker. The worker fetches results from ReportsService, or makes sample data in
 * preview mode. The completion handler stores the results on the widget and calls UpdateChart to
 * rebuild the chart series. Widget property changes, and the "ReportMetrics" notifications raised
 * by the command and element handlers, lead back into Refresh. A Refresh requested while one is
 * running only sets IsRefreshPending, and the completion handler replays it once the current run
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using PelneRex.Shared.Plugins;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using Telerik.Windows.Controls.ChartView;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Channels.Execution;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    [ResonancePlugin(
        "f3eecf72-d497-4618-b692-78ee5bbd2218",
        TitleKey = "PelneRex.Client.Globalization.Shared.ChannelOverview",
        DescriptionKey = "PelneRex.Client.Globalization.Shared.ViewAndCompareHistoricalChannelStateResults",
        IsAdministrationRequired = false,
        Type = "Widget",
        Icon = "/PelneRex.Client;component/images/widgets/channel_overview.png",
        XAMLFileName = "/PelneRex.Client;component/Widgets/ChannelOverviewWidgetControl.xaml",
        IsDocumentDatabaseEnabled = true)]
    public partial class ChannelOverviewWidgetControl : WidgetControl
    {
        #region Private Data Members

        /// <summary>
        /// True once a trackball behavior has been attached since the last chart rebuild.
        /// UpdateChart clears it when it strips the behaviors, and mainChart_MouseMove sets it when
        /// it adds a new one.
        /// </summary>
        private bool _isChartTrackBallAdded = false;
        /// <summary>
        /// Last pointer position over the chart, so a move event that reports the same spot does
        /// not attach a trackball.
        /// </summary>
        private Point _lastChartMousePosition = new Point(0, 0);

        const int MaxChartMetrics = 6;
        private List<ChartPalette> _availablePalettes;
        /// <summary>
        /// Cache behind AvailableChannels; it stays null until the first get loads it.
        /// </summary>
        private List<IChannel> _availableChannels;
        private ObservableCollection<ReportMetric> _availableReportMetrics;

        /// <summary>
        /// Workflow associations for the interaction in FilterOnInteractionID.
        /// UpdateAvailableWorkflowAssociations replaces it whenever that filter changes.
        /// </summary>
        private List<Interactions.InteractionWorkflowInfo> _availableWorkflowInfoList;

        /// <summary>
        /// Runs the results query off the UI thread. Refresh starts it only when IsBusy is false,
        /// so at most one query runs at a time.
        /// </summary>
        private BackgroundWorker _refreshWorker;
        /// <summary>
        /// Set when Refresh is called while a refresh is running or no widget is attached. The
        /// completion handler clears it and queues one more Refresh.
        /// </summary>
        private bool IsRefreshPending = false;
        /// <summary>
        /// Preview flag copied from the widget on the UI thread before the worker starts, so DoWork
        /// reads this field instead of the widget.
        /// </summary>
        private bool _isInPreviewMode = false;
        #endregion

        #region Constructor and Properties

        /// <summary>
        /// Constructor
        /// </summary>
        public ChannelOverviewWidgetControl()
            : base()
        {
            // Loads the XAML, which creates mainChart, horizontalAxis and the templates and
            // resources that UpdateChart looks up.
            InitializeComponent();

            // The worker is started from the UI thread, so RunWorkerCompleted comes back on that
            // thread and may touch controls. DoWork runs on a pool thread and must not touch them.
            this._refreshWorker = new BackgroundWorker();
            this._refreshWorker.DoWork += RefreshWorker_DoWork;
            this._refreshWorker.RunWorkerCompleted += RefreshWorker_RunWorkerCompleted;

            /*
             * Supports social sharing
             */
            this.IsShareSupported = true;

            // Palette presets offered in the editor; UpdateChart resolves the selected one by
            // name.
            this.AvailablePalettes = UIHelper.GetChartPalettePresets();

            // Starts empty; UpdateAvailableMetrics fills it from the selected channel.
            this.AvailableReportMetrics = new ObservableCollection<ReportMetric>();

            /*
             * Set defaults
             */
            this.SetCurrentValue(WidgetControl.IsAutoRefreshEnabledProperty, true);
            // SetCurrentValue changes the effective value without replacing a binding or local
            // value, so saved or bound settings still win. The default is auto-refresh once an
            // hour.
            this.SetCurrentValue(WidgetControl.AutoRefreshIntervalProperty, TimeSpan.FromMinutes(60));
        }

        /// <summary>
        /// Typed view of Widget; null when no widget is attached or it is some other type.
        /// </summary>
        private ChannelOverviewWidget ThisWidget
        {
            get
            {
                return this.Widget as ChannelOverviewWidget;
            }
        }

        /// <summary>
        /// Palette presets; the setter raises a change only when the list reference changes.
        /// </summary>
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

        /// <summary>
        /// Enabled channels sorted by name. The first get loads them from the session's Channels
        /// collection and later gets return the cached list. Setting null makes the next get load
        /// them again.
        /// </summary>
        public List<IChannel> AvailableChannels
        {
            get
            {
                if (_availableChannels == null)
                {
                    var allChannels = ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels), false) as Channels;
                    _availableChannels = allChannels.Where(channel => channel.IsDisabled == false).OrderBy(channel => channel.Name).ToList();
                }
                return _availableChannels;
            }
            set
            {
                if (_availableChannels == value)
                {
                    return;
                }

                _availableChannels = value;
                RaisePropertyChanged("AvailableChannels");
            }
        }

        /// <summary>
        /// Metrics the selected channel can report; AddNewItem picks from this list in its order.
        /// </summary>
        public ObservableCollection<ReportMetric> AvailableReportMetrics
        {
            get
            {
                return this._availableReportMetrics;
            }
            set
            {
                if (this._availableReportMetrics == value)
                    return;
                this._availableReportMetrics = value;
                RaisePropertyChanged("AvailableReportMetrics");
            }
        }

        /// <summary>
        /// Workflow associations offered for the current interaction filter; replaced as a whole,
        /// never edited in place.
        /// </summary>
        public List<Interactions.InteractionWorkflowInfo> AvailableWorkflowInfoList
        {
            get
            {
                return this._availableWorkflowInfoList;
            }
            set
            {
                if (this._availableWorkflowInfoList == value)
                {
                    return;
                }

                this._availableWorkflowInfoList = value;
                RaisePropertyChanged("AvailableWorkflowInfoList");
            }
        }
        #endregion

        #region WidgetControl Overrides

        public override string DisplayName
        {
            get
            {
                return Client.Globalization.Shared.ChannelOverview;
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelOverviewWidget);
            }
        }

        /// <summary>
        /// Default object for a newly added widget: localized title and normal size, with no
        /// channel or metrics yet.
        /// </summary>
        public override PelneRex.Shared.Serialization.ISerializor CreateNewObjectInstance()
        {
            return new ChannelOverviewWidget { Title = Client.Globalization.Shared.ChannelOverview, WidgetSize = Shared.Personalization.WidgetSize.Normal };
        }

        /// <summary>
        /// Starts an asynchronous reload of the chart data. When no channel or no metric is chosen,
        /// it empties the chart on the spot instead.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                // Only one refresh runs at a time. If one is already in flight, or no widget is
                // attached, the request is parked in IsRefreshPending.
                if (this.ThisWidget != null && !this.IsRefreshing && this._refreshWorker.IsBusy == false)
                {
                    if (this.ThisWidget.Channel != null && this.ThisWidget.ReportMetrics.Any())
                    {
                        // The refresh time is stamped when the query starts, not when the results
                        // arrive.
                        this.SetCurrentValue(WidgetControl.LastAutoRefreshTimeProperty, DateTime.Now);
                        this.IsRefreshing = true;
                        // EndDate is the configured DateEnd only in SpecificDays mode with
                        // UseDateRange set; otherwise it is the current moment.
                        var parameters = new ChannelOverviewArgs
                        {
                            ChannelID = this.ThisWidget.Channel.ID,
                            EndDate = ((this.ThisWidget.DisplayMode == Analyze.ChartWidgetDisplayMode.SpecificDays && this.ThisWidget.UseDateRange) ? this.ThisWidget.DateEnd : DateTime.Now),
                            InteractionID = this.ThisWidget.FilterOnInteractionID,
                            OfferID = this.ThisWidget.FilterOnOfferID,
                            WorkflowAssociationID = this.ThisWidget.FilterOnWorkflowAssociationID,
                            IsFilteredOnSingleChannel = this.ThisWidget.FilterResultsOnSpecificChannel,
                            ReportingMetrics = this.ThisWidget.ReportMetrics.Select(m => m.ReportMetric).ToList()
                        };

                        if (this.ThisWidget.DisplayMode == Analyze.ChartWidgetDisplayMode.SpecificDays)
                        {
                            // Without a date range, the window is MaxChartPoints calendar days
                            // ending today. For example, MaxChartPoints 7 gives Today.AddDays(-6),
                            // which is seven days counting today.
                            parameters.StartDate = this.ThisWidget.UseDateRange ? this.ThisWidget.DateStart : DateTime.Today.AddDays(0 - (this.ThisWidget.MaxChartPoints - 1));
                        }
                        else
                        {
                            // Any mode other than SpecificDays queries from midnight today only.
                            parameters.StartDate = DateTime.Today;
                        }

                        _isInPreviewMode = this.ThisWidget.IsInPreviewMode;

                        // ChannelOverviewArgs is built on the UI thread, so DoWork does not read
                        // the widget.
                        _refreshWorker.RunWorkerAsync(parameters);
                    } else
                    {
                        // With nothing to query, the results are cleared and UpdateChart finds no
                        // series, so it collapses the chart.
                        this.ThisWidget.LatestResults = null;
                        this.UpdateChart();
                    }
                } else
                {
                    this.IsRefreshPending = true;
                }
            }
            catch(Exception e)
            {
                // Resets the flag before rethrowing, so a later Refresh is not blocked by the
                // guard above.
                this.IsRefreshing = false;
                throw Client.Exceptions.WidgetUserException.FailedToRefreshCountResultsWidget(e);
            }
        }

        /// <summary>
        /// Runs when a different widget object is attached. It sets the widget's edit and header
        /// flags, loads the workflow list for its interaction filter, starts a refresh and asks the
        /// parent panel to update. Any error is reported through the UI handler rather than thrown.
        /// </summary>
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
                UpdateAvailableWorkflowAssociations();
                this.Refresh();

                this.ForceParentPanelUpdate(true);
            }
            catch (Exception e)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
            }
        }

        /// <summary>
        /// Reacts to edits of the widget's settings. A change to any rendering or filtering
        /// property starts a refresh, and the command and element handlers raise "ReportMetrics" to
        /// use this path.
        /// </summary>
        protected override void OnWidgetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                /*
                 * Perform a refresh when we change parameters relating to the
                 * rendering or filtering of the results
                 */
                if (e.PropertyName == "ReportMetrics" ||
                    e.PropertyName == "MaxChartPoints" ||
                    e.PropertyName == "PaletteName" ||
                    e.PropertyName == "DisplayMode" ||
                    e.PropertyName == "FilterOnInteractionID" ||
                    e.PropertyName == "FilterOnWorkflowAssociationID" ||
                    e.PropertyName == "FilterOnOfferID" ||
                    e.PropertyName == "UseDateRange" ||
                    e.PropertyName == "DateStartUTC" ||
                    e.PropertyName == "DateEndUTC" ||
                    e.PropertyName == "AreLegendsCumulative" ||
                    e.PropertyName == "FilterResultsOnSpecificChannel")
                {
                    this.Refresh();
                }

                // The workflow choices depend on the interaction, so a new interaction filter
                // reloads them.
                if (e.PropertyName == "FilterOnInteractionID")
                {
                    UpdateAvailableWorkflowAssociations();
                }

                // The filter reload above runs before the base handling here.
                HandleWidgetPropertyChanged(e);
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }


        public override bool CanCopyDataToClipboard
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Copies the latest results as tab-separated text. The header row is "Date" followed by
        /// each metric's name. Then there is one row per distinct timestamp, with one cell per
        /// metric in the same order as the header.
        /// </summary>
        public override bool CopyDataToClipboard()
        {
            try
            {
                if (this.CanCopyDataToClipboard)
                {
                    // Null or empty results copy nothing and report false.
                    if (!(this.ThisWidget.LatestResults?.Any() ?? false)) return false;
                    const string lineItemEnd = "\t";
                    const string lineEnd = "\r\n";

                    var allData = new StringBuilder(128);
                    allData.Append("Date");
                    foreach (var metric in this.ThisWidget.LatestResults)
                    {
                        allData.Append(lineItemEnd);
                        allData.Append(metric.FulfillmentMetric.Name);
                    }

                    var dataBlock = new StringBuilder(128);
                    // Each metric's timestamps are sorted and then appended in turn, and Distinct
                    // keeps first appearances. So rows follow metric order: if the first metric
                    // has days 2 and 3 and the second has days 1 and 3, the rows come out 2, 3, 1.
                    foreach (var date in this.ThisWidget.LatestResults.SelectMany(stateResults => stateResults.Results.OrderBy(result => result.ResultTimestamp).Select(result => result.ResultTimestamp)).Distinct())
                    {
                        dataBlock.Append(date.ToShortDateString());
                        // add in each value here
                        foreach (var fullFillment in this.ThisWidget.LatestResults)
                        {
                            dataBlock.Append(lineItemEnd);
                            // A metric with no result at this timestamp leaves its cell empty, but
                            // the tab before it keeps the columns aligned.
                            var match = fullFillment.Results.FirstOrDefault(result => result.ResultTimestamp == date);
                            if (match != null)
                            {
                                // "#0.##" gives at most two decimals and at least one integer
                                // digit: 12.345 becomes "12.35" and 0.5 becomes "0.5".
                                dataBlock.AppendFormat("{0:#0.##}",match.Value);
                            }
                        }
                        dataBlock.Append(lineEnd);
                    }
                    allData.Append(lineEnd);
                    allData.Append(dataBlock);
                    System.Windows.Clipboard.SetText(allData.ToString());
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
                return false;
            }
        }

        #endregion

        #region Event Handlers

        #region Background Worker

        /// <summary>
        /// Runs on the worker thread. If the argument is not a ChannelOverviewArgs, Result stays
        /// null and the completion handler shows an empty chart.
        /// </summary>
        void RefreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var listDetails = (e.Argument as ChannelOverviewArgs);
            if (listDetails != null)
            {
                if (_isInPreviewMode)
                {
                    // create fake example data
                    var fakeResults = new List<FulfillmentStateResults>();
                    // A fixed seed makes every preview draw the same sample values.
                    var fakeSeeder = new Random(1108);
                    var referenceDate = DateTime.Today;
                    // The preview gives each non-null metric 11 daily points, from ten days ago
                    // through today. Next(10, 100) returns values from 10 to 99, since its upper
                    // bound is exclusive.
                    foreach (var metric in listDetails.ReportingMetrics)
                    {
                        if (metric != null)
                        {
                            var fakedResult = new FulfillmentStateResults() { FulfillmentMetric = new Process.Interactions.FulfillmentMetric() { Name = metric.Name } };
                            for (var weekday = 10; weekday > -1; weekday--)
                            {
                                var tempDate = referenceDate.AddDays(0 - weekday);
                                fakedResult.Results.Add(new AggregatedStateResult() { ResultTimestamp = tempDate, Value = fakeSeeder.Next(10, 100) });
                            }
                            fakeResults.Add(fakedResult);
                        }
                    }
                    e.Result = fakeResults;
                }
                else
                {
                    // Live path: the channel, date window, filters and metrics in
                    // ChannelOverviewArgs drive the service query.
                    e.Result = ReportsService.GetChannelOverviewResults(listDetails);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork finishes or throws. If DoWork threw, reading e.Result
        /// throws, and the catch below reports the error.
        /// </summary>
        void RefreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Set the results
                var results = e.Result as List<FulfillmentStateResults>;
                // Any result that is not a list of FulfillmentStateResults is stored as an empty
                // list, so UpdateChart always gets a non-null list here.
                if (results != null)
                {
                    this.ThisWidget.LatestResults = results;
                }
                else
                {
                    this.ThisWidget.LatestResults = new List<FulfillmentStateResults>();
                }

                // Update UI
                this.UpdateChart();
            }
            catch (Exception ex)
            {
                this.IsRefreshing = false;
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Refresh CanExecuted methods
                CommandManager.InvalidateRequerySuggested();

                // Check for pending refresh
                if (this.IsRefreshPending)
                {
                    this.IsRefreshPending = false;
                    // The replay is queued on the dispatcher instead of being called here. It then
                    // runs after IsRefreshing is reset below, so Refresh's guard lets it through
                    // instead of parking it again.
                    this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        this.Refresh();
                    }));
                }
                else
                {
                    this.IsRefreshing = false;
                }

                this.IsRefreshing = false;
            }
        }
        #endregion

        #region Command Events
        /// <summary>
        /// Enables the list commands. Any case that does not set e.CanExecute leaves it false,
        /// which disables the command.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // A metric can be added only after a channel is chosen and while fewer than
                    // six metrics are on the chart.
                    if (this.ThisWidget?.Channel != null && this.ThisWidget.ReportMetrics.Count < 6)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem && e.Parameter is ReportMetricSeries)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.PromoteItem && e.Parameter is ReportMetricSeries)
                {
                    if (this.ThisWidget != null)
                    {
                        // Promote and demote depend on the item's position in the list, which the
                        // collection decides.
                        e.CanExecute = this.ThisWidget.ReportMetrics.CanPromote(e.Parameter as ReportMetricSeries);
                    }
                }
                else if (e.Command == ResonanceCommands.DemoteItem && e.Parameter is ReportMetricSeries)
                {
                    if (this.ThisWidget != null)
                    {
                        e.CanExecute = this.ThisWidget.ReportMetrics.CanDemote(e.Parameter as ReportMetricSeries);
                    }
                }
                else if (e.Command == ResonanceCommands.ClearItem)
                {
                    // Clearing is offered only while a workflow association filter is set.
                    if (this.ThisWidget?.FilterOnWorkflowAssociationID != null)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Carries out the list commands. Each one that changes ReportMetrics raises
        /// "ReportMetrics", so OnWidgetPropertyChanged starts a refresh.
        /// </summary>
        private void CommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    var foundEmptyMetric = false;
                    // Adds the first metric, in AvailableReportMetrics order, that the widget does
                    // not hold yet. Only one is added per command.
                    foreach (var metric in AvailableReportMetrics)
                    {
                        if (!this.ThisWidget.ContainsMetric(metric))
                        {
                            this.ThisWidget.AddMetric(metric);
                            foundEmptyMetric = true;
                            break;
                        }
                    }

                    if (foundEmptyMetric)
                    {
                        this.ThisWidget.RaisePropertyChanged("ReportMetrics");
                    } else
                    {
                        UIHelper.SetStatusBarText("There are no more unique metrics to add to the chart");
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem && e.Parameter is ReportMetricSeries)
                {
                    var targetReport = e.Parameter as ReportMetricSeries;

                    var isModified = false;
                    // Raises the change only when the series was actually in the list, so a stale
                    // parameter causes no refresh.
                    if (this.ThisWidget.ReportMetrics.Contains(targetReport))
                    {
                        this.ThisWidget.ReportMetrics.Remove(targetReport);
                        isModified = true;
                    }

                    if (isModified)
                    {
                        this.ThisWidget.RaisePropertyChanged("ReportMetrics");
                    }
                }
                else if (e.Command == ResonanceCommands.PromoteItem)
                {
                    this.ThisWidget.ReportMetrics.PromoteObject(e.Parameter as ReportMetricSeries);
                    this.ThisWidget.RaisePropertyChanged("ReportMetrics");
                }
                else if (e.Command == ResonanceCommands.DemoteItem)
                {
                    this.ThisWidget.ReportMetrics.DemoteObject(e.Parameter as ReportMetricSeries);
                    this.ThisWidget.RaisePropertyChanged("ReportMetrics");
                } else if (e.Command == ResonanceCommands.ClearItem)
                {
                    // Clears the workflow association filter; the CanExecute rule above then
                    // disables this command until a filter is set again.
                    this.ThisWidget.FilterOnWorkflowAssociationID = null;
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region Chart Events
        /// <summary>
        /// Rebuilds every chart series from LatestResults. It first drops the trackball behaviors
        /// so they are not kept alongside series that no longer exist.
        /// </summary>
        private void UpdateChart()
        {
            try
            {
                var chartTrackBallBehaviors = this.mainChart.Behaviors.Where(behavior => behavior is ChartTrackBallBehavior).Select(behavior => behavior as ChartTrackBallBehavior).ToList();
                foreach (var chartTrackBallBehavior in chartTrackBallBehaviors)
                {
                    // Unhooks the handler before removal so a removed behavior does not keep the
                    // handler attached.
                    chartTrackBallBehavior.TrackInfoUpdated -= countResultsChartTrackBallBehavior_TrackInfoUpdated;
                    this.mainChart.Behaviors.Remove(chartTrackBallBehavior);
                }
                // Lets the next mouse move attach a fresh trackball to the new series.
                this._isChartTrackBallAdded = false;
                this.mainChart.Series.Clear();

                if (this.ThisWidget.LatestResults != null && this.ThisWidget.ReportMetrics != null)
                {
                    // update chart with retrievedAggregatedResultsList.  replacing data series items.
                    var dataIndex = 0;
                    // One series per result set whose metric name matches a metric on the widget.
                    foreach (var stateResults in this.ThisWidget.LatestResults)
                    {
                        // these presets only have 6, but it needs to be able to handle more, so we use the modulo
                        PaletteEntry currentPaletteEntry;
                        // Uses the chart's own palette when one is set, else the preset named by
                        // PaletteName. The index wraps: with six entries, the seventh result takes
                        // entry 0.
                        if (this.mainChart.Palette == null)
                        {
                            var realPalette = UIHelper.GetChartPaletteFromName(this.ThisWidget.PaletteName);
                            currentPaletteEntry = realPalette.GlobalEntries[dataIndex++ % realPalette.GlobalEntries.Count];
                        }
                        else
                        {
                            var realPalette = this.mainChart.Palette;
                            currentPaletteEntry = realPalette.GlobalEntries[dataIndex++ % realPalette.GlobalEntries.Count];
                        }

                        // dataIndex has already been advanced, so a skipped result still uses up a
                        // colour and each result keeps the colour of its position.
                        var matchingReportMetric = this.ThisWidget.ReportMetrics.Where(reportMetric => stateResults.FulfillmentMetric != null && reportMetric.Name.Equals(stateResults.FulfillmentMetric.Name)).FirstOrDefault();
                        if (matchingReportMetric == null)
                        {
                            continue;
                        }

                        CategoricalSeries targetChartSeries;
                        // Line, Area, Spline and SplineArea map to their series types, and any
                        // other style is drawn as bars using the template and palette fill.
                        switch (matchingReportMetric.ChartSeriesStyle)
                        {
                            case Analyze.ReportChartSeriesStyle.Line:
                                targetChartSeries = new LineSeries();
                                break;
                            case Analyze.ReportChartSeriesStyle.Area:
                                targetChartSeries = new AreaSeries();
                                break;
                            case Analyze.ReportChartSeriesStyle.Spline:
                                targetChartSeries = new SplineSeries();
                                break;
                            case Analyze.ReportChartSeriesStyle.SplineArea:
                                targetChartSeries = new SplineAreaSeries();
                                break;
                            default:
                                var barSeries = new BarSeries();
                                barSeries.PointTemplate = this.FindResource("BarSeriesPointTemplate") as DataTemplate;
                                barSeries.Background = currentPaletteEntry.Fill;
                                targetChartSeries = barSeries;
                                break;
                        }

                        // The cumulative setting is applied only in SpecificDays mode.
                        if (this.ThisWidget.AreLegendsCumulative && this.ThisWidget.DisplayMode == Analyze.ChartWidgetDisplayMode.SpecificDays)
                        {
                            stateResults.CumulateLatestResult = true;
                        }

                        // Gives the metric entry its result set along with its series settings.
                        matchingReportMetric.LatestResults = stateResults;

                        var areaSeries = targetChartSeries as AreaSeries;
                        if (areaSeries != null)
                        {
                            areaSeries.StrokeThickness = 2;
                            areaSeries.Stroke = currentPaletteEntry.Fill;
                            var solidColorBrushFill = currentPaletteEntry.Fill as System.Windows.Media.SolidColorBrush;
                            if (solidColorBrushFill != null)
                            {
                                // The area is filled with a half-opacity copy of the solid colour
                                // so overlapping areas stay visible. Other brushes are used as
                                // they are.
                                areaSeries.Fill = new System.Windows.Media.SolidColorBrush(solidColorBrushFill.Color) { Opacity = 0.5 };
                            }
                            else
                            {
                                areaSeries.Fill = currentPaletteEntry.Fill;
                            }
                        }
                        else
                        {
                            var lineSeries = targetChartSeries as LineSeries;
                            if (lineSeries != null)
                            {
                                lineSeries.StrokeThickness = 2;
                            }
                        }

                        if (matchingReportMetric.UseSecondYAxis)
                        {
                            // The second axis is a LinearAxis declared in the control's resources;
                            // other series keep the chart's default axis.
                            targetChartSeries.VerticalAxis = this.Resources["SecondAxis"] as LinearAxis;
                        }
                        

                        targetChartSeries.DisplayName = stateResults.FulfillmentMetric.Name;
                        // Points are sorted by timestamp so the category axis reads in date order,
                        // then bound by property name to ResultTimestamp and Value.
                        var list = stateResults.Results.OrderBy(result => result.ResultTimestamp);
                        targetChartSeries.ItemsSource = list;
                        targetChartSeries.CategoryBinding = new PropertyNameDataPointBinding("ResultTimestamp");
                        targetChartSeries.ValueBinding = new PropertyNameDataPointBinding("Value");
                        targetChartSeries.TrackBallInfoTemplate = this.FindResource("TrackInfoTemplate") as DataTemplate;

                        targetChartSeries.TrackBallTemplate = this.FindResource("TrackBallTemplate") as DataTemplate;

                        var seriesLegendSettings = new SeriesLegendSettings()
                        {
                            Title = stateResults.FulfillmentMetric.Name,
                            MarkerGeometry = this.FindResource("LineSeriesLegendGeometry") as System.Windows.Media.RectangleGeometry
                        };

                        // Legend settings are set on whichever of the two series families this one
                        // belongs to.
                        var strokedSeries = targetChartSeries as CategoricalStrokedSeries;
                        if (strokedSeries != null)
                        {
                            strokedSeries.LegendSettings = seriesLegendSettings;
                        } else
                        {
                            var barSeries = targetChartSeries as BarSeries;
                            if (barSeries != null)
                            {
                                barSeries.LegendSettings = seriesLegendSettings;
                            }
                        }

                        // The chart accepts CartesianSeries, and every series built above is one.
                        this.mainChart.Series.Add(targetChartSeries as CartesianSeries);
                    }

                }
                if (this.mainChart.Series.Any() == true)
                {
                    bool hasBarSeries = this.mainChart.Series.Where(series => series is BarSeries).Any();
                    if (hasBarSeries)
                    {
                        // Padded plot mode leaves room at the axis ends so the first and last bars
                        // are not clipped; charts without bars plot right on the ticks.
                        this.horizontalAxis.PlotMode = Telerik.Charting.AxisPlotMode.OnTicksPadded;
                    } else
                    {
                        this.horizontalAxis.PlotMode = Telerik.Charting.AxisPlotMode.OnTicks;
                    }
                    this.mainChart.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    // An empty chart is collapsed rather than drawn with bare axes.
                    this.mainChart.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception e)
            {
                // Chart errors are wrapped and rethrown. Callers such as the completion handler
                // report them.
                throw Client.Exceptions.WidgetPelneRexException.FailedToUpdateTheChartWithTheLatestSeriesData(e);
            }
        }

        /// <summary>
        /// Attaches a trackball on the first real pointer movement after a rebuild. The flag stops
        /// duplicates, and the position check ignores move events where the pointer has not moved.
        /// </summary>
        private void mainChart_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                var currentChartMousePosition = e.GetPosition(this.mainChart);
                if (!this._isChartTrackBallAdded && this._lastChartMousePosition != currentChartMousePosition)
                {
                    this._lastChartMousePosition = currentChartMousePosition;
                    var countResultsChartTrackBallBehavior = new ChartTrackBallBehavior
                    {
                        ShowIntersectionPoints = true,
                        ShowTrackInfo = true
                    };

                    countResultsChartTrackBallBehavior.TrackInfoUpdated += countResultsChartTrackBallBehavior_TrackInfoUpdated;

                    this.mainChart.Behaviors.Add(countResultsChartTrackBallBehavior);
                    this._isChartTrackBallAdded = true;
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Sets the trackball header to the date of the nearest point. When there is no nearest
        /// point, the header is cleared.
        /// </summary>
        private void countResultsChartTrackBallBehavior_TrackInfoUpdated(object sender, Telerik.Windows.Controls.ChartView.TrackBallInfoEventArgs e)
        {
            try
            {
                var aggregatedStateResult = e.Context.ClosestDataPoint?.DataPoint.DataItem as AggregatedStateResult;
                if (aggregatedStateResult != null)
                {
                    e.Header = aggregatedStateResult.ResultTimestamp.ToString("MMM dd yyy");
                }
                else
                {
                    e.Header = null;
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region Refresh Available Metrics
        /// <summary>
        /// Replaces the metrics on offer with the selected channel's reporting metrics, or with an
        /// empty list when no channel is chosen.
        /// </summary>
        private void UpdateAvailableMetrics()
        {
            try
            {
                if (this.ThisWidget?.Channel != null)
                {
                    this.AvailableReportMetrics = new ObservableCollection<ReportMetric>(this.ThisWidget.Channel.GetReportingMetrics());
                } else
                {
                    this.AvailableReportMetrics = new ObservableCollection<ReportMetric>();
                }
            }
            catch (Exception e)
            {
                throw Client.Exceptions.WidgetPelneRexException.FailedToUpdateTheAvailableMetrics(e);
            }
        }
        #endregion

        #region Refresh Available Workflow Associations
        /// <summary>
        /// Loads the workflow associations for the interaction filter, or an empty list without
        /// one. The finally block resets the wait cursor even when the service call fails.
        /// </summary>
        private void UpdateAvailableWorkflowAssociations()
        {
            try
            {
                if (this.ThisWidget != null && this.ThisWidget.FilterOnInteractionID.HasValue)
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                    this.AvailableWorkflowInfoList = WorkflowService.GetWorkflowInfoForInteraction(this.ThisWidget.FilterOnInteractionID.Value);
                }
                else
                {
                    this.AvailableWorkflowInfoList = new List<Interactions.InteractionWorkflowInfo>();
                }
            }
            catch (Exception e)
            {
                throw Client.Exceptions.WidgetUserException.FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction(e);
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }
        #endregion

        /// <summary>
        /// Reloads the channel's metrics when the channel pick changes. When the widget has no
        /// metrics yet, or a previous channel was replaced, its metrics are reset to the new
        /// channel's defaults. A first pick that comes with saved metrics keeps them.
        /// </summary>
        private void channelPopupPanelComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                if (this.ThisWidget.Channel != null)
                {
                    this.UpdateAvailableMetrics();

                    if (this.ThisWidget.ReportMetrics.Any() == false
                        || e.RemovedItems.Count > 0)
                    {
                        this.ThisWidget.ReportMetrics.Clear();

                        foreach (var metric in this.AvailableReportMetrics.Where(m => m.IsDefault))
                        {
                            this.ThisWidget.AddMetric(metric);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void interactionChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<Shared.Storage.IStorageItem> e)
        {

        }

        /// <summary>
        /// Selects the list row that holds the focused element, so editing a cell also selects its
        /// row.
        /// </summary>
        private void listViewElement_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                UIHelper.SelectListRow(e.OriginalSource as System.Windows.FrameworkElement);
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region Element Events
        /// <summary>
        /// A checkbox in the metric list edits a series setting in place, so "ReportMetrics" is
        /// raised to start a refresh.
        /// </summary>
        private void CheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                this.ThisWidget?.RaisePropertyChanged("ReportMetrics");
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same as CheckBox_Checked: a combo box change in a metric row raises "ReportMetrics" so
        /// the chart is rebuilt with the new setting.
        /// </summary>
        private void listViewComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                this.ThisWidget?.RaisePropertyChanged("ReportMetrics");
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion
    }
}
