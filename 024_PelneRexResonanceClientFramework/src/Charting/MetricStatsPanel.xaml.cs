/*
 * A WPF user control that charts a series of state results and lets the user drill down into them.
 * Assigning StateResults rebuilds a bar chart with one point per result in timestamp order.
 * Assigning StateResultsUpdate merges new or revised results into that same collection and redraws
 * whichever level is showing. Double-clicking a bar opens a pie chart of that result's interaction
 * results, and the back arrow returns to the bar chart; PanelMode records which level is current.
 * The Selected* properties track the user's choice at each level, and _ignoreSelectionEvents stops
 * the chart selection handlers from changing them while a chart is being rebuilt.
 */
namespace PelneRex.Resonance.ClientFramework.Charting
{
    using Client = global::PelneRex.Client;
    using PelneRex.Client.Exceptions;
    using PelneRex.Client.Globalization;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Shared;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for MetricStatsPanel.xaml
    /// </summary>
    public partial class MetricStatsPanel : UserControl
    {
        /// <summary>
        /// Target number of bars at the top level. Fewer results are padded with zero bars up to
        /// this count, and a drill-down with more points than this also turns on the list view.
        /// </summary>
        private const int MaxChartPoints = 10;
        private const int TopChartPoints = 10;

        /// <summary>
        /// True while a navigate method is replacing the chart and its selections.
        /// barChart_SelectionChanged and pieChart_SelectionChanged return at once while it is set,
        /// so a rebuild does not overwrite the Selected* properties; each navigate method clears it
        /// in its finally block.
        /// </summary>
        private bool _ignoreSelectionEvents;

        /// <summary>
        /// Executed by openInteraction_Click with the selected InteractionStateResult as parameter
        /// and this panel as target; this class binds no handler to it.
        /// </summary>
        public static readonly RoutedCommand OpenInteraction;

        public static readonly DependencyProperty StateResultsProperty;

        public static readonly DependencyProperty StateResultsUpdateProperty;

        public static readonly DependencyProperty PanelModeProperty;

        public static readonly DependencyProperty SelectedAggregatedResultProperty;

        public static readonly DependencyProperty SelectedInteractionResultProperty;

        public static readonly DependencyProperty SelectedFulfillmentResultProperty;

        public static readonly DependencyProperty CurrentChartViewProperty;

        public static readonly DependencyProperty TitleValueDifferenceProperty;

        public static readonly DependencyProperty TitleProperty;

        public static readonly DependencyProperty SubTitleProperty;

        public static readonly DependencyProperty TopValueProperty;

        public static readonly DependencyProperty IsTopValueVisibleProperty;

        public static readonly DependencyProperty IconSourceProperty;

        public static readonly DependencyProperty IsChartVisibleProperty;

        public static readonly DependencyProperty IsPieChartVisibleProperty;

        public static readonly DependencyProperty IsListViewVisibleProperty;

        public static readonly DependencyProperty TopValuePercentDifferenceProperty;

