/*
 * A dashboard widget control that runs an analysis for a chart definition and shows the result as
 * a bar chart, a pie chart or a heat map. Refresh takes a snapshot of the widget and loads the
 * attribute, crosstab, function and filter objects. It then fetches results, either from a
 * persisted execution or from a new analysis job, and picks a result summary. Assigning that
 * summary redraws the chart through UpdateChartData and UpdateChartControl. Dashboard context can
 * narrow the chart with an extra filter or an execution key, and the configuration-panel handlers
 * keep the widget's stored IDs and allowed aggregations in step with the user's choices.
 */
#nullable disable
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using Telerik.Windows.Controls.HeatMap;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Interaction logic for ChartWidgetControl.xaml
    /// </summary>
    [ResonancePlugin(
        "d645f2fb-d823-4afb-bd5f-8995eb14d52a",
        Title = "Chart",
        Description = "Display a chart using data from the database",
        IsAdministrationRequired = false,
        Icon = "/PelneRex.Client;component/images/widgets/chart.png",
        Type = "Widget",
        XAMLFileName = "/PelneRex.Client;component/Widgets/ChartWidgetControl.xaml",
        IsDocumentDatabaseEnabled = true)]
    public partial class ChartWidgetControl : WidgetControl
    {
        /// <summary>
        /// Snapshot of the widget taken at the start of the latest refresh. Redraws started by the
        /// SelectedResultSummary setter use it, so the chart stays consistent with the definition
        /// that produced LatestResults even while the live widget is being edited.
        /// </summary>
        private ChartWidget LastRefreshWidget;
        /// <summary>
        /// Clone saved when Refresh is called while another refresh is still awaiting. The running
        /// refresh loop picks it up and goes round again. A newer call overwrites an older pending
        /// clone, so only the last request is run.
        /// </summary>
        private ChartWidget QueueRefreshWidget;
        /// <summary>
        /// True while a trackball behavior is attached to the cartesian chart. It is set by the
        /// mouse-move handler and cleared by ClearChartData, so each drawing gets at most one
        /// behavior.
        /// </summary>
        private bool _isChartTrackBallAdded;
        /// <summary>
        /// Pointer position at which the last trackball was added; a mouse move reported at exactly
        /// the same point does not add another.
        /// </summary>
        private Point _lastChartMousePosition;
        private int _analyzePageSize;
        private List<Telerik.Windows.Controls.ChartView.ChartPalette> _availablePalettes;
        private List<HeatMapPalette> _availableHeatMapPalettes;
        /// <summary>
        /// Aggregation names that may be chosen for the current attribute and function attribute,
        /// rebuilt by UpdateAvailableAggregations whenever a chooser changes.
        /// </summary>
        private List<string> _availableAggregations;
        /// <summary>
        /// Data points for the bar and pie charts. The property setter also derives
        /// _LegendChartSeries from it, capped at _MaxLegendSeriesCount entries.
        /// </summary>
        private OrderedCollection<TelerikChartLabelViewModel> _ChartSeries;
        private OrderedCollection<TelerikChartLabelViewModel> _LegendChartSeries;
        private bool _ClearBeforeRefresh;
        /// <summary>
        /// A series count at or below this value marks the chart as small, which makes a pie chart
        /// possible in UpdateChartControl.
        /// </summary>
        private int _SmallSeriesCount;
        /// <summary>
        /// The legend is shown only when the series count is at or below this value, and the legend
        /// list never holds more entries than this.
        /// </summary>
        private int _MaxLegendSeriesCount;
        private bool _IsShowingSmallChartSeries;
        private bool _CanShowLegend;
        private bool _CanShowPieChart;
        /// <summary>
        /// Execution key, extra filter and override message are all set from dashboard context; a
        /// non-null override message stops Refresh from running at all.
        /// </summary>
        private string _ExecutionKey;
        private IDatabaseRule _AdditionalFilter;
        private string _ChartOverrideMessage;
        /// <summary>
        /// LatestResults and the Latest* objects below hold what the most recent refresh loaded;
        /// share attachments and heat-map axis names are read from them rather than from the live
        /// widget.
        /// </summary>
        private AnalyzeResults _LatestResults;
        private IAttribute _LatestAttribute;
        private IAttribute _LatestCrosstabAttribute;
        private IAttribute _LatestFunctionAttribute;
        private IDatabaseRule _LatestFilter;
        private ResultSummary _SelectedResultSummary;
        private decimal? _SelectedResultTotalValue;
        private List<TelerikHeatMapViewModel> _HeatMapChartSeries;
        /// <summary>
        /// Lowest and highest heat-map cell values, recomputed in UpdateChartControl each time the
        /// heat map is shown.
        /// </summary>
        private double _HeatMapMinValue;
        private double _HeatMapMaxValue;
        /// <summary>
        /// Aggregation list inside the configuration panel's template, located in OnApplyTemplate;
        /// it stays null until the template has been applied.
        /// </summary>
        private ItemsControl AggregateListBox;

        /// <summary>
        /// Both series collections are created before anything else runs, because ClearChart and
        /// UpdateChartData clear them in place and never check them for null.
        /// </summary>
        public ChartWidgetControl()
        {
            this.InitializeComponent();
            this.LegendChartSeries = new OrderedCollection<TelerikChartLabelViewModel>();
            this.ChartSeries = new OrderedCollection<TelerikChartLabelViewModel>();
            this.SelectedResultSummary = null;
            this.SelectedResultTotalValue = null;
            this.ClearBeforeRefresh = false;
            // With both thresholds at 7, a result with up to 7 categories can be drawn as a pie
            // chart and keeps its legend, while 8 or more forces a bar chart without a legend.
            this.SmallSeriesCount = 7;
            this.MaxLegendSeriesCount = 7;
            this.AvailablePalettes = UIHelper.GetChartPalettePresets();
            this.AvailableHeatMapPalettes = UIHelper.GetHeatMapPalettePresets();
            this.AvailableAggregations = new List<string>();
            // Auto refresh is on by default with a 60-minute interval; SetCurrentValue changes the
            // value without replacing any binding or style set on the dependency property.
            this.IsAutoRefreshEnabled = true;
            this.SetCurrentValue(WidgetControl.AutoRefreshIntervalProperty, TimeSpan.FromMinutes(60));
        }

        /// <summary>
        /// Typed view of the base Widget; the explicit cast throws if the widget is some other
        /// type, and it yields null when no widget is set.
        /// </summary>
        private ChartWidget ThisWidget
        {
            get
            {
                return (ChartWidget)Widget;
            }
        }

        public override string DisplayName
        {
            get
            {
                return "Chart";
            }
        }

        /// <summary>
        /// ObjectType and CreateNewObjectInstance must agree, since both describe the ChartWidget
        /// definition this control edits.
        /// </summary>
        public override Type ObjectType
        {
            get
            {
                return typeof(ChartWidget);
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            return new ChartWidget();
        }

        /// <summary>
        /// Async entry point for loading chart data. Only one refresh runs at a time: a call made
        /// while IsRefreshing is true just queues a clone, and the running call loops until the
        /// queue is empty. Any exception, including the PII checks, resets IsRefreshing and goes to
        /// the UI exception handler.
        /// </summary>
        public override async void Refresh()
        {
            try
            {
                // A refresh runs only with a widget, no refresh already in progress and no
                // override message. An override message means the dashboard context left nothing
                // to show, so the chart must stay empty.
                if (this.ThisWidget != null && this.IsRefreshing == false && this.ChartOverrideMessage == null)
                {
                    // An invalid definition empties the chart without querying and without setting
                    // IsRefreshing.
                    if (this.ThisWidget.IsValid == false)
                    {
                        this.ClearChart();
                        return;
                    }

                    this.SetCurrentValue(WidgetControl.LastAutoRefreshTimeProperty, DateTime.Now);
                    // From here until IsRefreshing is reset, further Refresh calls only queue a
                    // clone. The snapshot below keeps the definition fixed while the analysis is
                    // awaited and the live widget is being edited.
                    this.IsRefreshing = true;

                    // Clone the widget as it stands right now.
                    this.LastRefreshWidget = (ChartWidget)this.ThisWidget.Clone();

                    // Clear the preview if the properties of the definition is changed.
                    if (this.ClearBeforeRefresh || this.LastRefreshWidget.AttributeID.HasValue == false)
                    {
                        // ClearChart also nulls LatestResults and SelectedResultSummary, so old
                        // data is not shown beside the new definition while the query runs.
                        this.ClearChart();
                    }

                    // Preview mode never touches the database; it builds made-up results so the
                    // chosen chart type and palette can be seen.
                    if (this.LastRefreshWidget.IsInPreviewMode == true)
                    {
                        if(this.LastRefreshWidget.CrossTabAttributeID.HasValue == true)
                        {
                            // A 10 by 10 grid gives 100 cells with values in the range 0 to under
                            // 1000. The generator is seeded from a new GUID's hash, so each
                            // preview refresh looks different.
                            List<TelerikHeatMapViewModel> previewResults = new List<TelerikHeatMapViewModel>();
                            Random previewResultsRandom = new Random(Guid.NewGuid().GetHashCode());
                            for(int x = 0; x < 10; x++)
                            {
                                for (int y = 0; y < 10; y++)
                                {
                                    previewResults.Add(new TelerikHeatMapViewModel() 
                                    { 
                                        ColumnHeader = $"Column {x}", 
                                        RowHeader = $"Row {y}", 
                                        CellValue = previewResultsRandom.NextDouble() * 1000 
                                    });
                                }
                            }

                            // LatestResults is set to null on purpose. UpdateChartData then takes
                            // its clearing branch, and UpdateChartControl, seeing a crosstab
                            // attribute, computes the minimum and maximum of these cells and shows
                            // the heat map.
                            this.SetHeatMapPalette(this.LastRefreshWidget.HeatMapPaletteName);
                            this.HeatMapChartSeries = previewResults;
                            this.LatestResults = null;
                            this.SelectedResultSummary = null;
                        }
                        else
                        {
                            // One full page of five cells over a constant string attribute stands
                            // in for real bar-chart results.
                            AnalyzeResults latestResult = new AnalyzeResults()
                            {
                                NumberOfPages = 1,
                                NumberOfCells = 5,
                                Page = 1,
                                IsFullSet = true,
                                Definition = new AnalyzeDefinition()
                                {
                                    Attribute = new AttributeConstant("Value", ColumnDataType.String)
                                }
                            };

                            // The aggregation is Count, which is one of the two aggregations for
                            // which UpdateChartControl allows a pie chart.
                            ResultSummary summary = new ResultSummary()
                            {
                                Aggregation = "Count",
                                MaxValue = 1000,
                                MinValue = 100,
                            };
                            latestResult.ResultSummaries.Add(summary);
                            // The fixed seed makes the five preview values the same on every
                            // refresh. Next(100, 1000) returns 100 to 999 inclusive.
                            var previewResultsRandom = new Random(1108);
                            for (int i = 0; i < 5; i++)
                            { 
                                AnalyzeCell cell = new AnalyzeCell()
                                {
                                    AttributeValue = $"Value {i + 1}"
                                };
                                cell.Results.Add(new AggregateResult()
                                {
                                    Aggregation = "Count",
                                    Value = previewResultsRandom.Next(100, 1000)
                                });

                                latestResult.Cells.Add(cell);
                            }

                            // LatestResults must be set before the summary, because the
                            // SelectedResultSummary setter redraws immediately and needs the
                            // results to be present.
                            this.LatestResults = latestResult;
                            this.SelectedResultSummary = latestResult.ResultSummaries.First();

                        }

                        // Explicit redraw with the preview snapshot. It covers the heat-map branch
                        // and the case where the summary setter returned early because the value
                        // did not change.
                        this.UpdateChartData(this.LastRefreshWidget);
                    }
                    else if (this.LastRefreshWidget.AttributeID != null)
                    {
                        // If the attribute cannot be loaded, results stays null and the check
                        // after the loop clears LatestResults and SelectedResultSummary.
                        IClientJobResults results = null;
                        // Each pass first takes over any queued clone, then loads objects and
                        // fetches results. Refresh calls made during the await fill
                        // QueueRefreshWidget, and the while condition runs one more pass for the
                        // latest of them.
                        do
                        {
                            if (this.QueueRefreshWidget != null)
                            {
                                this.LastRefreshWidget = this.QueueRefreshWidget;
                                this.QueueRefreshWidget = null;
                                // A queued definition that has become invalid ends the refresh
                                // here. IsRefreshing is reset first, because this return skips the
                                // reset at the end of the block.
                                if (this.LastRefreshWidget.IsValid == false)
                                {
                                    this.IsRefreshing = false;
                                    this.ClearChart();
                                    return;
                                }
                            }

                            // GetObject is cast directly, so the stored ID must refer to an
                            // attribute. The same holds for the filter, crosstab and function IDs
                            // below.
                            this.LatestAttribute = (IAttribute)this.CurrentSession.GetObject(this.LastRefreshWidget.AttributeID.Value);
                            if (this.LatestAttribute != null)
                            {
                                // Throwing here ends the refresh; the catch block resets
                                // IsRefreshing and shows the message through the UI exception
                                // handler.
                                if (this.LatestAttribute.IsPIIField)
                                {
                                    throw new UserException("The attribute '" + this.LatestAttribute.Name + "' is a PII field and cannot be used with a chart widget");
                                }

                                if (this.LastRefreshWidget.FilterID != null)
                                {
                                    this.LatestFilter = (IDatabaseRule)this.CurrentSession.GetObject(this.LastRefreshWidget.FilterID.Value);
                                }
                                else
                                {
                                    this.LatestFilter = null;
                                }

                                // Crosstab and function attributes are optional. Each one is
                                // cleared when its ID is absent, so values from an earlier refresh
                                // never leak into this analysis.
                                if (this.LastRefreshWidget.CrossTabAttributeID != null)
                                {
                                    this.LatestCrosstabAttribute = (IAttribute)this.CurrentSession.GetObject(this.LastRefreshWidget.CrossTabAttributeID.Value);
                                    if (this.LatestCrosstabAttribute != null && this.LatestCrosstabAttribute.IsPIIField)
                                    {
                                        throw new UserException("The attribute '" + this.LatestCrosstabAttribute.Name + "' is a PII field and cannot be used with a chart widget");
                                    }
                                }
                                else
                                {
                                    this.LatestCrosstabAttribute = null;
                                }

                                if (this.LastRefreshWidget.FunctionAttributeID != null)
                                {
                                    this.LatestFunctionAttribute = (IAttribute)this.CurrentSession.GetObject(this.LastRefreshWidget.FunctionAttributeID.Value);
                                    if (this.LatestFunctionAttribute != null && this.LatestFunctionAttribute.IsPIIField)
                                    {
                                        throw new UserException("The attribute '" + this.LatestFunctionAttribute.Name + "' is a PII field and cannot be used with a chart widget");
                                    }
                                }
                                else
                                {
                                    this.LatestFunctionAttribute = null;
                                }

                                // With an execution key from the dashboard context, stored results
                                // for that execution are reused and no analysis job is started.
                                // The objects loaded above are still needed for the PII checks,
                                // the heat-map axis names and the share attachments.
                                if (string.IsNullOrEmpty(this.ExecutionKey) == false)
                                {
                                    // Try to get cached results if available.
                                    results = ReportsService.GetPersistedChartResults(this.ExecutionKey!);
                                }
                                else
                                {
                                    // Determine the default resolution for the attribute.
                                    ResolutionLevel resolution = null;

                                    // Check if the attribute is for a document attachment or not.
                                    DocumentDatabaseDefinition? documentDefinition = null;

                                    // For a database-column parameter, the attribute's own
                                    // document definition is used when the definitions collection
                                    // contains it, and the default one otherwise. In that case
                                    // resolution stays null.
                                    if (this.LatestAttribute is AttributeParameter && this.LatestAttribute.IsDatabaseColumn)
                                    {
                                        var documentDefinitions = (DocumentDatabaseDefinitions)this.CurrentSession.GetObjectCollection(typeof(DocumentDatabaseDefinitions), false);
                                        documentDefinition = documentDefinitions.GetDefault();

                                        if ((this.LatestAttribute as AttributeParameter).DocumentDefinitionID != null)
                                        {
                                            if (documentDefinitions.GetObject((this.LatestAttribute as AttributeParameter).DocumentDefinitionID!.Value) != null)
                                            {
                                                documentDefinition = documentDefinitions.GetObject((this.LatestAttribute as AttributeParameter).DocumentDefinitionID!.Value);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For all other attributes, the resolution level
                                        // registered for the attribute's table wins over the
                                        // attribute's own default, and the default is used when no
                                        // table level exists.
                                        resolution = this.LatestAttribute.DefaultResolution;
                                        if (this.LatestAttribute.DatabaseTable != null)
                                        {
                                            ResolutionLevels resolutions = (ResolutionLevels)this.CurrentSession.GetObjectCollection(typeof(ResolutionLevels), false);
                                            resolution = resolutions.GetResolutionLevelForTable(this.LatestAttribute.DatabaseTable);
                                            if (resolution == null)
                                            {
                                                resolution = this.LatestAttribute.DefaultResolution;
                                            }
                                        }
                                    }

                                    // Create the analyze request
                                    AnalyzeDefinition analyzeDefinition = this.LastRefreshWidget.GetAnalyzeDefinition(this.LatestAttribute, this.LatestFilter, this.LatestCrosstabAttribute, this.LatestFunctionAttribute, resolution, documentDefinition, this.AdditionalFilter);
                                    // The name and description label the background job; the
                                    // description includes the widget title through a localized
                                    // format string.
                                    analyzeDefinition.Name = Client.Globalization.Shared.ChartWidgetRefresh;
                                    analyzeDefinition.Description = string.Format(Client.Globalization.Shared.RefreshTheChartWidgetWithFormat, this.LastRefreshWidget.Title);

                                    // An extra filter that has been changed or not yet saved makes
                                    // the results NotPersisted, so results built on an unsaved
                                    // rule are never stored.
                                    if (this.AdditionalFilter != null && this.AdditionalFilter.PersistanceState != ePersistanceState.Unchanged)
                                    {
                                        // Do not persist the results when the additional filter is an unsaved rule.
                                        analyzeDefinition.PersistedResultsMode = ResultsPersistenceMode.NotPersisted;
                                    }
                                    else
                                    {
                                        analyzeDefinition.PersistedResultsMode = ResultsPersistenceMode.Persisted;
                                    }

                                    // Run the analyze.
                                    IClientJobResults output = await ClientJobHelper.GetAnalysisResults(this.LastRefreshWidget.ID, analyzeDefinition, runAsForeground: true);
                                    // While this await is pending, IsRefreshing is still true, so
                                    // new Refresh calls land in QueueRefreshWidget and the while
                                    // condition picks them up.
                                    results = output;
                                }
                            }
                        } while (this.QueueRefreshWidget != null);

                        // Results are applied only if the control still shows the same widget as
                        // the snapshot and a real AnalyzeResults came back. For example, an
                        // execution key with no persisted results yields nothing, and the chart is
                        // cleared.
                        if (this.ThisWidget != null && this.LastRefreshWidget.ID == this.ThisWidget.ID && results is AnalyzeResults)
                        {
                            // Process the results.
                            string selectedAggregate = null;
                            // The aggregation selected before the refresh is remembered so the
                            // same one can be selected again in the new results.
                            if (this.SelectedResultSummary != null)
                            {
                                selectedAggregate = this.SelectedResultSummary.Aggregation;
                            }

                            // Assigned before the summary so that the setter's redraw reads these
                            // results. If the matching summary is the same object as before, the
                            // setter returns without redrawing.
                            this.LatestResults = (AnalyzeResults)results;

                            // Select the specified aggregate if possible.
                            if (string.IsNullOrEmpty(selectedAggregate) == false)
                            {
                                // Try selecting the same aggregate when switching between crosstab and non crosstab definitions
                                ResultSummary resultSummary = this.LatestResults.ResultSummaries
                                    .Where(summary => summary.Aggregation != null && summary.Aggregation.Equals(selectedAggregate, StringComparison.InvariantCultureIgnoreCase))
                                    .FirstOrDefault();

                                if (resultSummary != null)
                                {
                                    this.SelectedResultSummary = resultSummary;
                                }
                                else
                                {
                                    // When the old aggregation no longer exists, the first summary
                                    // is used. On an empty summary list this is null, and the
                                    // redraw then clears the series.
                                    this.SelectedResultSummary = this.LatestResults.ResultSummaries.FirstOrDefault();
                                }
                            }
                            else
                            {
                                this.SelectedResultSummary = this.LatestResults.ResultSummaries.FirstOrDefault();
                            }
                        }
                        else
                        {
                            this.LatestResults = null;
                            this.SelectedResultSummary = null;
                        }
                    }

                    // Reached on every path that completes normally; the exception path resets the
                    // flag in the catch block instead.
                    this.IsRefreshing = false;
                }
                else if (this.ThisWidget != null && this.IsRefreshing)
                {
                    // A call made during a running refresh only stores a fresh clone. Calls
                    // blocked by an invalid state or an override message do nothing.
                    this.QueueRefreshWidget = (ChartWidget)this.ThisWidget.Clone();
                }
            }
            catch (Exception ex)
            {
                this.IsRefreshing = false;
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // IsRefreshing may have changed, so WPF commands are asked to re-evaluate whether
                // they can execute, whether or not the refresh succeeded.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Chart data is never offered for copying to the clipboard.
        /// </summary>
        public override bool CanCopyDataToClipboard
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Runs when a widget is assigned. It turns on edit mode support, hides the name header,
        /// reads the page size and refreshes unless the hosting page part has turned
        /// refresh-on-change off.
        /// </summary>
        protected override void OnWidgetChanged()
        {
            try
            {
                if (this.Widget != null)
                {
                    this.Widget.IsEditModeSupported = true;
                    this.Widget.IsNameHeaderVisible = false;
                    this.Widget.PropogateSaveStatus();
                }

                // The session can be null, for example before the control is connected; the page
                // size then keeps its previous value.
                if (this.CurrentSession != null)
                {
                    // Get the maximum number of rows retrieved per page.
                    this.AnalyzePageSize = this.CurrentSession.GetConfigValueOrDefault<int>("AnalyzePageSize");
                }

                WidgetsPagePart parent = UIHelper.GetParentByType<WidgetsPagePart>(this);
                // A control outside a WidgetsPagePart always refreshes; inside one, the page
                // part's RefreshWidgetsOnConfigurationChange flag decides.
                if (parent == null || parent.RefreshWidgetsOnConfigurationChange)
                {
                    this.Refresh();
                }

                this.ForceParentPanelUpdate(true);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reacts only to changes raised by the current widget. Palette changes redraw the existing
        /// data, query changes in edit mode clear and rerun the query, and a size change re-picks
        /// the chart type.
        /// </summary>
        protected override void OnWidgetPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);
                
                if (sender == this.ThisWidget)
                {
                    // A palette change only redraws from LatestResults. It uses the live widget
                    // rather than the refresh snapshot, so the new palette name is used.
                    if (e.PropertyName == "PaletteName")
                    {
                        this.UpdateChartData(this.ThisWidget);
                    }
                    else if(e.PropertyName == "HeatMapPaletteName")
                    {
                        // The heat-map palette only changes the colorizer and legend brush; the
                        // data and the visible chart are left as they are.
                        this.SetHeatMapPalette(this.ThisWidget.HeatMapPaletteName);
                    }
                    else
                    {
                        // These properties change the query itself, so outside edit mode nothing
                        // happens here. In edit mode the old results are dropped at once rather
                        // than kept on screen until the new query finishes.
                        if (this.ThisWidget.IsInEditMode == true && (
                            e.PropertyName == "CrossTabAttributeID" ||
                            e.PropertyName == "FunctionAttributeID" ||
                            e.PropertyName == "AttributeID" ||
                            e.PropertyName == "FilterID" ||
                            e.PropertyName == "SelectedAggregations" ||
                            e.PropertyName == "OrderBy" ||
                            e.PropertyName == "OrderByAggregation"))
                        {
                            // The query has been compromised. Clear the results.
                            this.ClearChart();
                            this.Refresh();
                        }

                        // The derived size decides between the pie and bar layouts in
                        // UpdateChartControl, so only the control is rebuilt and no new query is
                        // run.
                        if (e.PropertyName == "DerivedWidgetSize")
                        {
                            this.UpdateChartControl(this.ThisWidget);
                        }
                    }

                    // Every property change from this widget is also passed on to
                    // HandleWidgetPropertyChanged, including those handled above.
                    this.HandleWidgetPropertyChanged(e);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Applies dashboard context to the chart. An "ExecutionKey" item takes precedence over any
        /// IDatabaseRule value. All earlier overrides are dropped first, and a refresh restores the
        /// plain query when the context no longer filters anything.
        /// </summary>
        public override void OnDashboardContextChanged(DashboardContext context)
        {
            try
            {
                // Records whether any override was active before the reset. Only then is a refresh
                // needed to return to the unfiltered query.
                bool wasFiltered = this.ExecutionKey != null || this.AdditionalFilter != null || this.ChartOverrideMessage != null;
                this.ExecutionKey = null;
                this.AdditionalFilter = null;
                this.ChartOverrideMessage = null;

                // In preview mode the context is ignored, so the preview data is never replaced by
                // filtered results.
                if (this.ThisWidget.IsInPreviewMode == false &&
                    context != null)
                {
                    DashboardContextItem? executionKeyItem = context.Where(item => item.Name == "ExecutionKey").FirstOrDefault();
                    // The presence of an ExecutionKey item decides this branch even when its value
                    // is not a string.
                    if (executionKeyItem != null)
                    {
                        string? potentialExecutionKey = executionKeyItem.Value as string;
                        if (potentialExecutionKey != null)
                        {
                            this.ExecutionKey = potentialExecutionKey;
                        }

                        // A usable key clears the message before Refresh, because Refresh does
                        // nothing while a message is set.
                        if (this.ExecutionKey != null)
                        {
                            this.ChartOverrideMessage = null;
                            this.Refresh();
                        }
                        else
                        {
                            // The key item was present but unusable, so the chart shows a message
                            // instead of data. Setting the summary to null redraws, and
                            // UpdateChartControl then hides all three charts because the message
                            // is set.
                            this.ChartOverrideMessage = Client.Globalization.Shared.NoChartResultsAreAvailableForTheSelectedItem;
                            this.LatestResults = null;
                            this.SelectedResultSummary = null;
                            this.ClearChartData();
                        }
                    }
                    else
                    {
                        // Without an execution key, the first context value that is an
                        // IDatabaseRule becomes the extra filter. A context with neither leaves
                        // everything unfiltered.
                        IDatabaseRule? dataRule = context
                            .Where(item => item.Value != null && item.Value is IDatabaseRule)
                            .Select(item => (IDatabaseRule)item.Value!)
                            .FirstOrDefault();

                        if (dataRule != null)
                        {
                            this.AdditionalFilter = dataRule;
                            this.ChartOverrideMessage = null;
                            this.Refresh();
                        }
                    }
                }

                // Each branch above that refreshes leaves one override set, so this second refresh
                // never runs twice. Example: the context previously supplied a filter and now
                // supplies nothing, so wasFiltered is true, all three values are null, and the
                // chart reloads unfiltered.
                if (wasFiltered && this.ExecutionKey == null && this.AdditionalFilter == null && this.ChartOverrideMessage == null)
                {
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Returns the storage items that the most recent refresh used, in the order attribute,
        /// crosstab attribute, function attribute, filter. These come from the loaded Latest*
        /// objects, not from the widget's current settings.
        /// </summary>
        public override List<FileStorageItem> GetDefaultShareAttachments()
        {
            try
            {
                List<FileStorageItem> results = new List<FileStorageItem>();

                if (this.LatestAttribute != null)
                {
                    results.Add(this.LatestAttribute.StorageItem);
                }

                if (this.LatestCrosstabAttribute != null)
                {
                    results.Add(this.LatestCrosstabAttribute.StorageItem);
                }

                if (this.LatestFunctionAttribute != null)
                {
                    results.Add(this.LatestFunctionAttribute.StorageItem);
                }

                if (this.LatestFilter != null)
                {
                    results.Add(this.LatestFilter.StorageItem);
                }

                return results;
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in a widget-specific exception and rethrown, so callers
                // receive that one exception type.
                throw WidgetPelneRexException.FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl(ex);
            }
        }

        /// <summary>
        /// Page size read from session configuration in OnWidgetChanged; it can only be set inside
        /// this class.
        /// </summary>
        public int AnalyzePageSize
        {
            get
            {
                return this._analyzePageSize;
            }
            private set
            {
                if (this._analyzePageSize == value)
                {
                    return;
                }

                this._analyzePageSize = value;
                this.RaisePropertyChanged("AnalyzePageSize");
            }
        }

        public List<Telerik.Windows.Controls.ChartView.ChartPalette> AvailablePalettes
        {
            get
            {
                return this._availablePalettes;
            }
            set
            {
                if (this._availablePalettes == value)
                {
                    return;
                }

                this._availablePalettes = value;
                this.RaisePropertyChanged("AvailablePalettes");
            }
        }

        public List<HeatMapPalette> AvailableHeatMapPalettes
        {
            get
            {
                return this._availableHeatMapPalettes;
            }
            set
            {
                if (this._availableHeatMapPalettes == value)
                {
                    return;
                }

                this._availableHeatMapPalettes = value;
                this.RaisePropertyChanged("AvailableHeatMapPalettes");
            }
        }

        public List<string> AvailableAggregations
        {
            get
            {
                return this._availableAggregations;
            }
            set
            {
                if (this._availableAggregations == value)
                {
                    return;
                }

                this._availableAggregations = value;
                this.RaisePropertyChanged("AvailableAggregations");
            }
        }

        /// <summary>
        /// When true, Refresh clears the chart before querying, even if an attribute is still
        /// selected.
        /// </summary>
        public bool ClearBeforeRefresh
        {
            get
            {
                return this._ClearBeforeRefresh;
            }
            set
            {
                if (this._ClearBeforeRefresh == value)
                {
                    return;
                }

                this._ClearBeforeRefresh = value;
                this.RaisePropertyChanged("ClearBeforeRefresh");
            }
        }

        public int SmallSeriesCount
        {
            get
            {
                return this._SmallSeriesCount;
            }
            set
            {
                if (this._SmallSeriesCount == value)
                {
                    return;
                }

                this._SmallSeriesCount = value;
                this.RaisePropertyChanged("SmallSeriesCount");
            }
        }

        public int MaxLegendSeriesCount
        {
            get
            {
                return this._MaxLegendSeriesCount;
            }
            set
            {
                if (this._MaxLegendSeriesCount == value)
                {
                    return;
                }

                this._MaxLegendSeriesCount = value;
                this.RaisePropertyChanged("MaxLegendSeriesCount");
            }
        }

        /// <summary>
        /// True when the series count is at or below SmallSeriesCount; it is one of the conditions
        /// for the pie layout.
        /// </summary>
        public bool IsShowingSmallChartSeries
        {
            get
            {
                return this._IsShowingSmallChartSeries;
            }
            set
            {
                if (this._IsShowingSmallChartSeries == value)
                {
                    return;
                }

                this._IsShowingSmallChartSeries = value;
                this.RaisePropertyChanged("IsShowingSmallChartSeries");
            }
        }

        /// <summary>
        /// Set by UpdateChartControl. It is always true for the heat map, and for bar and pie
        /// charts it is true only up to MaxLegendSeriesCount series.
        /// </summary>
        public bool CanShowLegend
        {
            get
            {
                return this._CanShowLegend;
            }
            set
            {
                if (this._CanShowLegend == value)
                {
                    return;
                }

                this._CanShowLegend = value;
                this.RaisePropertyChanged("CanShowLegend");
            }
        }

        /// <summary>
        /// True only for the "Count" and "Count of Attribute values" aggregations, compared without
        /// regard to case.
        /// </summary>
        public bool CanShowPieChart
        {
            get
            {
                return this._CanShowPieChart;
            }
            set
            {
                if (this._CanShowPieChart == value)
                {
                    return;
                }

                this._CanShowPieChart = value;
                this.RaisePropertyChanged("CanShowPieChart");
            }
        }

        /// <summary>
        /// Identifies stored results to reuse; while it is set, Refresh reads persisted results
        /// instead of starting an analysis.
        /// </summary>
        public string ExecutionKey
        {
            get
            {
                return this._ExecutionKey;
            }
            set
            {
                if (this._ExecutionKey == value)
                {
                    return;
                }

                this._ExecutionKey = value;
                this.RaisePropertyChanged("ExecutionKey");
            }
        }

        /// <summary>
        /// Extra rule from the dashboard context that is passed into the analyze definition. Its
        /// persistence state decides whether the results are stored.
        /// </summary>
        public IDatabaseRule AdditionalFilter
        {
            get
            {
                return this._AdditionalFilter;
            }
            set
            {
                if (this._AdditionalFilter == value)
                {
                    return;
                }

                this._AdditionalFilter = value;
                this.RaisePropertyChanged("AdditionalFilter");
            }
        }

        /// <summary>
        /// A non-null value blocks Refresh and makes UpdateChartControl hide every chart; it is
        /// cleared on each dashboard context change.
        /// </summary>
        public string ChartOverrideMessage
        {
            get
            {
                return this._ChartOverrideMessage;
            }
            set
            {
                if (this._ChartOverrideMessage == value)
                {
                    return;
                }

                this._ChartOverrideMessage = value;
                this.RaisePropertyChanged("ChartOverrideMessage");
            }
        }

        public AnalyzeResults LatestResults
        {
            get
            {
                return this._LatestResults;
            }
            set
            {
                if (this._LatestResults == value)
                {
                    return;
                }

                this._LatestResults = value;
                this.RaisePropertyChanged("LatestResults");
            }
        }

        public IAttribute LatestAttribute
        {
            get
            {
                return this._LatestAttribute;
            }
            set
            {
                if (this._LatestAttribute == value)
                {
                    return;
                }

                this._LatestAttribute = value;
                RaisePropertyChanged("LatestAttribute");
            }
        }

        public IAttribute LatestCrosstabAttribute
        {
            get
            {
                return this._LatestCrosstabAttribute;
            }
            set
            {
                if (this._LatestCrosstabAttribute == value)
                {
                    return;
                }

                this._LatestCrosstabAttribute = value;
                RaisePropertyChanged("LatestCrosstabAttribute");
            }
        }

        public IAttribute LatestFunctionAttribute
        {
            get
            {
                return this._LatestFunctionAttribute;
            }
            set
            {
                if (this._LatestFunctionAttribute == value)
                {
                    return;
                }

                this._LatestFunctionAttribute = value;
                RaisePropertyChanged("LatestFunctionAttribute");
            }
        }

        public IDatabaseRule LatestFilter
        {
            get
            {
                return this._LatestFilter;
            }
            set
            {
                if (this._LatestFilter == value)
                {
                    return;
                }

                this._LatestFilter = value;
                this.RaisePropertyChanged("LatestFilter");
            }
        }

        /// <summary>
        /// Unlike the other properties, a change here also redraws the chart from LatestResults
        /// using the refresh snapshot. Callers must therefore set LatestResults first, and any
        /// exception from the redraw reaches the code that assigned the property.
        /// </summary>
        public ResultSummary SelectedResultSummary
        {
            get
            {
                return this._SelectedResultSummary;
            }
            set
            {
                if (this._SelectedResultSummary == value)
                {
                    return;
                }

                this._SelectedResultSummary = value;
                this.RaisePropertyChanged("SelectedResultSummary");

                // Update the chart.
                this.UpdateChartData(this.LastRefreshWidget);
            }
        }

        /// <summary>
        /// Sum of all plotted values for the bar and pie charts; null for the heat map or when
        /// nothing is shown.
        /// </summary>
        public decimal? SelectedResultTotalValue
        {
            get
            {
                return this._SelectedResultTotalValue;
            }
            set
            {
                if (this._SelectedResultTotalValue == value)
                {
                    return;
                }

                this._SelectedResultTotalValue = value;
                this.RaisePropertyChanged("SelectedResultTotalValue");
            }
        }

        /// <summary>
        /// Assigning a new collection rebuilds the legend. Clearing the collection in place does
        /// not, which is why ClearChart and UpdateChartData also clear LegendChartSeries
        /// themselves.
        /// </summary>
        public OrderedCollection<TelerikChartLabelViewModel> ChartSeries
        {
            get
            {
                return this._ChartSeries;
            }
            set
            {
                if (this._ChartSeries == value)
                {
                    return;
                }

                this._ChartSeries = value;
                if (this._ChartSeries != null && this._ChartSeries.Count > 0)
                {
                    // Example: with 10 series and MaxLegendSeriesCount 7, the legend gets the 7
                    // entries with the lowest Order. The legend is built before the ChartSeries
                    // notification, so bindings never see a mismatched legend.
                    IEnumerable<TelerikChartLabelViewModel> legendSeries = this._ChartSeries.OrderBy(viewModel => viewModel.Order).Take(MaxLegendSeriesCount);
                    this.LegendChartSeries = new OrderedCollection<TelerikChartLabelViewModel>(legendSeries);
                }
                else
                {
                    this.LegendChartSeries = new OrderedCollection<TelerikChartLabelViewModel>();
                }

                this.RaisePropertyChanged("ChartSeries");
            }
        }

        public OrderedCollection<TelerikChartLabelViewModel> LegendChartSeries
        {
            get
            {
                return this._LegendChartSeries;
            }
            set
            {
                if (this._LegendChartSeries == value)
                {
                    return;
                }

                this._LegendChartSeries = value;
                this.RaisePropertyChanged("LegendChartSeries");
            }
        }

        /// <summary>
        /// Heat-map cells built from crosstab results; UpdateChartData sets it to null when a
        /// non-crosstab chart is drawn.
        /// </summary>
        public List<TelerikHeatMapViewModel> HeatMapChartSeries
        {
            get
            {
                return this._HeatMapChartSeries;
            }
            set
            {
                if (this._HeatMapChartSeries == value)
                {
                    return;
                }

                this._HeatMapChartSeries = value;
                this.RaisePropertyChanged("HeatMapChartSeries");
            }
        }

        public double HeatMapMinValue
        {
            get
            {
                return this._HeatMapMinValue;
            }
            set
            {
                if (this._HeatMapMinValue == value)
                {
                    return;
                }

                this._HeatMapMinValue = value;
                this.RaisePropertyChanged("HeatMapMinValue");
            }
        }

        public double HeatMapMaxValue
        {
            get
            {
                return this._HeatMapMaxValue;
            }
            set
            {
                if (this._HeatMapMaxValue == value)
                {
                    return;
                }

                this._HeatMapMaxValue = value;
                this.RaisePropertyChanged("HeatMapMaxValue");
            }
        }

        /// <summary>
        /// Resets all displayed state and hides all three charts. Errors are reported instead of
        /// thrown, because ClearChart is called from inside Refresh and from the property-change
        /// handlers.
        /// </summary>
        private void ClearChart()
        {
            try
            {
                this.IsShowingSmallChartSeries = false;
                this.ChartSeries.Clear();
                this.LegendChartSeries.Clear();
                this.SelectedResultTotalValue = null;
                this.LatestResults = null;
                // Setting the summary to null runs UpdateChartData, which clears the series and
                // the trackball through UpdateChartControl. LatestResults is nulled first so that
                // redraw finds nothing to plot.
                this.SelectedResultSummary = null;

                this.cartesianChartGrid.Visibility = Visibility.Collapsed;
                this.heatMapChart.Visibility = Visibility.Collapsed;
                this.pieChartGrid.Visibility = Visibility.Collapsed;

                this.IsShowingSmallChartSeries = false;
                this.CanShowLegend = false;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Turns LatestResults and the selected summary into view data: heat-map cells when the
        /// widget has a crosstab attribute, chart points otherwise. With no results or no summary
        /// it clears the series. It always ends by rebuilding the chart control.
        /// </summary>
        private void UpdateChartData(ChartWidget chartWidget)
        {
            try
            {
                if (this.LatestResults != null && this.SelectedResultSummary != null && chartWidget != null)
                {
                    // The branch depends on the given widget's crosstab setting, not on the shape
                    // of the results. The snapshot and the results must therefore come from the
                    // same refresh.
                    if (chartWidget.CrossTabAttributeID != null)
                    {
                        List<TelerikHeatMapViewModel> heatMapSeries = new List<TelerikHeatMapViewModel>();
                        foreach (AnalyzeCell cell in this.LatestResults.Cells)
                        {
                            // Cells that lack either axis value or have no results are left out of
                            // the heat map.
                            if (cell.AttributeValue != null && cell.CrossTabAttributeValue != null)
                            {
                                if (cell.Results != null && cell.Results.Any())
                                {
                                    double selectedCellValue;

                                    // Takes the result whose aggregation matches the selected one,
                                    // ignoring case. Example: results Count=5 and Sum=12.5 with
                                    // "sum" selected give 12.5. If no aggregation matches,
                                    // FirstOrDefault gives 0.
                                    if (this.SelectedResultSummary != null && string.IsNullOrEmpty(this.SelectedResultSummary.Aggregation) == false)
                                    {
                                        selectedCellValue = cell.Results.Where(valueResult => valueResult.Aggregation.Equals(this.SelectedResultSummary.Aggregation, StringComparison.InvariantCultureIgnoreCase))
                                                                        .Select(valueResult => valueResult.Value)
                                                                        .FirstOrDefault();
                                    }
                                    else if (cell.Results.Count > 0)
                                        selectedCellValue = cell.Results.First().Value;
                                    else selectedCellValue = 0;

                                    heatMapSeries.Add(new TelerikHeatMapViewModel()
                                    {
                                        ColumnHeader = cell.AttributeValue,
                                        RowHeader = cell.CrossTabAttributeValue,
                                        CellValue = selectedCellValue,
                                        ColumnAttributeName = this.LatestAttribute.Name,
                                        RowAttributeName = this.LatestCrosstabAttribute.Name
                                    });
                                }
                            }
                        }

                        // For the heat map the bar and pie data are emptied and the total is null,
                        // so only heat-map values remain.
                        this.SetHeatMapPalette(chartWidget.HeatMapPaletteName);
                        this.HeatMapChartSeries = heatMapSeries;
                        this.SelectedResultTotalValue = null;
                        this.ChartSeries.Clear();
                        this.LegendChartSeries.Clear();
                    }
                    else
                    {
                        // One point per category for the selected aggregation; each XValue becomes
                        // the label and each YValue the value.
                        List<AnalyzeResult> points = this.LatestResults.GetResults(this.SelectedResultSummary.Aggregation);

                        OrderedCollection<TelerikChartLabelViewModel> newChartSeries = new OrderedCollection<TelerikChartLabelViewModel>();
                        decimal totalValue = 0;
                        foreach (AnalyzeResult point in points)
                        {
                            newChartSeries.Add(new TelerikChartLabelViewModel()
                            {
                                ChartLabel = point.XValue,
                                Value = (decimal)point.YValue
                            });

                            // The total adds the plotted values. For example, points 300, 200 and
                            // 500 give a SelectedResultTotalValue of 1000.
                            totalValue += (decimal)point.YValue;
                        }

                        this.HeatMapChartSeries = null;
                        this.SelectedResultTotalValue = totalValue;
                        // A new collection is assigned rather than filled in place, so the setter
                        // rebuilds the legend from these points.
                        this.ChartSeries = newChartSeries;
                    }
                }
                else
                {
                    this.ChartSeries.Clear();
                    this.LegendChartSeries.Clear();
                    this.SelectedResultTotalValue = null;
                }

                // Update the chart with the new results.
                this.UpdateChartControl(chartWidget);
            }
            catch (Exception ex)
            {
                // Errors are wrapped and rethrown, so Refresh, the property handlers and the
                // summary setter each deal with them in their own way.
                throw WidgetUserException.FailedToUpdateChartUsingLatestResults(ex);
            }
        }

        /// <summary>
        /// Applies a named heat-map palette to the chart colorizer and to the legend border,
        /// falling back to "Cold" when no name is given. Both use the same palette object, so
        /// legend and cells match.
        /// </summary>
        private void SetHeatMapPalette(string paletteName)
        {
            try
            {
                HeatMapPalette paletteToUse;
                if (string.IsNullOrEmpty(paletteName) == false)
                {
                    paletteToUse = UIHelper.GetHeatMapPaletteFromName(paletteName);
                }
                else
                {
                    paletteToUse = UIHelper.GetHeatMapPaletteFromName("Cold");
                }

                // IsAbsolute is false, so the gradient stops are read relative to the data's value
                // range rather than as fixed cell values.
                var updateHeatmapHeatmapValueGradientColorizer = new HeatMapValueGradientColorizer()
                {
                    IsAbsolute = false
                };

                updateHeatmapHeatmapValueGradientColorizer.GradientStops = paletteToUse.GetGradientStops();

                this.heatMapDefinition.Colorizer = updateHeatmapHeatmapValueGradientColorizer;
                this.heatMapLegendBorder.Background = paletteToUse.GradientBrush;
            }
            catch (Exception ex)
            {
                throw WidgetPelneRexException.FailedToSetHeatmapPalette(ex);
            }
        }

        /// <summary>
        /// Removes every trackball behavior and its event handler, then the plotted series.
        /// Clearing the flag lets the next mouse move attach a new trackball.
        /// </summary>
        private void ClearChartData()
        {
            if (this.cartesianChart != null)
            {
                if (this.cartesianChart.Behaviors != null)
                {
                    // The behaviors are copied to a list first, because removing items from
                    // Behaviors while enumerating it would fail.
                    List<ChartTrackBallBehavior> behaviors = this.cartesianChart
                        .Behaviors
                        .Where(behavior => behavior is ChartTrackBallBehavior)
                        .Select(behavior => (ChartTrackBallBehavior)behavior)
                        .ToList();
                    foreach (ChartTrackBallBehavior behavior in behaviors)
                    {
                        behavior.TrackInfoUpdated -= this.countResultsChartTrackBallBehavior_TrackInfoUpdated;
                        this.cartesianChart.Behaviors.Remove(behavior);
                    }

                    this._isChartTrackBallAdded = false;
                }
                this.cartesianChart.Series?.Clear();
            }
        }

        /// <summary>
        /// Chooses and shows one chart. An override message hides all charts, a crosstab shows the
        /// heat map, and otherwise the series count, aggregation and widget size decide between pie
        /// and bar. An empty series hides everything.
        /// </summary>
        private void UpdateChartControl(ChartWidget chartWidget)
        {
            try
            {
                // Clear the chart.
                this.ClearChartData();

                // Update the chart widget with the results.
                if (this.ChartOverrideMessage != null)
                {
                    // The old series were already removed above, so with a message nothing stays
                    // plotted behind the hidden charts.
                    this.cartesianChartGrid.Visibility = Visibility.Collapsed;
                    this.heatMapChart.Visibility = Visibility.Collapsed;
                    this.pieChartGrid.Visibility = Visibility.Collapsed;

                    this.IsShowingSmallChartSeries = false;
                    this.CanShowLegend = false;
                }
                else
                {
                    if (chartWidget != null && chartWidget.CrossTabAttributeID != null)
                    {
                        if(this.HeatMapChartSeries != null && this.HeatMapChartSeries.Any())
                        {
                            // Min and max span the current cells. For example, cells 5, 40 and 12
                            // give 5 and 40; with no cells both are 0.
                            this.HeatMapMinValue = this.HeatMapChartSeries.Select(cell => cell.CellValue).Min();
                            this.HeatMapMaxValue = this.HeatMapChartSeries.Select(cell => cell.CellValue).Max();
                        }
                        else
                        {
                            this.HeatMapMinValue = 0;
                            this.HeatMapMaxValue = 0;
                        }

                        this.pieChartGrid.Visibility = Visibility.Collapsed;
                        this.cartesianChartGrid.Visibility = Visibility.Collapsed;

                        this.IsShowingSmallChartSeries = false;
                        // The heat-map legend is always allowed, regardless of the series-count
                        // limits.
                        this.CanShowLegend = true;
                        this.heatMapChart.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        if (this.ChartSeries.Count > 0)
                        {
                            // Example: 5 series with both limits at 7 give a small chart with a
                            // legend; 9 series give neither.
                            this.IsShowingSmallChartSeries = this.ChartSeries.Count <= this.SmallSeriesCount;
                            this.CanShowLegend = this.ChartSeries.Count <= this.MaxLegendSeriesCount;
                            if (this.SelectedResultSummary.Aggregation.Equals("Count", StringComparison.InvariantCultureIgnoreCase) || this.SelectedResultSummary.Aggregation.Equals("Count of Attribute values", StringComparison.InvariantCultureIgnoreCase))
                            {
                                this.CanShowPieChart = true;
                            }
                            else
                            {
                                this.CanShowPieChart = false;
                            }

                            // The pie chart is used only when the chart is small, the aggregation
                            // is a count and the widget fits the width. Outside edit mode this is
                            // DerivedWidgetSize, in edit mode WidgetSize; every other case draws
                            // bars. Example: 5 categories with "Count" on a FitToWidth widget not
                            // in edit mode give a pie.
                            if (!(this.IsShowingSmallChartSeries && this.CanShowPieChart) || (this.ThisWidget.IsInEditMode == false && this.ThisWidget?.DerivedWidgetSize != WidgetSize.FitToWidth) || (this.ThisWidget.IsInEditMode && this.ThisWidget?.WidgetSize != WidgetSize.FitToWidth))
                            {
                                // Bars are built in code on each redraw, after ClearChartData
                                // removed the previous series. Explicit palette mode lets the
                                // chart palette color each bar.
                                BarSeries barSeries = new BarSeries
                                {
                                    DefaultVisualStyle = (Style)this.FindResource("BarSeriesDefaultVisualStyle"),
                                    PaletteMode = SeriesPaletteMode.Explicit
                                };

                                CategoricalSeries series = barSeries;
                                series.ItemsSource = this.ChartSeries;
                                // The bindings read ChartLabel and Value from the
                                // TelerikChartLabelViewModel items in ChartSeries.
                                series.CategoryBinding = new PropertyNameDataPointBinding() { PropertyName = "ChartLabel" };
                                series.ValueBinding = new PropertyNameDataPointBinding() { PropertyName = "Value" };
                                series.TrackBallInfoTemplate = (DataTemplate)this.FindResource("TrackInfoTemplate");
                                series.TrackBallTemplate = (DataTemplate)this.FindResource("TrackBallTemplate");
                                SeriesLegendSettings seriesLegendSettings = new SeriesLegendSettings()
                                {
                                    Title = series.DisplayName,
                                    MarkerGeometry = (System.Windows.Media.RectangleGeometry)this.FindResource("LineSeriesLegendGeometry")
                                };

                                // Legend settings are applied through the concrete series type,
                                // since the base CategoricalSeries has no LegendSettings property.
                                if (series is CategoricalStrokedSeries)
                                {
                                    (series as CategoricalStrokedSeries).LegendSettings = seriesLegendSettings;
                                }
                                else if (series is BarSeries)
                                {
                                    (series as BarSeries).LegendSettings = seriesLegendSettings;
                                }

                                this.cartesianChart.Series.Add(series);

                                // Show the cartesian chart.    
                                this.pieChartGrid.Visibility = Visibility.Collapsed;
                                this.heatMapChart.Visibility = Visibility.Collapsed;
                                this.cartesianChartGrid.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                // Show the pie chart.
                                this.cartesianChartGrid.Visibility = Visibility.Collapsed;
                                this.heatMapChart.Visibility = Visibility.Collapsed;
                                // For the pie layout no series is added in code; the pie grid is
                                // only made visible.
                                this.pieChartGrid.Visibility = Visibility.Visible;
                            }
                        }
                        else
                        {
                            // Nothing to plot, so all three charts are hidden.
                            this.cartesianChartGrid.Visibility = Visibility.Collapsed;
                            this.heatMapChart.Visibility = Visibility.Collapsed;
                            this.pieChartGrid.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw WidgetUserException.FailedToUpdateChartUsingLatestResults(ex);
            }
        }

        /// <summary>
        /// Adds a trackball behavior the first time the pointer moves to a new position over the
        /// cartesian chart. The flag stops more than one being added until ClearChartData removes
        /// it.
        /// </summary>
        private void cartesianChart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Point newMousePos = e.GetPosition(this.cartesianChart);
                if (!this._isChartTrackBallAdded && this._lastChartMousePosition != newMousePos)
                {
                    this._lastChartMousePosition = newMousePos;
                    var countResultsChartTrackBallBehavior = new ChartTrackBallBehavior
                    {
                        ShowIntersectionPoints = true,
                        ShowTrackInfo = true,
                    };
                    countResultsChartTrackBallBehavior.TrackInfoUpdated += this.countResultsChartTrackBallBehavior_TrackInfoUpdated;
                    cartesianChart.Behaviors.Add(countResultsChartTrackBallBehavior);
                    this._isChartTrackBallAdded = true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Sets the trackball header to the category label of the nearest data point. The header is
        /// null when the point is missing or not a chart label item.
        /// </summary>
        private void countResultsChartTrackBallBehavior_TrackInfoUpdated(object sender, TrackBallInfoEventArgs e)
        {
            try
            {
                if (e.Context.ClosestDataPoint != null &&
                    e.Context.ClosestDataPoint.DataPoint.DataItem is TelerikChartLabelViewModel)
                {
                    // Get the ChartLabel
                    TelerikChartLabelViewModel viewModel = e.Context.ClosestDataPoint.DataPoint.DataItem as TelerikChartLabelViewModel;
                    e.Header = viewModel?.ChartLabel;
                }
                else
                {
                    e.Header = null;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Rebuilds the list of allowed aggregations from the widget's attribute and function
        /// attribute. It then drops selected aggregations that are no longer allowed and selects
        /// the first allowed one when the selection ends up empty.
        /// </summary>
        private void UpdateAvailableAggregations()
        {
            try
            {
                IAttribute attribute = null;
                IAttribute functionAttribute = null;
                if (this.ThisWidget.AttributeID != null)
                {
                    attribute = (IAttribute)this.CurrentSession.GetObject(this.ThisWidget.AttributeID.Value);
                }

                if (this.ThisWidget.FunctionAttributeID != null)
                {
                    functionAttribute = (IAttribute)this.CurrentSession.GetObject(this.ThisWidget.FunctionAttributeID.Value);
                }

                // Without a usable attribute the list is emptied, and the widget's selected
                // aggregations are left unchanged.
                if (attribute == null ||
                    attribute.DataType == ColumnDataType.Image ||
                    attribute.DataType == ColumnDataType.Bool)
                {
                    this.AvailableAggregations = new List<string>();
                }
                else
                {
                    List<string> availableAggregations = new List<string>();
                    // A usable function attribute always allows "Count of Attribute values"; data
                    // types not listed in the switch get nothing more. Image and Bool function
                    // attributes fall back to plain "Count".
                    if (functionAttribute != null &&
                        functionAttribute.DataType != ColumnDataType.Image &&
                        functionAttribute.DataType != ColumnDataType.Bool)
                    {
                        availableAggregations.Add("Count of Attribute values");
                        switch (functionAttribute.DataType)
                        {
                            case ColumnDataType.Date:
                            case ColumnDataType.Time:
                            case ColumnDataType.DateTime:
                            case ColumnDataType.String:
                                // Date, time and string values can be counted distinctly but not
                                // summed or averaged.
                                availableAggregations.Add("Count Distinct");
                                break;
                            case ColumnDataType.Money:
                            case ColumnDataType.Decimal:
                            case ColumnDataType.TimeSpan:
                            case ColumnDataType.TimeZone:
                                // Numeric, money, time-span and time-zone values also allow
                                // minimum, maximum, sum and average, six aggregations in all.
                                availableAggregations.Add("Count Distinct");
                                availableAggregations.Add("Minimum");
                                availableAggregations.Add("Maximum");
                                availableAggregations.Add("Sum");
                                availableAggregations.Add("Average");
                                break;
                        }
                    }
                    else
                    {
                        availableAggregations.Add("Count");
                    }

                    // Remove any aggregation from the widget that is not available.
                    if (this.ThisWidget.SelectedAggregations == null)
                    {
                        // A missing collection is created first, so the pruning below always has a
                        // list to work on.
                        this.ThisWidget.SelectedAggregations = new ObservableCollection<string>();
                    }

                    // The items to remove are copied to a list first, because the collection is
                    // changed inside the loop.
                    foreach (string aggregationToRemove in this.ThisWidget.SelectedAggregations.Where(a => availableAggregations.Contains(a) == false).ToList())
                    {
                        this.ThisWidget.SelectedAggregations.Remove(aggregationToRemove);
                    }

                    // Example: a Money function attribute with only "Count" selected loses "Count"
                    // and gets "Count of Attribute values", the first allowed entry.
                    if (this.ThisWidget.SelectedAggregations.Any() == false && availableAggregations.Any())
                    {
                        this.ThisWidget.SelectedAggregations.Add(availableAggregations.First());
                    }

                    this.AvailableAggregations = availableAggregations;
                }
            }
            catch (Exception ex)
            {
                throw WidgetPelneRexException.FailedToUpdateTheAvailableAggregrationsForTheChartWidget(ex);
            }
        }

        /// <summary>
        /// Locates the aggregation list inside the configuration panel's content template.
        /// ApplyTemplate runs first so the template's elements exist before FindName searches them.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var configurationPanel = (ContentPresenter)this.GetTemplateChild("PART_ConfigurationPanelContentPresenter");
            if (configurationPanel != null)
            {
                configurationPanel.ApplyTemplate();
                this.AggregateListBox = configurationPanel.ContentTemplate.FindName("aggregateListBox", configurationPanel) as ItemsControl;
            }
        }

        /// <summary>
        /// When an aggregation check box changes, the list box's multibinding is pushed back to its
        /// source so the widget's selection is updated. It does nothing without the list box or
        /// without a multibinding.
        /// </summary>
        private void aggregationCheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.AggregateListBox != null)
                {
                    // NOTE: multibindings aren't supported by xaml editing, so this is a workaround to handle the propertychanged.
                    System.Windows.Data.MultiBindingExpression multiBindingsource = System.Windows.Data
                            .BindingOperations
                            .GetMultiBindingExpression(this.AggregateListBox, ItemsControl.ItemsSourceProperty);

                    if (multiBindingsource != null)
                    {
                            multiBindingsource.UpdateSource();
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Shared handler for the attribute, crosstab and function choosers, told apart by element
        /// name. It stores the chosen attribute's DatabaseID on the widget, or null when cleared,
        /// and then recomputes the allowed aggregations.
        /// </summary>
        private void attributeChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                IAttribute? attribute = null;

                // Only file items are loaded as attributes; any other item is treated as no choice
                // and clears the stored ID.
                if (e.NewValue is FileStorageItem)
                {
                    attribute = (IAttribute)this.CurrentSession.GetObject((e.NewValue as FileStorageItem).ID);
                }

                if (this.ThisWidget != null)
                {
                    StorageItemChooser chooser = sender as StorageItemChooser;
                    if (chooser != null)
                    {
                        // Save the crosstab and function attributes on the widget as well.
                        string name = chooser.GetValue(FrameworkElement.NameProperty) as string;
                        // The element names must match those in the XAML; a chooser with any other
                        // name stores nothing but still recomputes the aggregations.
                        if (name == "attributeChooser")
                        {
                            if (attribute != null)
                            {
                                this.ThisWidget.AttributeDatabaseID = attribute.DatabaseID;
                            }
                            else
                            {
                                this.ThisWidget.AttributeDatabaseID = null;
                            }
                        }
                        else if (name == "crossTabAttributeChooser")
                        {
                            if (attribute != null)
                            {
                                this.ThisWidget.CrossTabAttributeDatabaseID = attribute.DatabaseID;
                            }
                            else
                            {
                                this.ThisWidget.CrossTabAttributeDatabaseID = null;
                            }
                        }
                        else if (name == "functionAttributeChooser")
                        {
                            if (attribute != null)
                            {
                                this.ThisWidget.FunctionAttributeDatabaseID = attribute.DatabaseID;
                            }
                            else
                            {
                                this.ThisWidget.FunctionAttributeDatabaseID = null;
                            }
                        }

                        this.UpdateAvailableAggregations();
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs before a chooser accepts a new item and can cancel it. A file item whose object is
        /// an attribute is allowed only when it is supported in charts. A file item that is not an
        /// attribute is let through. Any other non-null item is cancelled, and null, which clears
        /// the choice, is allowed.
        /// </summary>
        private void attributeChooser_BeforeChosenStorageItemChanged(object sender, ResonanceEvents.CancelStorageItemRoutedEventArgs e)
        {
            try
            {
                if (e.StorageItem is FileStorageItem)
                {
                    // Loading the object can take time, so the wait cursor is shown; the finally
                    // block always resets it, including on the early return.
                    Mouse.OverrideCursor = Cursors.Wait;

                    ISerializor item = this.CurrentSession.GetObject(e.StorageItem.ID);

                    if (item is IAttribute)
                    {
                        if ((item as IAttribute).IsSupportedInCharts)
                        {
                            // The attribute is supported. 
                            return;
                        }

                        // The attribute is not supported. 
                        UIHelper.SetWarningStatusBarText(Client.Globalization.Shared.TheChosenAttributeIsNotSupportedInThisContext);
                        // Cancelling keeps the previous choice, and the status bar warning
                        // explains why.
                        e.Cancel = true;
                    }
                }
                else if (e.StorageItem != null)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Stores the DatabaseID of the chosen filter rule on the widget, or null when the choice
        /// is cleared or is not a file item.
        /// </summary>
        private void filterChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                IDatabaseRule filter = null;

                // Save the chosen storage item on the widget.
                if (e.NewValue is FileStorageItem)
                {
                    filter = (IDatabaseRule)this.CurrentSession.GetObject((e.NewValue as FileStorageItem).ID);
                }

                if (filter != null)
                {
                    // This handler sets only FilterDatabaseID; any refresh comes from the widget's
                    // own property change handling.
                    this.ThisWidget.FilterDatabaseID = filter.DatabaseID;
                }
                else
                {
                    this.ThisWidget.FilterDatabaseID = null;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
      
    }
}
