/*
 * Shows a popup tree of fulfillment states and metrics and lets the user pick one metric, or check
 * several, from it. When the chooser button is clicked, Control_ViewStateChooser picks one base
 * source and merges in any extra flows. The source is the selected channel, else the selected web
 * adaptor, else the channel collection. It then wraps the flows in view models, pre-selects or
 * pre-checks the current choice, binds the tree and opens the popup. In single mode, tree
 * selection writes SelectedFulfillmentMetric; in multi mode, check box events edit
 * SelectedFulfillmentMetrics and raise SelectionChanged. IsInitializingTree is set only while the
 * tree is being rebuilt, and the check box handlers skip their work while it is set.
 * UpdateAvailableStates refills StateFlows and AdditionalStateflows from the client session, so it
 * has to run before the popup is opened for those values to be shown.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using TextBlock = System.Windows.Controls.TextBlock;
    /// <summary>
    /// Interaction logic for FulfillmentStateChooser.xaml
    /// </summary>
    public partial class FulfillmentStateChooser : UserControl, INotifyPropertyChanged
    {
        #region Fields

        // Whether the tree is being initialized, so check box events are ignored
        private bool IsInitializingTree;

        #endregion

        #region Events

        // Occurs when the user changes the selected fulfillment state.
        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FulfillmentStateChooser));
        /// <summary>
        /// CLR wrapper over the bubbling routed event, so handlers attached on this control or on
        /// any ancestor element receive it. Here it is raised when the SelectedFulfillmentMetrics
        /// instance is replaced, when the clear button is used, and when a check box adds or
        /// removes a metric.
        /// </summary>
        public event RoutedEventHandler SelectionChanged
        {
            add
            {
                AddHandler(SelectionChangedEvent, value);
            }

            remove
            {
                RemoveHandler(SelectionChangedEvent, value);
            }
        }
        #endregion

        #region Dependency Properties

        // What channels to display.
        public static readonly DependencyProperty ChannelsProperty =
            DependencyProperty.Register("Channels", typeof(Channels), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null));
        /// <summary>
        /// Read only when neither SelectedChannel nor SelectedWebAdaptor is set; its combined
        /// metric and state flows then form the base list of the tree.
        /// </summary>
        public Channels Channels
        {
            get { return (Channels)GetValue(ChannelsProperty); }
            set { SetValue(ChannelsProperty, value); }
        }

        // Additional state flows to show next to the channel flows
        public static readonly DependencyProperty AdditionalStateflowsProperty =
            DependencyProperty.Register("AdditionalStateflows", typeof(List<FulfillmentStateFlow>), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null));
        /// <summary>
        /// Appended to the channel flows only in the Channels branch of Control_ViewStateChooser. A
        /// flow is skipped when it has no initial states or when its ID is already in the base
        /// list. Both UpdateAvailableStates overloads replace it with a freshly built list.
        /// </summary>
        public List<FulfillmentStateFlow>? AdditionalStateflows
        {
            get { return (List<FulfillmentStateFlow>?)GetValue(AdditionalStateflowsProperty); }
            set { SetValue(AdditionalStateflowsProperty, value); }
        }

        // Organisation Definition
        public static readonly DependencyProperty OrganisationDefinitionProperty =
            DependencyProperty.Register("OrganisationDefinition", typeof(OrganisationDefinition), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null));
        public OrganisationDefinition? OrganisationDefinition
        {
            get { return (OrganisationDefinition?)GetValue(OrganisationDefinitionProperty); }
            set { SetValue(OrganisationDefinitionProperty, value); }
        }

        // The channel to show custom states for.
        public static readonly DependencyProperty SelectedChannelProperty =
            DependencyProperty.Register("SelectedChannel", typeof(IChannelDataflow), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null));
        /// <summary>
        /// Takes precedence over SelectedWebAdaptor and Channels. When it is set, its CustomStates
        /// are merged into the tree in place of StateFlows.
        /// </summary>
        public IChannelDataflow? SelectedChannel
        {
            get { return (IChannelDataflow?)GetValue(SelectedChannelProperty); }
            set { SetValue(SelectedChannelProperty, value); }
        }

        // Whether to include selected channel metrics with the chooser
        public static readonly DependencyProperty IncludeSelectedChannelMetricsProperty =
            DependencyProperty.Register("IncludeSelectedChannelMetrics", typeof(bool), typeof(FulfillmentStateChooser),
                new PropertyMetadata(false));
        /// <summary>
        /// Only consulted when SelectedChannel is set: true shows the channel's combined metrics
        /// and states, false shows only its ChannelFulfillmentStates.
        /// </summary>
        public bool IncludeSelectedChannelMetrics
        {
            get { return (bool)GetValue(IncludeSelectedChannelMetricsProperty); }
            set { SetValue(IncludeSelectedChannelMetricsProperty, value); }
        }

        // The flows of available states.
        public static readonly DependencyProperty StateFlowsProperty =
            DependencyProperty.Register("StateFlows", typeof(FulfillmentStateFlows), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null));
        /// <summary>
        /// Merged into the base flows when no channel is selected. A flow whose Name matches a base
        /// flow has its initial states added to that flow; any other flow is appended as its own
        /// branch. It may be null, in which case the base flows are shown unchanged.
        /// </summary>
        public FulfillmentStateFlows StateFlows
        {
            get { return (FulfillmentStateFlows)GetValue(StateFlowsProperty); }
            set { SetValue(StateFlowsProperty, value); }
        }
        /// <summary>
        /// Selected state.
        /// </summary>
        public static readonly DependencyProperty SelectedFulfillmentMetricProperty =
            DependencyProperty.Register("SelectedFulfillmentMetric", typeof(IFulfillmentMetric), typeof(FulfillmentStateChooser),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Single-selection result; it binds two-way by default so tree selection flows back to the
        /// bound source. A tree node counts as this metric only when the IDs match and both parent
        /// flows are non-null with equal IDs.
        /// </summary>
        public IFulfillmentMetric SelectedFulfillmentMetric
        {
            get { return (IFulfillmentMetric)GetValue(SelectedFulfillmentMetricProperty); }
            set { SetValue(SelectedFulfillmentMetricProperty, value); }
        }

        // Multi selection support

        public static readonly DependencyProperty SelectedFulfillmentMetricsProperty =
            DependencyProperty.Register("SelectedFulfillmentMetrics", typeof(ObservableCollection<IFulfillmentMetric>), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null, OnSelectedFulfillmentMetricsChanged));
        /// <summary>
        /// Handle multi selection and raise the SelectionChanged event when the SelectedFulfillmentMetrics change
        /// </summary>
        /// <param name="sender">FulfillmentStateChooser instance</param>
        /// <param name="e">Changed event containing both new and old values</param>
        private static void OnSelectedFulfillmentMetricsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // The property system calls this only when the collection instance itself is
                // replaced, including the assignment in the constructor. Adding or removing items
                // does not call it, which is why the check box and clear handlers raise
                // SelectionChanged themselves.
                if (sender is FulfillmentStateChooser)
                {
                    (sender as FulfillmentStateChooser).RaiseEvent(new RoutedEventArgs(SelectionChangedEvent));
                }
            }
            catch (Exception ex)
            {
                // Failures are reported through the UI exception handler instead of propagating
                // out of the property system callback.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// Multi-selection result. The constructor gives each instance its own empty collection, so
        /// the handlers can call Any, Add, Remove and Clear on it.
        /// </summary>
        public ObservableCollection<IFulfillmentMetric> SelectedFulfillmentMetrics
        {
            get { return (ObservableCollection<IFulfillmentMetric>)GetValue(SelectedFulfillmentMetricsProperty); }
            set { SetValue(SelectedFulfillmentMetricsProperty, value); }
        }

        // Whether the control is read-only.
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(FulfillmentStateChooser),
                new PropertyMetadata(false));
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Whether the control is placed on a dark background
        /// </summary>
        public static readonly DependencyProperty IsOnDarkBackgroundProperty =
            DependencyProperty.Register("IsOnDarkBackground", typeof(bool), typeof(FulfillmentStateChooser),
                new PropertyMetadata(false));
        public bool IsOnDarkBackground
        {
            get { return (bool)GetValue(IsOnDarkBackgroundProperty); }
            set { SetValue(IsOnDarkBackgroundProperty, value); }
        }

        /// <summary>
        /// Which web adapter metrics to show
        /// </summary>
        public static readonly DependencyProperty SelectedWebAdaptorProperty =
            DependencyProperty.Register("SelectedWebAdaptor", typeof(IWebAdaptor), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null));
        /// <summary>
        /// Used only when SelectedChannel is null. IsUsedForGoals then chooses between the
        /// adaptor's goal metrics and its combined metrics and states.
        /// </summary>
        public IWebAdaptor? SelectedWebAdaptor
        {
            get { return (IWebAdaptor?)GetValue(SelectedWebAdaptorProperty); }
            set { SetValue(SelectedWebAdaptorProperty, value); }
        }

        // The text to use to indicate nothing is selected, such as in the case where the control is only used to filter.
        public static readonly DependencyProperty NullItemTextProperty =
            DependencyProperty.Register("NullItemText", typeof(string), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null));
        public string? NullItemText
        {
            get { return (string?)GetValue(NullItemTextProperty); }
            set { SetValue(NullItemTextProperty, value); }
        }

        // Whether to allow multi selecting fulfillment metrics
        public static readonly DependencyProperty IsMultiSelectAllowedProperty = DependencyProperty.Register("IsMultiSelectAllowed", typeof(bool), typeof(FulfillmentStateChooser), new PropertyMetadata(false));
        /// <summary>
        /// Switches the whole interaction mode. When true, check boxes drive
        /// SelectedFulfillmentMetrics, tree selection is ignored and double-click does not close
        /// the popup. When false, selecting a metric node sets SelectedFulfillmentMetric.
        /// </summary>
        public bool IsMultiSelectAllowed
        {
            get
            {
                return (bool)GetValue(IsMultiSelectAllowedProperty);
            }
            set
            {
                SetValue(IsMultiSelectAllowedProperty, value);
            }
        }

        /// <summary>
        /// Whether to expan tree items by default
        /// </summary>
        public static readonly DependencyProperty IsExpandedByDefaultProperty =
            DependencyProperty.Register("IsExpandedByDefault", typeof(bool), typeof(FulfillmentStateChooser),
                new PropertyMetadata(false));
        /// <summary>
        /// When true, InitializeItems sets IsExpanded on every flow and metric node it visits while
        /// the tree is built.
        /// </summary>
        public bool IsExpandedByDefault
        {
            get { return (bool)GetValue(IsExpandedByDefaultProperty); }
            set { SetValue(IsExpandedByDefaultProperty, value); }
        }

        /// <summary>
        /// The title on the top of the popup
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null));
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// The tooltip of the button initiating the chooser popup
        /// </summary>
        public static readonly DependencyProperty ChooserButtonToolTipProperty =
            DependencyProperty.Register("ChooserButtonToolTip", typeof(string), typeof(FulfillmentStateChooser),
                new PropertyMetadata(null));
        public string ChooserButtonToolTip
        {
            get { return (string)GetValue(ChooserButtonToolTipProperty); }
            set { SetValue(ChooserButtonToolTipProperty, value); }
        }

        /// <summary>
        /// Whether to make all of the selected statetree items visible in the tree
        /// </summary>
        public static readonly DependencyProperty MakeSelectedStatesVisibleProperty =
            DependencyProperty.Register("MakeSelectedStatesVisible", typeof(bool), typeof(FulfillmentStateChooser),
                new PropertyMetadata(false));
        /// <summary>
        /// Affects only multi-select mode, where it expands the ancestors of each checked metric.
        /// In single-select mode the ancestors of the selected metric are always expanded.
        /// </summary>
        public bool MakeSelectedStatesVisible
        {
            get { return (bool)GetValue(MakeSelectedStatesVisibleProperty); }
            set { SetValue(MakeSelectedStatesVisibleProperty, value); }
        }

        /// <summary>
        /// Whether to show goal metrics in the statechooser for webtracking
        /// </summary>
        public static readonly DependencyProperty IsUsedForGoalsProperty =
            DependencyProperty.Register("IsUsedForGoals", typeof(bool), typeof(FulfillmentStateChooser),
                new PropertyMetadata(false));
        /// <summary>
        /// Only read together with SelectedWebAdaptor: true loads GetGoalMetricsAndStates instead
        /// of GetCombinedMetricsAndStates.
        /// </summary>
        public bool IsUsedForGoals
        {
            get { return (bool)GetValue(IsUsedForGoalsProperty); }
            set { SetValue(IsUsedForGoalsProperty, value); }
        }

        /// <summary>
        /// Whether to use uppercase text for the FulfillmentMetric text
        /// </summary>
        public static readonly DependencyProperty UseUppercaseTextProperty =
            DependencyProperty.Register("UseUppercaseText", typeof(bool), typeof(FulfillmentStateChooser),
                new PropertyMetadata(false, OnUseUppercaseTextChanged));
        public bool UseUppercaseText
        {
            get { return (bool)GetValue(UseUppercaseTextProperty); }
            set { SetValue(UseUppercaseTextProperty, value); }
        }
        /// <summary>
        /// Pass the UseUppercaseText value on to the converter of the textbox text
        /// </summary>
        /// <param name="sender">FulfillmentStateChooser instance</param>
        /// <param name="e">Changed event containing both new and old values</param>
        private static void OnUseUppercaseTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is FulfillmentStateChooser && e.NewValue is bool)
            {
                // Both text-format callbacks push the new flag into the converter instance held in
                // this control's own Resources, rather than into a binding.
                var chooser = (FulfillmentStateChooser)sender;

                // ResourceDictionary's indexer yields null for an absent key, and the cast lets
                // null through. The pattern test then fails, so a missing converter leaves the
                // flag unset without an error.
                if (((SelectedFulfillmentMetricsConverter)chooser.Resources["selectedFulfillmentMetricsConverter"]) is SelectedFulfillmentMetricsConverter converter)
                {
                    converter.UseUppercaseText = (bool)e.NewValue;
                }
            }
        }

        /// <summary>
        /// Whether to show only the metric name in the FulfillmentMetric text
        /// </summary>
        public static readonly DependencyProperty OnlyShowMetricNameProperty =
            DependencyProperty.Register("OnlyShowMetricName", typeof(bool), typeof(FulfillmentStateChooser),
                new PropertyMetadata(false, OnlyShowMetricNameChanged));
        public bool OnlyShowMetricName
        {
            get { return (bool)GetValue(OnlyShowMetricNameProperty); }
            set { SetValue(OnlyShowMetricNameProperty, value); }
        }
        /// <summary>
        /// Pass the OnlyShowMetricName value on to the converter of the textbox text
        /// </summary>
        /// <param name="sender">FulfillmentStateChooser instance</param>
        /// <param name="e">Changed event containing both new and old values</param>
        private static void OnlyShowMetricNameChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is FulfillmentStateChooser && e.NewValue is bool)
            {
                var chooser = (FulfillmentStateChooser)sender;

                // Same lookup as in the uppercase callback. A null or absent converter resource is
                // skipped silently.
                if (((SelectedFulfillmentMetricsConverter)chooser.Resources["selectedFulfillmentMetricsConverter"]) is SelectedFulfillmentMetricsConverter converter)
                {
                    converter.OnlyShowMetricName = (bool)e.NewValue;
                }
            }
        }

        #endregion

        #region Public Methods
        public FulfillmentStateChooser()
        {
            InitializeComponent();
            // Writes the same value as the registered default, but as a local value.
            IncludeSelectedChannelMetrics = false;
            // A fresh collection per instance avoids sharing one default collection across all
            // choosers. This assignment also runs OnSelectedFulfillmentMetricsChanged once,
            // raising SelectionChanged during construction.
            this.SelectedFulfillmentMetrics = new ObservableCollection<IFulfillmentMetric>();
            // SetCurrentValue supplies the localized default title and tooltip without creating a
            // local value, so a value or binding set by the host afterwards still replaces them.
            this.SetCurrentValue(TitleProperty, global::PelneRex.Client.Globalization.Shared.ChooseFulfillmentState);
            this.SetCurrentValue(ChooserButtonToolTipProperty, global::PelneRex.Client.Globalization.Shared.ClickHereToChooseAFulfillmentState);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        /// <param name="propertyName">The name of the changed property</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // No-op when nothing has subscribed to PropertyChanged.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the tree and opens the popup. Example: with no channel or web adaptor selected,
        /// Channels giving flows named Email and Web, and StateFlows holding Email and Org, the
        /// Email states are merged into the channel's Email flow. Org is then appended, and the
        /// tree shows Email, Org and Web in name order.
        /// </summary>
        private void Control_ViewStateChooser()
        {
            try
            {
                // Set before any view model or ItemsSource changes so that Checked and Unchecked
                // events fired while the tree is rebuilt are ignored. The finally block clears it
                // even when building fails.
                IsInitializingTree = true;

                List<FulfillmentStateFlow>? availableStateFlows = null;
                if (SelectedChannel != null)
                {
                    // Channel metrics only appear when defining a metric for a Mission with a KPI
                    if (IncludeSelectedChannelMetrics == true)
                    {
                        // Each single-source branch wraps its one flow in a new list, so the later
                        // merge steps can add to it.
                        availableStateFlows = new List<FulfillmentStateFlow>() { SelectedChannel.GetCombinedMetricsAndStates(true) };
                    }
                    else
                    {
                        availableStateFlows = new List<FulfillmentStateFlow>() { SelectedChannel.ChannelFulfillmentStates };
                    }
                }
                else if (SelectedWebAdaptor != null)
                {
                    if (IsUsedForGoals)
                    {
                        availableStateFlows = new List<FulfillmentStateFlow>() { SelectedWebAdaptor.GetGoalMetricsAndStates() };
                    }
                    else
                    {
                        availableStateFlows = new List<FulfillmentStateFlow>() { SelectedWebAdaptor.GetCombinedMetricsAndStates() };
                    }
                }
                else if (Channels != null)
                {
                    // The merge steps below add flows to this list and initial states to its
                    // flows.
                    availableStateFlows = Channels.GetCombinedMetricAndStateFlows();

                    if (AdditionalStateflows != null)
                    {
                        foreach (var addnFlow in AdditionalStateflows)
                        {
                            // Skips additional flows that are empty or already present by ID.
                            // Example: base IDs A and B, and additional flows A with three states,
                            // C with none and D with two; only D is added.
                            if (addnFlow.InitialStates.Count > 0 && !availableStateFlows.Where(sFlow => sFlow.ID == addnFlow.ID).Any())
                            {
                                availableStateFlows.Add(addnFlow);
                            }
                        }
                    }
                }

                // Stays null only when no channel, web adaptor or channel collection is set. The
                // tree is then cleared, but the popup is still opened.
                if (availableStateFlows != null)
                {
                    FulfillmentStateFlows? dataAvailableStateFlows;
                    if (SelectedChannel != null)
                    {
                        // With a selected channel, the organisation StateFlows are not used at
                        // all; only the channel's CustomStates, if present, take part in the
                        // merge.
                        dataAvailableStateFlows = [];

                        if (SelectedChannel.CustomStates != null)
                        {
                            dataAvailableStateFlows.Add(SelectedChannel.CustomStates);
                        }
                    }
                    else
                    {
                        dataAvailableStateFlows = StateFlows;
                    }

                    List<FulfillmentStateFlowViewModel> fulfillmentStateFlows;
                    // Matching between these flows and the base flows is by Name. Additional
                    // flows, by contrast, were matched by ID.
                    if (dataAvailableStateFlows != null) // if it is a new mission, state Flow will be null
                    {
                        // Add the State Flows that are not also channel flows (which are all Organisation or Other)
                        var stateFlowsToAdd = dataAvailableStateFlows.Where((state) => availableStateFlows.Select((fState) => fState.Name).Contains(state.Name) == false).ToList();
                        // The complement of stateFlowsToAdd: data flows whose Name already appears
                        // among the base flows, which are merged instead of appended.
                        var missionStateFlows = dataAvailableStateFlows.Where((state) => stateFlowsToAdd.Contains(state) == false).ToList();

                        foreach (var state in missionStateFlows)
                        {
                            // If several base flows share the name, only the first one receives
                            // the merged states.
                            var match = availableStateFlows.Where((fState) => fState.Name == state.Name).FirstOrDefault();

                            if (match != null)
                            {
                                foreach (var item in state.InitialStates)
                                {
                                    // Edge case but make sure no duplicate nodes appear
                                    if (match.InitialStates.Contains(item) == false)
                                    {
                                        match.InitialStates.Add(item);
                                    }
                                }
                            }
                        }

                        // Appended only after the merge loop, so these flows are never themselves
                        // merge targets in this pass.
                        availableStateFlows.AddRange(stateFlowsToAdd);
                    }

                    // The final list is sorted by Name and each flow is wrapped in a view model
                    // that the tree binds to.
                    fulfillmentStateFlows = availableStateFlows.OrderBy(stateFlow => stateFlow.Name).Select(stateFlow => new FulfillmentStateFlowViewModel(stateFlow)).ToList();

                    foreach (var viewModel in fulfillmentStateFlows)
                    {
                        // Expansion, selection and check state are set on the view models before
                        // the tree is given them as ItemsSource.
                        InitializeItems(viewModel);
                    }

                    // Example: when only one flow remains, its children become the top level, so
                    // the tree has no lone root node to open first.
                    if (fulfillmentStateFlows.Count == 1)
                    {
                        this.fulfillmentStateTreeView.ItemsSource = fulfillmentStateFlows.First().Children; // this is a new tree with one root item
                    }
                    else
                    {
                        this.fulfillmentStateTreeView.ItemsSource = fulfillmentStateFlows;
                    }
                }
                else
                {
                    this.fulfillmentStateTreeView.ItemsSource = null;
                }

                // Opened inside the try block, so a build failure leaves the popup closed and
                // IsInitializingTree reset.
                this.fulfillmentStatePopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                // Wraps any failure in a control-specific exception; stateButton_Click catches it
                // and reports it.
                throw ControlUserException.FailedToViewFulfillmentStateChooser(ex);
            }
            finally
            {
                IsInitializingTree = false;
            }
        }

        /// <summary>
        /// Initializes an Item based on the ViewModel, initializing children recursively.
        /// </summary>
        /// <param name="stateFlowViewModel">StateFlowViewModel to initialize</param>
        private void InitializeItems(FulfillmentStateFlowViewModel stateFlowViewModel)
        {
            // The flow-level overload only applies default expansion. The recursive call below
            // uses whichever overload matches the static type of the Children elements.
            if (IsExpandedByDefault)
            {
                stateFlowViewModel.IsExpanded = true;
            }

            // Also initialize the chilren
            foreach (var stateFlowViewModelChild in stateFlowViewModel.Children)
            {
                InitializeItems(stateFlowViewModelChild);
            }
        }

        /// <summary>
        /// Initializes an Item based on the SelectedFulfillmentMetric or SelectedFulfillmentMetrics: Select it and all it's parents. Also the StateFlowViewModel if it's a metricViewModel.
        /// Recursively loop through all of the children and grandchildren
        /// </summary>
        /// <param name="metricViewModel">MetricViewModel to initialize</param>
        private void InitializeItems(FulfillmentMetricViewModel metricViewModel)
        {
            // The metric-level overload applies default expansion, then marks the node if it
            // matches the current single or multi selection, then recurses into child metrics.
            if (IsExpandedByDefault)
            {
                metricViewModel.IsExpanded = true;
            }

            // A node is checked when any selected metric has the same ID and the same parent flow
            // ID. Example: a selected metric with ID 7 in flow 2 checks node 7 under flow 2 but
            // not node 7 under flow 3. A metric with a null ParentFlow on either side never
            // matches.
            if (IsMultiSelectAllowed && SelectedFulfillmentMetrics.Any(metric => metric.ID == metricViewModel.InnerMetric.ID && metric.ParentFlow != null && metricViewModel.InnerMetric.ParentFlow != null && metric.ParentFlow.ID == metricViewModel.InnerMetric.ParentFlow.ID))
            {
                // Check all SelectedStates that have a metricviewmodelid in the list
                metricViewModel.IsChecked = true;

                // Checked metrics stay hidden in collapsed branches unless this flag is set.
                if (MakeSelectedStatesVisible)
                {
                    // Expand the metric's parents to make them visible in the popup
                    for (TreeViewItemViewModel? item = metricViewModel.Parent; item != null; item = item.Parent)
                    {
                        item.IsExpanded = true;
                    }
                }
            }
            else if (IsMultiSelectAllowed == false && SelectedFulfillmentMetric != null && SelectedFulfillmentMetric.ID == metricViewModel.InnerMetric.ID && SelectedFulfillmentMetric.ParentFlow != null && metricViewModel.InnerMetric.ParentFlow != null && SelectedFulfillmentMetric.ParentFlow.ID == metricViewModel.InnerMetric.ParentFlow.ID)
            {
                // Single-select mode uses IsSelected rather than IsChecked, and always expands the
                // ancestors.
                metricViewModel.IsSelected = true;

                // Expand the metric's parents to make them visible in the popup
                for (TreeViewItemViewModel? item = metricViewModel.Parent; item != null; item = item.Parent)
                {
                    item.IsExpanded = true;
                }
            }

            // Also initialize the children
            foreach (var metricViewModelChild in metricViewModel.Children)
            {
                // Depth-first through child metrics, so nested metrics are matched and expanded
                // the same way.
                InitializeItems(metricViewModelChild);
            }
        }
        /// <summary>
        /// Reloads the organisation-level flows and the web tracking flows from the current client
        /// session. It replaces StateFlows and AdditionalStateflows, which Control_ViewStateChooser
        /// reads the next time the popup opens. SetCurrentValue keeps any bindings on those
        /// properties in place. Errors are reported through the UI exception handler instead of
        /// being thrown.
        /// </summary>
        public void UpdateAvailableStates()
        {
            try
            {
                var stateFlows = (FulfillmentStateFlows?)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(FulfillmentStateFlows), false);

                var webAdaptorCollection = (WebAnalyticsAdaptors?)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(WebAnalyticsAdaptors), false);

                var additionalStateFlows = new List<FulfillmentStateFlow>();

                // With no web adaptor collection in the session, AdditionalStateflows becomes an
                // empty list rather than null.
                if (webAdaptorCollection != null)
                {
                    // Only adaptors that support web tracking, and whose fulfillment states have
                    // at least one initial state, contribute a flow.
                    var adapters = webAdaptorCollection.Where(adapter => adapter.IsWebTrackingSupported).ToList();

                    foreach (var adapter in adapters)
                    {
                        if (adapter.FulfillmentStates != null && adapter.FulfillmentStates.InitialStates.Any())
                        {
                            additionalStateFlows.Add(adapter.FulfillmentStates);
                        }
                    }
                }

                // StateFlows may be set to null here, in which case Control_ViewStateChooser skips
                // the merge step.
                this.SetCurrentValue(StateFlowsProperty, stateFlows);
                this.SetCurrentValue(AdditionalStateflowsProperty, additionalStateFlows);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same as the parameterless overload, plus a flow named with the localized Goals text. It
        /// holds one metric for each search result flagged IsGoal.
        /// </summary>
        public void UpdateAvailableStates(PublishedObjectSearchResults searchResults)
        {
            try
            {
                // Update all organization-level metrics
                var stateFlows = (FulfillmentStateFlows?)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(FulfillmentStateFlows), false);

                // Update all web related states
                var webAdaptorCollection = (WebAnalyticsAdaptors?)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(WebAnalyticsAdaptors), false);

                var additionalStateFlows = new List<FulfillmentStateFlow>();

                if (webAdaptorCollection != null)
                {
                    var adapters = webAdaptorCollection.Where(adapter => adapter.IsWebTrackingSupported).ToList();

                    foreach (var adapter in adapters)
                    {
                        if (adapter.FulfillmentStates != null && adapter.FulfillmentStates.InitialStates.Any())
                        {
                            additionalStateFlows.Add(adapter.FulfillmentStates);
                        }
                    }
                }

                // Update all KPI states
                var results = searchResults.ResultsSummary.Results.Where((res) => res.IsGoal).ToList();

                if (results.Any())
                {
                    var stateFlow = new FulfillmentStateFlow()
                    {
                        Name = global::PelneRex.Client.Globalization.Shared.Goals
                    };

                    foreach (var res in results)
                    {
                        // Each goal result becomes a metric whose ID is the result's ResultTypeID
                        // and whose Name is the result's name.
                        stateFlow.InitialStates.Add(new WebAnayticsFulfillmentMetric() { Name = res.Name, ID = res.ResultTypeID });
                    }

                    additionalStateFlows.Add(stateFlow);
                }

                // Both properties are overwritten on every call; earlier values are not merged
                // with the new ones.
                this.SetCurrentValue(StateFlowsProperty, stateFlows);
                this.SetCurrentValue(AdditionalStateflowsProperty, additionalStateFlows);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region UI Event handling
        private void stateButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rebuilds the tree from the current property values each time the button is
                // clicked, so changes made since the last opening are picked up.
                Control_ViewStateChooser();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// In single-select mode, tree selection is the only code here that writes
        /// SelectedFulfillmentMetric.
        /// </summary>
        private void fulfillmentStateTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                // Disable selecting channel or state flows
                if (e.NewValue is FulfillmentMetricViewModel && IsMultiSelectAllowed == false)
                {
                    // Only metric nodes are taken; selecting a channel or flow node leaves the
                    // previous metric in place. SetCurrentValue keeps the two-way binding intact
                    // while passing the value back to its source.
                    this.SetCurrentValue(SelectedFulfillmentMetricProperty, (e.NewValue as FulfillmentMetricViewModel).InnerMetric);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the popup when a metric is double clicked in single selection mode
        /// </summary>
        /// <param name="sender">TreeView instance</param>
        /// <param name="e">MouseButtonEventHandler</param>
        private void fulfillmentStateTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only close for metrics, not for channel or state flows
                if (e.OriginalSource is FrameworkElement && (e.OriginalSource as FrameworkElement).DataContext is FulfillmentMetricViewModel && IsMultiSelectAllowed == false)
                {
                    fulfillmentStatePopup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only closes the popup; selections made while it was open have already been
                // written to the properties.
                fulfillmentStatePopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clear the metrics statetree selection by setting the SelectedFulfillmentMetric to null
        /// </summary>
        /// <param name="sender">Clear Button instance</param>
        /// <param name="e">RoutedEventArgs</param>
        private void clearStateButton_Click(object sender, RoutedEventArgs e)
        {
            // Clears both selection modes at once, whichever mode is active.
            try
            {
                this.SelectedFulfillmentMetric = null;
                // Clear empties the existing collection without replacing it, so
                // OnSelectedFulfillmentMetricsChanged does not run. The text refresh and the event
                // below are therefore raised by hand.
                this.SelectedFulfillmentMetrics.Clear();

                // Refreshes the multi-selection text by hand, since the bound property still holds
                // the same collection instance.
                multiMetricTextBlock.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
                RaiseEvent(new RoutedEventArgs(SelectionChangedEvent));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Selects the tree view item of the SelectedFulfillmentMetric, expanding its parent flow first if needed
        /// </summary>
        private void fulfillmentStateTreeView_LayoutUpdated(object sender, EventArgs e)
        {
            try
            {
                // LayoutUpdated fires after every layout pass, so the handler unsubscribes first.
                // It subscribes again only when it has to wait for a parent flow to expand.
                fulfillmentStateTreeView.LayoutUpdated -= fulfillmentStateTreeView_LayoutUpdated;
                if (SelectedFulfillmentMetric != null && SelectedFulfillmentMetric.ParentFlow != null)
                {
                    // This first lookup can be stale while the parent is collapsed; the expanded
                    // branch looks the item up again before using it.
                    TreeViewItem? selectedStateTreeViewItem = TreeViewHelper.GetTreeViewItem(fulfillmentStateTreeView, SelectedFulfillmentMetric);
                    TreeViewItem? parentStateFlowTreeViewItem = TreeViewHelper.GetTreeViewItem(fulfillmentStateTreeView, SelectedFulfillmentMetric.ParentFlow);

                    if (parentStateFlowTreeViewItem != null)
                    {
                        // If the parent viewitem is not expanded yet, don't get the current matching selectedstatetreeviewitem yet. Otherwise we might get incorrect results (wrong metricViewModel or null)
                        if (parentStateFlowTreeViewItem.IsExpanded == false)
                        {
                            // Expand the tree view item and LayoutUpdated will get called again if needed and continue from here
                            fulfillmentStateTreeView.LayoutUpdated += fulfillmentStateTreeView_LayoutUpdated; // wait for the expanded viewitem to be loaded
                            // The handler is attached before expanding, so the layout pass
                            // triggered by the expansion runs this method again and reaches the
                            // selection step.
                            parentStateFlowTreeViewItem.IsExpanded = true;
                        }
                        else
                        {
                            selectedStateTreeViewItem = TreeViewHelper.GetTreeViewItem(fulfillmentStateTreeView, SelectedFulfillmentMetric); // get it again > becoming correct
                            if (selectedStateTreeViewItem != null)
                            {
                                // Select the selected treeviewitem. Does not work for grandparent children, if they are not expanded, just expand the direct children of the highest level.
                                selectedStateTreeViewItem.IsSelected = true;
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
        /// Removes every selected metric with the unchecked node's ID, matching by ID only and not
        /// by parent flow. Example: if metrics with ID 5 from two different flows are both
        /// selected, unchecking either node removes both.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // This may be called by painting (IsInitializingTree), for example when the mouse is moved or when the treeviewitem collapses
                if (IsInitializingTree == false && e.OriginalSource is FrameworkElement && (e.OriginalSource as FrameworkElement).DataContext is FulfillmentMetricViewModel viewModel)
                {
                    // Matches are copied to a list first because removing from the collection
                    // while enumerating a query over it would throw.
                    var matchingMetrics = this.SelectedFulfillmentMetrics.Where(metric => viewModel.InnerMetric.ID == metric.ID).ToList();

                    foreach (var matchingMetric in matchingMetrics)
                    {
                        this.SelectedFulfillmentMetrics.Remove(matchingMetric);
                    }

                    // Item removal leaves the bound collection instance unchanged, so the text and
                    // SelectionChanged are refreshed and raised here.
                    multiMetricTextBlock.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
                    RaiseEvent(new RoutedEventArgs(SelectionChangedEvent));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Adds the checked node's metric unless a metric with the same ID is already selected.
        /// Example: with metric 5 from flow A selected, checking metric 5 under flow B adds nothing
        /// and raises no event.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // This may be called by painting (IsInitializingTree), for example when the mouse is moved or when the treeviewitem collapses
                if (IsInitializingTree == false)
                {
                    if (e.OriginalSource is FrameworkElement originalValue)
                    {
                        if (originalValue.DataContext is FulfillmentMetricViewModel viewModel)
                        {
                            bool exists = this.SelectedFulfillmentMetrics.Where(metric => viewModel.InnerMetric.ID == metric.ID).Any();

                            if (exists == false)
                            {
                                // Adding to the existing collection does not run the property
                                // changed callback, so the text refresh and SelectionChanged
                                // follow explicitly.
                                this.SelectedFulfillmentMetrics.Add(viewModel.InnerMetric);
                                multiMetricTextBlock.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
                                RaiseEvent(new RoutedEventArgs(SelectionChangedEvent));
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
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised only through RaisePropertyChanged; the dependency properties above notify through
        /// the property system instead.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        #endregion
    }
}