        /// <summary>
        /// Registers the command and every dependency property. Only StateResults and
        /// StateResultsUpdate have change callbacks; the rest are plain values written by the
        /// navigate and selection methods. The defaults start the panel at the AggregateResults
        /// level with the bar chart and top value shown and TopValue at 0.
        /// </summary>
        static MetricStatsPanel()
        {
            OpenInteraction = new RoutedCommand();
            StateResultsProperty = DependencyProperty.Register("StateResults", typeof(IStateResults), typeof(MetricStatsPanel), new UIPropertyMetadata(null, new PropertyChangedCallback(OnStateResultsChanged)));
            StateResultsUpdateProperty = DependencyProperty.Register("StateResultsUpdate", typeof(IStateResults), typeof(MetricStatsPanel), new UIPropertyMetadata(null, new PropertyChangedCallback(OnStateResultsUpdateChanged)));
            PanelModeProperty = DependencyProperty.Register("PanelMode", typeof(MetricStatsPanelMode), typeof(MetricStatsPanel), new UIPropertyMetadata(MetricStatsPanelMode.AggregateResults));
            SelectedAggregatedResultProperty = DependencyProperty.Register("SelectedAggregatedResult", typeof(AggregatedStateResult), typeof(MetricStatsPanel), new UIPropertyMetadata(null));
            SelectedInteractionResultProperty = DependencyProperty.Register("SelectedInteractionResult", typeof(InteractionStateResult), typeof(MetricStatsPanel), new UIPropertyMetadata(null));
            SelectedFulfillmentResultProperty = DependencyProperty.Register("SelectedFulfillmentResult", typeof(PlanFulfillmentStateResult), typeof(MetricStatsPanel), new UIPropertyMetadata(null));
            CurrentChartViewProperty = DependencyProperty.Register("CurrentChartView", typeof(ChartView), typeof(MetricStatsPanel), new UIPropertyMetadata(null));
            TitleValueDifferenceProperty = DependencyProperty.Register("TitleValueDifference", typeof(ValueDifference), typeof(MetricStatsPanel), new UIPropertyMetadata(ValueDifference.Equal));
            TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(MetricStatsPanel), new UIPropertyMetadata(null));
            SubTitleProperty = DependencyProperty.Register("SubTitle", typeof(string), typeof(MetricStatsPanel), new UIPropertyMetadata(null));
            TopValueProperty = DependencyProperty.Register("TopValue", typeof(double?), typeof(MetricStatsPanel), new UIPropertyMetadata(0d));
            IsTopValueVisibleProperty = DependencyProperty.Register("IsTopValueVisible", typeof(bool), typeof(MetricStatsPanel), new UIPropertyMetadata(true));
            IconSourceProperty = DependencyProperty.Register("IconSource", typeof(string), typeof(MetricStatsPanel), new UIPropertyMetadata(null));
            IsChartVisibleProperty = DependencyProperty.Register("IsChartVisible", typeof(bool), typeof(MetricStatsPanel), new UIPropertyMetadata(true));
            IsPieChartVisibleProperty = DependencyProperty.Register("IsPieChartVisible", typeof(bool), typeof(MetricStatsPanel), new UIPropertyMetadata(false));
            IsListViewVisibleProperty = DependencyProperty.Register("IsListViewVisible", typeof(bool), typeof(MetricStatsPanel), new UIPropertyMetadata(false));
            TopValuePercentDifferenceProperty = DependencyProperty.Register("TopValuePercentDifference", typeof(double?), typeof(MetricStatsPanel), new UIPropertyMetadata(null));
        }

        public MetricStatsPanel()
        {
            // Loads the XAML, which creates the named elements backArrow, barChart and pieChart
            // used below.
            this.InitializeComponent();
        }

        public IStateResults StateResults
        {
            get { return (IStateResults)GetValue(StateResultsProperty); }
            set { SetValue(StateResultsProperty, value); }
        }

        /// <summary>
        /// Carries a batch of new or revised results to merge into StateResults; after the merge
        /// nothing reads it again.
        /// </summary>
        public IStateResults StateResultsUpdate
        {
            get { return (IStateResults)GetValue(StateResultsUpdateProperty); }
            set { SetValue(StateResultsUpdateProperty, value); }
        }

        /// <summary>
        /// The drill-down level now showing; it decides what the back arrow, a right-click, an
        /// update and the selection handlers do.
        /// </summary>
        public MetricStatsPanelMode PanelMode
        {
            get { return (MetricStatsPanelMode)GetValue(PanelModeProperty); }
            set { SetValue(PanelModeProperty, value); }
        }

        public AggregatedStateResult SelectedAggregatedResult
        {
            get { return (AggregatedStateResult)GetValue(SelectedAggregatedResultProperty); }
            set { SetValue(SelectedAggregatedResultProperty, value); }
        }

        public InteractionStateResult SelectedInteractionResult
        {
            get { return (InteractionStateResult)GetValue(SelectedInteractionResultProperty); }
            set { SetValue(SelectedInteractionResultProperty, value); }
        }

        public PlanFulfillmentStateResult SelectedFulfillmentResult
        {
            get { return (PlanFulfillmentStateResult)GetValue(SelectedFulfillmentResultProperty); }
            set { SetValue(SelectedFulfillmentResultProperty, value); }
        }

        public ChartView CurrentChartView
        {
            get { return (ChartView)GetValue(CurrentChartViewProperty); }
            set { SetValue(CurrentChartViewProperty, value); }
        }

        public ValueDifference TitleValueDifference
        {
            get { return (ValueDifference)GetValue(TitleValueDifferenceProperty); }
            set { SetValue(TitleValueDifferenceProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string SubTitle
        {
            get { return (string)GetValue(SubTitleProperty); }
            set { SetValue(SubTitleProperty, value); }
        }

        public double? TopValue
        {
            get { return (double?)GetValue(TopValueProperty); }
            set { SetValue(TopValueProperty, value); }
        }

        public bool IsTopValueVisible
        {
            get { return (bool)GetValue(IsTopValueVisibleProperty); }
            set { SetValue(IsTopValueVisibleProperty, value); }
        }

        public string IconSource
        {
            get { return (string)GetValue(IconSourceProperty); }
            set { SetValue(IconSourceProperty, value); }
        }

        public bool IsChartVisible
        {
            get { return (bool)GetValue(IsChartVisibleProperty); }
            set { SetValue(IsChartVisibleProperty, value); }
        }

        public bool IsPieChartVisible
        {
            get { return (bool)GetValue(IsPieChartVisibleProperty); }
            set { SetValue(IsPieChartVisibleProperty, value); }
        }

        public bool IsListViewVisible
        {
            get { return (bool)GetValue(IsListViewVisibleProperty); }
            set { SetValue(IsListViewVisibleProperty, value); }
        }

        public double? TopValuePercentDifference
        {
            get { return (double?)GetValue(TopValuePercentDifferenceProperty); }
            set { SetValue(TopValuePercentDifferenceProperty, value); }
        }

        /// <summary>
        /// Exceptions from the rebuild are reported through the app's UI exception handler here, so
        /// they do not propagate out of the setter or binding that changed StateResults.
        /// </summary>
        private static void OnStateResultsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                (sender as MetricStatsPanel)?.OnStateResultsChanged();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same error handling as the StateResults callback, applied to StateResultsUpdate.
        /// </summary>
        private static void OnStateResultsUpdateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                (sender as MetricStatsPanel)?.OnStateResultsUpdateChanged();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A new StateResults object always resets the panel to the top-level bar chart and drops
        /// the interaction and fulfillment selections. Failures are wrapped in a charting exception
        /// for the static callback to report.
        /// </summary>
        private void OnStateResultsChanged()
        {
            try
            {
                this.Control_NavigateToTop();
            }
            catch (Exception ex)
            {
                throw ChartingPelneRexException.FailedToHandleChangeInStateresults(ex);
            }
        }

        /// <summary>
        /// Merges the update into StateResults in place rather than replacing it, so the collection
        /// keeps its length and the current drill-down level can be redrawn.
        /// </summary>
        private void OnStateResultsUpdateChanged()
        {
            try
            {
                // Nothing happens unless both collections exist, so an update that arrives before
                // StateResults is set is dropped.
                if (StateResultsUpdate != null
                    && StateResults != null)
                {
                    // Processing in timestamp order means that several appended results end up at
                    // the end of the list, oldest first.
                    IOrderedEnumerable<IStateResult> orderedEnumerable = StateResultsUpdate.StateResults.OrderBy(result => result.ResultTimestamp);

                    foreach (IStateResult newResult in orderedEnumerable)
                    {
                        // Old and new results are matched by timestamp alone, and the first match
                        // wins.
                        IStateResult matchingOldResult = StateResults.StateResults.Where(stateResult => stateResult.ResultTimestamp.Equals(newResult.ResultTimestamp)).FirstOrDefault();

                        if (matchingOldResult != null)
                        {
                            // A revised result replaces the old one at the same position, so the
                            // order of the collection is unchanged.
                            int index = StateResults.StateResults.IndexOf(matchingOldResult);
                            StateResults.StateResults.Remove(matchingOldResult);
                            StateResults.StateResults.Insert(index, newResult);
                        }
                        else
                        {
                            // A result with a new timestamp evicts the item at position 0 and is
                            // appended, so the count stays the same. For example, a list of 10
                            // daily results that receives one new day still holds 10 items, and
                            // its first item is gone.
                            StateResults.StateResults.RemoveAt(0);
                            StateResults.StateResults.Add(newResult);
                        }

                        // If the revised result is the aggregate the user drilled into, the
                        // selection moves to the new object. The rebuilt chart compares its points
                        // against SelectedAggregatedResult, so it then finds the new object
                        // selected.
                        if (SelectedAggregatedResult != null
                            && SelectedAggregatedResult.ResultTimestamp.Equals(newResult.ResultTimestamp)
                            && newResult is AggregatedStateResult)
                        {
                            this.SelectedAggregatedResult = (AggregatedStateResult)newResult;

                            if (SelectedInteractionResult != null)
                            {
                                // The interaction selection is looked up again in the new
                                // aggregate by both ID and name; if no interaction matches, it
                                // becomes null.
                                this.SelectedInteractionResult = this.SelectedAggregatedResult.InteractionResults
                                    .Where(intResult => 
                                        intResult.InteractionID == this.SelectedInteractionResult.InteractionID 
                                        && intResult.InteractionName == this.SelectedInteractionResult.InteractionName)
                                    .FirstOrDefault();
                            }
                        }

                        // Redraws the current level after each merged result, so a batch of n
                        // results causes n rebuilds. In FulfillmentResults mode the call only
                        // checks SelectedInteractionResult for null and leaves the chart as it is.
                        switch(PanelMode)
                        {
                            case MetricStatsPanelMode.AggregateResults:
                                this.Control_NavigateToTop();
                                break;
                            case MetricStatsPanelMode.InteractionResults:
                                this.Control_NavigateToAggregate(SelectedAggregatedResult);
                                break;
                            case MetricStatsPanelMode.FulfillmentResults:
                                this.Control_NavigateToInteraction(SelectedInteractionResult);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ChartingPelneRexException.FailedToHandleChangeInStateresultsUpdate(ex);
            }
        }

        private void Control_NavigateToTop()
        {
            try
            {
                // Set before touching the selections, so the selection handlers ignore the changes
                // this rebuild causes.
                this._ignoreSelectionEvents = true;

                this.SelectedInteractionResult = null;
                this.SelectedFulfillmentResult = null;

                this.PanelMode = MetricStatsPanelMode.AggregateResults;

                // A new ChartView is built every time instead of reusing CurrentChartView, and it
                // is published only at the end.
                ChartView chartView = new ChartView();

                this.IsPieChartVisible = false;

                this.IsTopValueVisible = true;
                this.IsListViewVisible = false;

                // The back arrow is hidden at the top level, where there is no level to go back
                // to.
                this.backArrow.Visibility = System.Windows.Visibility.Hidden;

                // With no StateResults collection the chart is left empty, and TopValue and the
                // difference properties keep their previous values.
                if (this.StateResults?.StateResults != null)
                {
                    List<IStateResult> chronologicalResults = this.StateResults.StateResults.OrderBy(result => result.ResultTimestamp).ToList();

                    // Pads only when there is at least one result but fewer than MaxChartPoints.
                    // With 10 or more results no padding is added and every result is plotted.
                    if (chronologicalResults.Count > 0
                        && chronologicalResults.Count < MaxChartPoints)
                    {
                        int missingPoints = MaxChartPoints - chronologicalResults.Count;

                        // Padding bars fall on the whole days just before the first result. For
                        // example, 7 results whose earliest is on day D give missingPoints = 3 and
                        // a start at midnight of D minus 3 days, which produces zero bars for D-3,
                        // D-2 and D-1 ahead of the real ones.
                        DateTime startDate = chronologicalResults.First().ResultTimestamp.AddDays(-1 * missingPoints).Date;

                        for (int i = 0; i < missingPoints; i++)
                        {
                            // Padding points carry no Tag, so double-clicking one does nothing and
                            // selecting one clears SelectedAggregatedResult.
                            chartView.ChartItems.Add(new ChartPoint(startDate, 0) { FillColor = UIHelper.StandardColors[1].FillColor, KeyStringFormat = "d", IsPercentVisible = false, ValueLabel = PelneRex.Client.Globalization.Shared.CountWithColon });
                            startDate = startDate.AddDays(1);
                        }
                    }

                    foreach (IStateResult stateResult in chronologicalResults)
                    {
                        // Each real bar carries its result in Tag, which the double-click and
                        // selection handlers read back. IsSelected marks the bar that matches
                        // SelectedAggregatedResult.
                        chartView.ChartItems.Add(
                            new ChartPoint(stateResult.ResultTimestamp, (double)stateResult.Value)
                            {
                                FillColor = UIHelper.StandardColors[1].FillColor, 
                                KeyStringFormat = "d", 
                                IsPercentVisible = false, 
                                ValueLabel = Client.Globalization.Shared.CountWithColon,
                                Tag = stateResult,
                                IsSelected = SelectedAggregatedResult == stateResult,
                                ToolTipExtraItems = new ExtendedListItemViewModels()
                                {
                                    new ExtendedListItemViewModel(Client.Globalization.Shared.DoubleClickToViewInteractionsThatProducedThisResult, string.Empty)
                                }
                            });
                    }

                    chartView.FixedMaxValue = chartView.MaxValue;
                    chartView.FooterText = Shared.DailyTotals;

                    if (chartView.ChartItems.Any())
                    {
                        // When no bar matches the current selection, for example after
                        // StateResults was replaced, the last item is selected. Padding comes
                        // first, so that item is the latest result.
                        if (!chartView.ChartPoints.Where(item => item.IsSelected).Any())
                        {
                            chartView.ChartItems.Last().IsSelected = true;
                        }

                        // The header shows the last point's value and the difference values that
                        // ChartPoint reports for it.
                        this.TopValue = chartView.ChartPoints.Last().Value;
                        this.TitleValueDifference = chartView.ChartPoints.Last().PreviousValueDifference;
                        this.TopValuePercentDifference = chartView.ChartPoints.Last().PreviousValuePercentDifference;
                    }
                    else
                    {
                        // When the collection is empty, the header values are cleared rather than
                        // keeping the old ones.
                        this.TopValue = null;
                        this.TitleValueDifference = ValueDifference.Equal;
                        this.TopValuePercentDifference = null;
                    }
                }

                // Publishes the finished chart while selection events are still being ignored.
                this.CurrentChartView = chartView;
            }
            catch (Exception ex)
            {
                throw ChartingUserException.CouldntNavigateBackToTopLevelResults(ex);
            }
            finally
            {
                // Cleared even when the rebuild fails, so a failure never leaves the selection
                // handlers disabled.
                this._ignoreSelectionEvents = false;
            }
        }

        /// <summary>
        /// Drills into one aggregated result and draws its interaction results as a pie chart.
        /// Returns false without changing any state when the result is null or has no interaction
        /// results, which the double-click handler turns into a user message; otherwise returns
        /// true once the chart is shown.
        /// </summary>
        private bool Control_NavigateToAggregate(AggregatedStateResult aggResult)
        {
            try
            {
                if (aggResult != null)
                {
                    // The points are sorted by interaction name, whatever the variable name says.
                    List<InteractionStateResult> chronologicalResults = aggResult.InteractionResults.OrderBy(intResult => intResult.InteractionName).ToList();

                    if (!chronologicalResults.Any())
                    {
                        return false;
                    }

                    // Set only after the early returns, so a rejected drill-down leaves the
                    // current chart and selections untouched.
                    this._ignoreSelectionEvents = true;

                    this.SelectedAggregatedResult = aggResult;

                    this.backArrow.Visibility = System.Windows.Visibility.Visible;
                    this.backArrow.ToolTip = Shared.GoBackToListOfAggregatedResults;

                    this.PanelMode = MetricStatsPanelMode.InteractionResults;

                    ChartView chartView = new ChartView();

                    this.IsTopValueVisible = false;
                    this.IsPieChartVisible = true;
                    this.IsListViewVisible = false;

                    // Pie slices use StandardColors from index 2 on and wrap back to 2, so this
                    // method needs more than two standard colors and never uses indexes 0 and 1.
                    // For example, with 5 standard colors, six interactions get colors 2, 3, 4, 2,
                    // 3, 4.
                    int colorsIndex = 2;
                    foreach (InteractionStateResult intResult in chronologicalResults)
                    {
                        chartView.ChartItems.Add(
                            new ChartPoint(intResult.InteractionName, (double)intResult.Value)
                            {
                                FillColor = UIHelper.StandardColors[colorsIndex++].FillColor, 
                                ValueLabel = Client.Globalization.Shared.CountWithColon,
                                Tag = intResult,
                                IsSelected = SelectedInteractionResult == intResult,
                                ToolTipExtraItems = new ExtendedListItemViewModels()
                                {
                                    new ExtendedListItemViewModel(Client.Globalization.Shared.DoubleClickToViewFulfillmentDetailsForThisResult, string.Empty)
                                }
                            });

                        if (colorsIndex >= UIHelper.StandardColors.Count)
                        {
                            // Reset back to the first custom color.
                            colorsIndex = 2;
                        }
                    }

                    // The footer names the day or time of the aggregate being shown, by formatting
                    // its timestamp into the InteractionsFor text.
                    chartView.FooterText = string.Format(Shared.InteractionsFor, aggResult.ResultTimestamp);

                    // With more than MaxChartPoints slices the list view is shown as well; this
                    // line decides the final value of the flag that was set to false above.
                    this.IsListViewVisible = chartView.ChartPoints.Count > MaxChartPoints;

                    this.CurrentChartView = chartView;

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ChartingUserException.CouldntDrilldownIntoSelectedResult(ex);
            }
            finally
            {
                this._ignoreSelectionEvents = false;
            }
        }

        /// <summary>
        /// Returns true for a non-null interaction result and false for null. It does not change
        /// PanelMode, the chart or the selections.
        /// </summary>
        private bool Control_NavigateToInteraction(InteractionStateResult intResult)
        {
            try
            {
                if (intResult != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ChartingUserException.CouldntDrilldownIntoSelectedResult(ex);
            }
            finally
            {
                this._ignoreSelectionEvents = false;
            }
        }

        /// <summary>
        /// A double-click drills down according to the Tag type of the point under the mouse: an
        /// aggregate opens its interactions, and an interaction goes to
        /// Control_NavigateToInteraction. Points without one of these tags, such as padding bars,
        /// are ignored. The user exceptions thrown on a false result are caught below and shown
        /// through the UI exception handler.
        /// </summary>
        private void BarChart_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The clicked visual is expected to have the ChartPoint it draws as its
                // DataContext; anything else gives null and nothing happens.
                ChartPoint chartPoint = (e.OriginalSource as FrameworkElement)?.DataContext as ChartPoint;

                if (chartPoint != null)
                {
                    AggregatedStateResult aggResult = chartPoint.Tag as AggregatedStateResult;

                    if (aggResult != null)
                    {
                        if (!this.Control_NavigateToAggregate(aggResult))
                        {
                            throw ChartingUserException.ThereAreNoResultsToViewForThisDay();
                        }
                    }
                    else
                    {
                        InteractionStateResult intResult = chartPoint.Tag as InteractionStateResult;

                        if (intResult != null)
                        {
                            if (!this.Control_NavigateToInteraction(intResult))
                            {
                                throw ChartingUserException.ThereAreNoResultsToViewForThisInteraction();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The back arrow goes up one level. In AggregateResults mode, where the arrow is hidden,
        /// it does nothing.
        /// </summary>
        private void backArrow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (PanelMode == MetricStatsPanelMode.InteractionResults)
                {
                    this.Control_NavigateToTop();
                }
                else if (PanelMode == MetricStatsPanelMode.FulfillmentResults)
                {
                    this.Control_NavigateToAggregate(SelectedAggregatedResult);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void openInteraction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SelectedInteractionResult != null)
                {
                    // The command is routed from this panel, so a CommandBinding on the panel or
                    // on an ancestor receives the selected interaction as its parameter.
                    OpenInteraction.Execute(SelectedInteractionResult, this);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A right-click selects the point under the mouse. If the point's Tag is an interaction,
        /// that becomes SelectedInteractionResult directly, without waiting for the selection
        /// handlers.
        /// </summary>
        private void BarChart_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ButtonState == MouseButtonState.Pressed
                    && e.ChangedButton == MouseButton.Right)
                {
                    FrameworkElement originalSource = e.OriginalSource as FrameworkElement;
                    ChartPoint chartPoint = originalSource?.DataContext as ChartPoint;
                    if (chartPoint != null)
                    {
                        // Make sure the point the user right-clicked on
                        // is selected.
                        chartPoint.IsSelected = true;

                        InteractionStateResult intResult = chartPoint.Tag as InteractionStateResult;
                        if (intResult != null)
                        {
                            SelectedInteractionResult = intResult;
                        }

                        // At the top level there is no interaction, so no menu opens. In
                        // FulfillmentResults mode the menu uses the interaction already selected,
                        // even when the clicked point carries another tag.
                        if (SelectedInteractionResult != null
                            && (PanelMode == MetricStatsPanelMode.InteractionResults || PanelMode == MetricStatsPanelMode.FulfillmentResults))
                        {
                            // Launch context menu.
                            ContextMenu menu = (ContextMenu)Resources["chartContextMenu"];
                            menu.IsOpen = true;
                            // Returning here skips the e.Handled = false below.
                            return;
                        }
                    }
                }

                // In every other case the event is left unhandled, so it keeps routing.
                e.Handled = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only clicks on the grid's own background, not on a child element, clear the selection of
        /// the visible chart; the bar chart is checked first.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.OriginalSource == sender)
                {
                    // Deselect current points
                    if (barChart != null && barChart.Visibility == Visibility.Visible)
                    {
                        barChart.SelectedItem = null;
                    }
                    else if (pieChart != null && pieChart.Visibility == Visibility.Visible)
                    {
                        pieChart.SelectedItem = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A bar selection updates SelectedAggregatedResult only at the top level and only while
        /// the bar chart is visible. A bar with no aggregate Tag, such as a padding bar, or an
        /// empty selection, sets it to null.
        /// </summary>
        private void barChart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this._ignoreSelectionEvents == true)
                {
                    return;
                }

                if (this.PanelMode == MetricStatsPanelMode.AggregateResults
                    && barChart.Visibility == Visibility.Visible)
                {
                    ChartPoint chartPoint = barChart.SelectedItem as ChartPoint;

                    if (chartPoint?.Tag is AggregatedStateResult)
                    {
                        this.SelectedAggregatedResult = (AggregatedStateResult)chartPoint.Tag;
                    }
                    else
                    {
                        this.SelectedAggregatedResult = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Maps the selected pie slice to SelectedInteractionResult or SelectedFulfillmentResult,
        /// depending on PanelMode. A slice whose Tag does not fit the mode is ignored, and clearing
        /// the selection clears only the property for the current mode; the top-level mode is not
        /// handled here.
        /// </summary>
        private void pieChart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this._ignoreSelectionEvents == true)
                {
                    return;
                }

                // Reads the selection from whichever Selector raised the event, not from the
                // pieChart field.
                Selector selector = sender as Selector;

                if (selector != null
                    && selector.Visibility == Visibility.Visible)
                {
                    ChartPoint chartPoint = selector.SelectedItem as ChartPoint;

                    if (chartPoint != null)
                    {
                        if (this.PanelMode == MetricStatsPanelMode.InteractionResults
                            && chartPoint.Tag is InteractionStateResult)
                        {
                            this.SelectedInteractionResult = (InteractionStateResult)chartPoint.Tag;
                        }
                        else if (this.PanelMode == MetricStatsPanelMode.FulfillmentResults
                            && chartPoint.Tag is PlanFulfillmentStateResult)
                        {
                            this.SelectedFulfillmentResult = (PlanFulfillmentStateResult)chartPoint.Tag;
                        }
                    }
                    else
                    {
                        if (this.PanelMode == MetricStatsPanelMode.InteractionResults)
                        {
                            this.SelectedInteractionResult = null;
                        }
                        else if (this.PanelMode == MetricStatsPanelMode.FulfillmentResults)
                        {
                            this.SelectedFulfillmentResult = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
