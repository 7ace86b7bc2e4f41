/*
 * Hosts a dashboard of widgets in a WPF items control. OnConfigurationChanged rebuilds the Widgets
 * collection from the "Widgets" configuration item, and SaveConfiguration writes it back after
 * adds, removals, clones, resizes, reorders and WidgetUpdated events. Routed commands are gated in
 * CommandBinding_CanExecute and carried out in CommandBinding_Executed. Asynchronous refreshes
 * submit client jobs, queue them in AsyncClientJobsToRefresh and poll them with a BackgroundWorker
 * on a timer that backs off from 0.5 to 2 to 5 seconds, while a 15-second timer drives per-widget
 * auto refresh. Widget controls exist only once the item container generator has finished, so
 * refreshes and dashboard context wait on StatusChanged, IsVisibleChanged and Loaded handlers.
 */
using PelneRex.Resonance.ClientFramework.AttachedProperties;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Pulses;
using PelneRex.Resonance.ClientFramework.SelectionRuleDesigner;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Channels.Execution;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Client.Exceptions;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;
using PelneRex.Resonance.ClientFramework.Converters;

namespace PelneRex.Resonance.ClientFramework.PageParts
{
    using Shared = global::PelneRex.Shared;
    /// <summary>
    /// Interaction logic for WidgetsPagePart.xaml
    /// </summary>
    [ResonancePlugin("63db3ebf-2230-4a3b-ab6e-6d836dec5a42", TitleKey = "PelneRex.Client.Globalization.Shared.Widgets", IsAdministrationRequired = false, Type = "PagePart", XAMLFileName = "/PelneRex.Client;component/PageParts/WidgetsPagePart.xaml")]
    public partial class WidgetsPagePart : PagePart
    {
        /// <summary>
        /// Assigned in OnPageHostLoaded. Job submission, auditing, saving, cloning, recovery saves
        /// and the poll worker's DoWork all read it, so they need OnPageHostLoaded to have run
        /// first.
        /// </summary>
        private ClientSession CurrentSession;
        /// <summary>
        /// Kept when OnPageHostLoaded finds no MaxDashboardWidgets setting. A setting that is
        /// present makes it at least 1.
        /// </summary>
        private int MaxAllowedWidgets = 30;
        /// <summary>
        /// Runs every 15 seconds once OnPageHostLoaded starts it. Its Tick handler is attached only
        /// while the control is loaded (see WidgetsPagePart_Loaded and Unloaded). The handler stops
        /// the timer for the length of its pass and restarts it in finally, so passes never
        /// overlap.
        /// </summary>
        private DispatcherTimer AutoRefreshTimer;
        /// <summary>
        /// Set when IsConfigurationAllowed changes before dragDropBehavior exists.
        /// OnPagePartControlLoaded then applies AllowDrop and IsEnabled once and clears the flag.
        /// </summary>
        private bool SetDragDropBehaviorEnabledOnLoad = false;
        /// <summary>
        /// Set by Control_ConfigureWidget when widgetConfigurationGrid has not loaded, because the
        /// preview check needs the grid's ActualHeight. widgetConfigurationGrid_Loaded consumes it
        /// once.
        /// </summary>
        private bool UpdateWidgetPreviewSettingsOnLoaded = false;
        /// <summary>
        /// Lets GetAllWidgetControls force a layout only once when no controls can be found, which
        /// stops its self-call from recursing forever. RefreshAllWidgets clears it after each call
        /// that got a list back.
        /// </summary>
        private bool HasLayoutBeenForced = false;
        /// <summary>
        /// Dashboard context that could not be delivered because no widget controls were available
        /// yet. ItemContainerGenerator_StatusChanged or LastControlToLoad_Loaded replays it, and
        /// each new OnDashboardContextChanged call first sets it back to null.
        /// </summary>
        private DashboardContext ApplyContextOnAllLoaded = null;
        /// <summary>
        /// Stops a second Loaded event from attaching AutoRefreshTimer_Tick twice, which would
        /// refresh each widget twice per tick.
        /// </summary>
        private bool EventsRegistered = false;

        /// <summary>
        /// Fetches job status, results and logs off the UI thread. The tick handler starts it only
        /// when it is not busy, so at most one poll batch runs at a time.
        /// </summary>
        private BackgroundWorker AsyncRefreshWorker;
        /// <summary>
        /// Used as a one-shot timer: every tick stops it. It is started again only by
        /// ResetAsyncRefreshTimer, when a job is queued, or by RunWorkerCompleted while jobs
        /// remain.
        /// </summary>
        private DispatcherTimer AsyncRefreshTimer;
        /// <summary>
        /// Outstanding async jobs that are still polled, each carrying the refresh parameter it was
        /// started with. It is changed only on the UI thread, and the worker gets a ToList snapshot
        /// so the collection can change while a poll runs.
        /// </summary>
        private ObservableCollection<ClientJobRequest> AsyncClientJobsToRefresh;

        public WidgetsPagePart()
        {
            InitializeComponent();

            Widgets = new ObservableCollection<IWidget>();
            AsyncClientJobsToRefresh = new ObservableCollection<ClientJobRequest>();
            IsAddNewWidgetButtonVisible = true;
            RefreshWidgetsOnConfigurationChange = true;

            // A widget's AutoRefreshInterval is checked only on these ticks. A 60-second interval
            // therefore fires on the first tick after 60 seconds have passed, up to about 15
            // seconds late.
            AutoRefreshTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(15) };

            // First poll comes half a second after a job is queued. RunWorkerCompleted then
            // lengthens the interval while jobs stay outstanding.
            AsyncRefreshTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(0.5) };
            AsyncRefreshTimer.Tick += AsyncRefreshTimer_Tick;

            // Both handlers are wired once here. RunWorkerCompleted runs back on the dispatcher
            // thread because RunWorkerAsync is called from the timer tick on that thread.
            AsyncRefreshWorker = new BackgroundWorker();
            AsyncRefreshWorker.DoWork += AsyncRefreshWorker_DoWork;
            AsyncRefreshWorker.RunWorkerCompleted += AsyncRefreshWorker_RunWorkerCompleted;

            // SetCurrentValue supplies these defaults without replacing a binding placed on the
            // properties.
            SetCurrentValue(TitleProperty, "Widgets");
            SetCurrentValue(NoItemsTextProperty, PelneRex.Client.Globalization.Shared.NoWidgetsHaveBeenAddedClickButtonAboveStartAddingWidgets);
        }

        /// <summary>
        /// Registers a class handler for WidgetUpdatedEvent on every instance of this type. A
        /// widget raising that event anywhere inside a page part makes that page part save its
        /// configuration.
        /// </summary>
        static WidgetsPagePart()
        {
            EventManager.RegisterClassHandler(typeof(WidgetsPagePart), ResonanceEvents.WidgetUpdatedEvent, new RoutedEventHandler(WidgetsPagePart.OnWidgetUpdated));
        }

        #region Dependency Properties

        /// <summary>
        /// Returns the same XAML path as XAMLFileName in the ResonancePlugin attribute, so the two
        /// strings must change together.
        /// </summary>
        public static string PluginTypeName
        {
            get { return "/PelneRex.Client;component/PageParts/WidgetsPagePart.xaml"; }
        }

        public double WidgetHeight
        {
            get { return (double)GetValue(WidgetHeightProperty); }
            set { SetValue(WidgetHeightProperty, value); }
        }

        /// <summary>
        /// Defaults to 310. AffectsMeasure makes a change re-measure the page part.
        /// </summary>
        public static readonly DependencyProperty WidgetHeightProperty = DependencyProperty.Register("WidgetHeight", typeof(double), typeof(WidgetsPagePart),
            new FrameworkPropertyMetadata(310.0, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public double WidgetMinWidth
        {
            get { return (double)GetValue(WidgetMinWidthProperty); }
            set { SetValue(WidgetMinWidthProperty, value); }
        }

        /// <summary>
        /// Defaults to 320 and, like WidgetHeight, triggers a re-measure when changed.
        /// </summary>
        public static readonly DependencyProperty WidgetMinWidthProperty = DependencyProperty.Register("WidgetMinWidth", typeof(double), typeof(WidgetsPagePart),
            new FrameworkPropertyMetadata(320.0, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public bool WidgetReduceMinWidthWhenLowResolution
        {
            get { return (bool)GetValue(WidgetReduceMinWidthWhenLowResolutionProperty); }
            set { SetValue(WidgetReduceMinWidthWhenLowResolutionProperty, value); }
        }

        public static readonly DependencyProperty WidgetReduceMinWidthWhenLowResolutionProperty = DependencyProperty.Register("WidgetReduceMinWidthWhenLowResolution", typeof(bool), typeof(WidgetsPagePart),
            new FrameworkPropertyMetadata(false));

        public bool IsOptionButtonVisible
        {
            get { return (bool)GetValue(IsOptionButtonVisibleProperty); }
            set { SetValue(IsOptionButtonVisibleProperty, value); }
        }

        public static readonly DependencyProperty IsOptionButtonVisibleProperty = DependencyProperty.Register("IsOptionButtonVisible", typeof(bool), typeof(WidgetsPagePart),
            new PropertyMetadata(true));

        public string NoItemsText
        {
            get { return (string)GetValue(NoItemsTextProperty); }
            set { SetValue(NoItemsTextProperty, value); }
        }

        /// <summary>
        /// Starts as null; the constructor then sets the localized "no widgets" text.
        /// </summary>
        public static readonly DependencyProperty NoItemsTextProperty = DependencyProperty.Register("NoItemsText", typeof(string), typeof(WidgetsPagePart),
            new PropertyMetadata(null));

        public bool IsInCompactMode
        {
            get { return (bool)GetValue(IsInCompactModeProperty); }
            set { SetValue(IsInCompactModeProperty, value); }
        }

        /// <summary>
        /// Defaults to false. The callback copies every change onto the drag-drop behavior's
        /// AllowEditModeDrag.
        /// </summary>
        public static readonly DependencyProperty IsInCompactModeProperty = DependencyProperty.Register("IsInCompactMode", typeof(bool), typeof(WidgetsPagePart),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure, new PropertyChangedCallback(OnIsInCompactModeChanged)));

        /// <summary>
        /// Property-changed callbacks cannot usefully throw, so failures are reported through the
        /// UI exception handler instead.
        /// </summary>
        private static void OnIsInCompactModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var widgetsPagePart = sender as WidgetsPagePart;
                if (widgetsPagePart != null)
                {
                    if (e.NewValue is bool)
                    {
                        var newValue = (bool)e.NewValue;

                        // SetCurrentValue keeps any binding on AllowEditModeDrag intact while
                        // pushing the new compact-mode value to it.
                        widgetsPagePart.dragDropBehavior.SetCurrentValue(WidgetsDragDropBehavior.AllowEditModeDragProperty, newValue);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public IWidget SingleWidget
        {
            get { return (IWidget)GetValue(SingleWidgetProperty); }
            set { SetValue(SingleWidgetProperty, value); }
        }

        /// <summary>
        /// When set, GetAllWidgetControls also searches singleWidgetContentControl, and GetWidget
        /// and GetAllWidgetAttachedObjects include this widget. PopWidgetOut is disabled while it
        /// is set, and Clear resets it to null.
        /// </summary>
        public static readonly DependencyProperty SingleWidgetProperty = DependencyProperty.Register("SingleWidget", typeof(IWidget), typeof(WidgetsPagePart),
            new PropertyMetadata(null));

        public bool IsZoomSliderVisible
        {
            get { return (bool)GetValue(IsZoomSliderVisibleProperty); }
            set { SetValue(IsZoomSliderVisibleProperty, value); }
        }

        public static readonly DependencyProperty IsZoomSliderVisibleProperty = DependencyProperty.Register("IsZoomSliderVisible", typeof(bool), typeof(WidgetsPagePart),
            new PropertyMetadata(false));

        public double ZoomLevel
        {
            get { return (double)GetValue(ZoomLevelProperty); }
            set { SetValue(ZoomLevelProperty, value); }
        }

        /// <summary>
        /// Defaults to 1.0. Every change raises ZoomLevelChanged through OnZoomLevelChanged.
        /// </summary>
        public static readonly DependencyProperty ZoomLevelProperty = DependencyProperty.Register("ZoomLevel", typeof(double), typeof(WidgetsPagePart),
            new PropertyMetadata(1.0, OnZoomLevelChanged));

        private static void OnZoomLevelChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var widgetsPagePart = sender as WidgetsPagePart;
                if (widgetsPagePart != null)
                {
                    // Both values can be cast straight to double because the property is
                    // registered with that type. The event bubbles from this page part with the
                    // old and new zoom.
                    widgetsPagePart.RaiseEvent(new RoutedPropertyChangedEventArgs<double>((double)args.OldValue, (double)args.NewValue, WidgetsPagePart.ZoomLevelChangedEvent));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
        #region Property Methods

        private bool _refreshWidgetsOnConfigurationChange;
        /// <summary>
        /// Plain CLR property with change notification. When false, OnConfigurationChanged and the
        /// generator status handler neither refresh widgets nor start the auto-refresh timer on
        /// configuration loads.
        /// </summary>
        public bool RefreshWidgetsOnConfigurationChange
        {
            get { return _refreshWidgetsOnConfigurationChange; }
            set
            {
                if (_refreshWidgetsOnConfigurationChange == value)
                    return;
                _refreshWidgetsOnConfigurationChange = value;
                RaisePropertyChanged("RefreshWidgetsOnConfigurationChange");
            }
        }

        private ObservableCollection<IWidget> _widgets;
        /// <summary>
        /// OnConfigurationChanged replaces this collection as a whole. When
        /// IsAddNewWidgetButtonVisible is set, AddWidget treats the last item as the AddNewWidget
        /// placeholder and inserts in front of it.
        /// </summary>
        public ObservableCollection<IWidget> Widgets
        {
            get { return _widgets; }
            set
            {
                if (_widgets == value)
                    return;
                _widgets = value;
                RaisePropertyChanged("Widgets");
            }
        }

        private List<PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel> _availableWidgets;
        /// <summary>
        /// Null until the add-widget panel is first opened. Control_ShowAddNewWidget builds it
        /// once, and later openings reuse it.
        /// </summary>
        public List<PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel> AvailableWidgets
        {
            get { return _availableWidgets; }
            set
            {
                if (_availableWidgets == value)
                    return;
                _availableWidgets = value;
                RaisePropertyChanged("AvailableWidgets");
            }
        }

        private List<PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel> _preBuiltWidgets;
        /// <summary>
        /// Built together with AvailableWidgets on the first opening. Its default collection view
        /// is grouped by the Category property.
        /// </summary>
        public List<PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel> PreBuiltWidgets
        {
            get { return _preBuiltWidgets; }
            set
            {
                if (_preBuiltWidgets == value)
                    return;
                _preBuiltWidgets = value;
                RaisePropertyChanged("PreBuiltWidgets");
            }
        }

        private WidgetControl _configureWidgetControl;
        /// <summary>
        /// The control being configured through the side panel. Control_CreateAndConfigureWidget
        /// clears it before creating a new widget, and accepting or cancelling clears it again.
        /// </summary>
        public WidgetControl ConfigureWidgetControl
        {
            get { return _configureWidgetControl; }
            set
            {
                if (_configureWidgetControl == value)
                    return;
                _configureWidgetControl = value;
                RaisePropertyChanged("ConfigureWidgetControl");
            }
        }

        private IWidget _configureWidget;
        /// <summary>
        /// Clone of the widget under configuration, shown in preview. Accepting either applies it
        /// onto the live widget or, when adding, puts it on the dashboard itself.
        /// </summary>
        public IWidget ConfigureWidget
        {
            get { return _configureWidget; }
            set
            {
                if (_configureWidget == value)
                    return;
                _configureWidget = value;
                RaisePropertyChanged("ConfigureWidget");
            }
        }

        private bool _isConfiguringWidget;
        /// <summary>
        /// Opens or closes the configuration side panel. The accept and cancel handlers and the add
        /// paths set it back to false.
        /// </summary>
        public bool IsConfiguringWidget
        {
            get { return _isConfiguringWidget; }
            set
            {
                if (_isConfiguringWidget == value)
                    return;
                _isConfiguringWidget = value;
                RaisePropertyChanged("IsConfiguringWidget");
            }
        }

        private bool _isAddingNewWidget;
        /// <summary>
        /// Decides what acceptConfigureWidgetButton_Click does: true adds ConfigureWidget as a new
        /// dashboard item, false only saves configuration.
        /// </summary>
        public bool IsAddingNewWidget
        {
            get { return _isAddingNewWidget; }
            set
            {
                if (_isAddingNewWidget == value)
                    return;
                _isAddingNewWidget = value;
                RaisePropertyChanged("IsAddingNewWidget");
            }
        }

        private bool _isWidgetPreviewVisible;
        /// <summary>
        /// Both preview flags are set by Control_ConfigureWidget. UpdateWidgetPreviewSettings turns
        /// them off when the configuration grid is too short.
        /// </summary>
        public bool IsWidgetPreviewVisible
        {
            get { return _isWidgetPreviewVisible; }
            set
            {
                if (_isWidgetPreviewVisible == value)
                    return;
                _isWidgetPreviewVisible = value;
                RaisePropertyChanged("IsWidgetPreviewVisible");
            }
        }

        private bool _isWidgetPreviewEnabled;
        public bool IsWidgetPreviewEnabled
        {
            get { return _isWidgetPreviewEnabled; }
            set
            {
                if (_isWidgetPreviewEnabled == value)
                    return;
                _isWidgetPreviewEnabled = value;
                RaisePropertyChanged("IsWidgetPreviewEnabled");
            }
        }

        private bool _isAddNewWidgetButtonVisible;
        /// <summary>
        /// Controls whether OnConfigurationChanged appends the AddNewWidget placeholder, and
        /// whether AddWidget inserts in front of the last item.
        /// </summary>
        public bool IsAddNewWidgetButtonVisible
        {
            get { return _isAddNewWidgetButtonVisible; }
            set
            {
                if (_isAddNewWidgetButtonVisible == value)
                    return;
                _isAddNewWidgetButtonVisible = value;
                RaisePropertyChanged("IsAddNewWidgetButtonVisible");
            }
        }

        #endregion
        #region Routed Events

        public event DragEventHandler DragOverWidgets
        {
            add { AddHandler(DragOverWidgetsEvent, value); }
            remove { RemoveHandler(DragOverWidgetsEvent, value); }
        }

        public static readonly RoutedEvent DragOverWidgetsEvent = EventManager.RegisterRoutedEvent("DragOverWidgets",
            RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(WidgetsPagePart));

        public event DragEventHandler DropWidgets
        {
            add { AddHandler(DropWidgetsEvent, value); }
            remove { RemoveHandler(DropWidgetsEvent, value); }
        }

        public static readonly RoutedEvent DropWidgetsEvent = EventManager.RegisterRoutedEvent("DropWidgets",
            RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(WidgetsPagePart));

        public event ResonanceEvents.CancelSerializorObjectRoutedEventHandler BeforeWidgetRemoved
        {
            add { AddHandler(BeforeWidgetRemovedEvent, value); }
            remove { RemoveHandler(BeforeWidgetRemovedEvent, value); }
        }

        /// <summary>
        /// Raised by RemoveWidget before anything is removed. A handler that sets Cancel keeps the
        /// widget on the dashboard.
        /// </summary>
        public static readonly RoutedEvent BeforeWidgetRemovedEvent = EventManager.RegisterRoutedEvent("BeforeWidgetRemoved",
            RoutingStrategy.Bubble, typeof(ResonanceEvents.CancelSerializorObjectRoutedEventHandler), typeof(WidgetsPagePart));

        public event ResonanceEvents.SerializorObjectRoutedEventHandler AfterWidgetRemoved
        {
            add { AddHandler(AfterWidgetRemovedEvent, value); }
            remove { RemoveHandler(AfterWidgetRemovedEvent, value); }
        }

        /// <summary>
        /// Raised by RemoveWidget only after the widget has left Widgets and the configuration has
        /// been saved.
        /// </summary>
        public static readonly RoutedEvent AfterWidgetRemovedEvent = EventManager.RegisterRoutedEvent("AfterWidgetRemoved",
            RoutingStrategy.Bubble, typeof(ResonanceEvents.SerializorObjectRoutedEventHandler), typeof(WidgetsPagePart));

        public event RoutedPropertyChangedEventHandler<double> ZoomLevelChanged
        {
            add { AddHandler(ZoomLevelChangedEvent, value); }
            remove { RemoveHandler(ZoomLevelChangedEvent, value); }
        }

        public static readonly RoutedEvent ZoomLevelChangedEvent = EventManager.RegisterRoutedEvent("ZoomLevelChanged",
            RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<double>), typeof(WidgetsPagePart));

        #endregion
        #region Overrides

        /// <summary>
        /// Before the XAML parts exist, dragDropBehavior is null, so the change is recorded and
        /// applied later by OnPagePartControlLoaded. Drop acceptance and reordering are always
        /// switched together.
        /// </summary>
        protected override void OnIsConfigurationAllowedChanged()
        {
            if (dragDropBehavior != null)
            {
                widgetsItemsControl.AllowDrop = IsConfigurationAllowed;
                dragDropBehavior.IsEnabled = IsConfigurationAllowed;
            }
            else
                SetDragDropBehaviorEnabledOnLoad = true;
        }

        /// <summary>
        /// Applies a deferred IsConfigurationAllowed change once and clears the flag, so it does
        /// not fire again on a later load.
        /// </summary>
        protected override void OnPagePartControlLoaded()
        {
            try
            {
                if (SetDragDropBehaviorEnabledOnLoad)
                {
                    SetDragDropBehaviorEnabledOnLoad = false;
                    widgetsItemsControl.AllowDrop = IsConfigurationAllowed;
                    dragDropBehavior.IsEnabled = IsConfigurationAllowed;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Caches the session, reads the widget limit and starts the auto-refresh timer. Errors are
        /// reported rather than thrown.
        /// </summary>
        protected override void OnPageHostLoaded()
        {
            try
            {
                // Cached once here for the methods that use CurrentSession, including the worker
                // thread.
                CurrentSession = ClientSessionHelper.CurrentSession;

                MaxAllowedWidgets = ClientSessionHelper.CurrentSession.GetConfigValueOrDefault<int?>("MaxDashboardWidgets") ?? MaxAllowedWidgets;
                // A missing setting keeps the default of 30. A non-positive one is clamped to 1, so
                // AddNewWidget and CloneItem can still enable for an empty dashboard.
                if (MaxAllowedWidgets < 1)
                    MaxAllowedWidgets = 1;

                // Starting the timer here is harmless before Loaded, because no Tick handler is
                // attached until WidgetsPagePart_Loaded runs.
                AutoRefreshTimer.Start();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Rebuilds the dashboard from the "Widgets" configuration item: it reconciles widgets
        /// stored in the file system, marks widgets read-only when configuration is not allowed,
        /// appends the placeholder, then refreshes now or waits for visibility or container
        /// generation. A null Configuration leaves the dashboard as it is.
        /// </summary>
        protected override void OnConfigurationChanged()
        {
            // Only apply the setting if one is provided, else leave the current configuration in place
            if (Configuration != null)
            {
                // Built in a separate collection and assigned at once, so bindings see one
                // replacement of Widgets rather than many adds.
                var widgets = new ObservableCollection<IWidget>();

                if (Configuration.ItemExists("Widgets"))
                {
                    // An item of another type gives null here, and the dashboard then gets no
                    // widgets other than the placeholder.
                    PagePartConfigItemSerializorCollection item = Configuration.GetItem("Widgets") as PagePartConfigItemSerializorCollection;

                    if (item != null)
                    {
                        ObservableCollection<ISerializor> allWidgets = item.Values;

                        // Get the new files from the database
                        List<ISerializor> newFiles = allWidgets.Where(w =>
                        {
                            var widget = w as IWidget;
                            return widget != null && widget.IsPersistedInFileSystem;
                        }).ToList();

                        // Only widgets flagged IsPersistedInFileSystem are looked up in storage,
                        // by their IDs, so their stored versions can replace what the
                        // configuration holds.
                        if (newFiles.Any())
                        {
                            // Each returned map carries OriginalID, which links it back to the
                            // configured widget it was requested for.
                            List<FileStorageItemMap> files = PelneRex.Resonance.ClientFramework.Services.StorageItemService.GetNewFiles(newFiles.Select(w => w.ID).ToList());

                            foreach (FileStorageItemMap file in files)
                            {
                                try
                                {
                                    // A map whose OriginalID matches no configured widget is
                                    // skipped.
                                    var widget = (IWidget)allWidgets.FirstOrDefault(v => v.ID == file.OriginalID);
                                    if (widget != null)
                                    {
                                        IWidget updatedWidget;

                                        // For a new file, the whole widget is rebuilt from the
                                        // stored file object. Otherwise the configured widget is
                                        // kept, takes the file item as its StorageItem and
                                        // propagates its save status.
                                        if (file.IsNewFile)
                                            updatedWidget = (IWidget)file.FileItem.GetFileObject(new List<DependentObject>());
                                        else
                                        {
                                            updatedWidget = widget;
                                            updatedWidget.StorageItem = file.FileItem;
                                            updatedWidget.PropogateSaveStatus();
                                        }

                                        // SessionObjects is shared across the session, so it is
                                        // locked around UpdateObject. The instance UpdateObject
                                        // returns is the one the dashboard goes on to use.
                                        lock (ClientSessionHelper.CurrentSession.SessionObjects)
                                            updatedWidget = (IWidget)ClientSessionHelper.CurrentSession.SessionObjects.UpdateObject(updatedWidget);

                                        // Inserting before removing keeps the position. For
                                        // example, with the old widget at index 2, Insert puts the
                                        // new one at 2 and pushes the old one to 3, and Remove
                                        // then drops it.
                                        if (updatedWidget != widget)
                                        {
                                            var index = allWidgets.IndexOf(widget);
                                            allWidgets.Insert(index, updatedWidget);
                                            allWidgets.Remove(widget);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one file is logged and the loop moves on, so
                                    // that widget stays as the configuration had it.
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                            }
                        }

                        // Non-widget entries and any stored AddNewWidget placeholder are dropped.
                        // Each kept widget is made read-only exactly when configuration is not
                        // allowed.
                        foreach (ISerializor serializor in allWidgets)
                        {
                            var widget = serializor as IWidget;
                            if (widget != null)
                            {
                                if (!(widget is AddNewWidget))
                                {
                                    widget.IsReadOnly = !IsConfigurationAllowed;
                                    widgets.Add(widget);
                                }
                            }
                        }
                    }
                }

                // The placeholder goes last, which AddWidget and Control_CloneWidget rely on when
                // they insert in front of it.
                if (IsConfigurationAllowed && IsAddNewWidgetButtonVisible)
                    widgets.Add(new AddNewWidget());

                // The new collection makes the items control generate fresh containers, so the
                // widget controls used for refreshing do not exist yet.
                Widgets = widgets;

                // When the items control is hidden, the refresh waits for
                // WidgetsItemsControl_IsVisibleChanged instead.
                if (RefreshWidgetsOnConfigurationChange)
                {
                    // If the control is already visible, refresh the widgets on this thread. Otherwise wait for the IsVisibleChanged
                    if (widgetsItemsControl.IsVisible)
                    {
                        // Only actually refresh the widgets if the widgets have been generated already, otherwise wait for the creation event
                        if (widgetsItemsControl.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                        {
                            // Self-removing handler: it unsubscribes once the status reaches
                            // ContainersGenerated, then replays pending context or refreshes.
                            widgetsItemsControl.ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;

                            // The timer is started so the auto-refresh check begins even though
                            // the first full refresh has to wait for the containers.
                            if (RefreshWidgetsOnConfigurationChange && !AutoRefreshTimer.IsEnabled)
                                AutoRefreshTimer.Start();
                        }
                        else if (RefreshWidgetsOnConfigurationChange)
                        {
                            // Containers already exist, so the refresh can run on this thread
                            // straight away.
                            RefreshAllWidgets();

                            if (!AutoRefreshTimer.IsEnabled)
                                AutoRefreshTimer.Start();
                        }
                    }
                    else
                        widgetsItemsControl.IsVisibleChanged += WidgetsItemsControl_IsVisibleChanged;
                }

                // Input priority runs after pending layout and render work, so the scroll happens
                // once the new items have been laid out.
                Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
                {
                    widgetsItemsControl.ScrollToTop();
                }));
            }
        }

        /// <summary>
        /// Delivers context to each displayed widget control. When the context holds a
        /// "ResultRowInfoList" list, each widget instead gets its own context holding only
        /// "ExecutionKey". Failures are collected per widget and raised once at the end. With no
        /// controls yet, the context is stored for later replay.
        /// </summary>
        public override void OnDashboardContextChanged(DashboardContext context)
        {
            try
            {
                // Reset this, since we're sending new context now.
                ApplyContextOnAllLoaded = null;

                // Null means the containers are not generated, or none could yield a WidgetControl
                // yet. That case falls to the else branch below.
                List<WidgetControl> widgetControls = GetAllWidgetControls();
                if (widgetControls != null)
                {
                    bool atLeastOneExceptionOccured = false;
                    // Only the first context item that has that name and holds a List<RowInfo> is
                    // used.
                    List<RowInfo> resultRowInfo = context.Where(item => item.Name == "ResultRowInfoList" && item.Value is List<RowInfo>)
                        .Select(item => (List<RowInfo>)item.Value).FirstOrDefault();

                    foreach (WidgetControl widgetControl in widgetControls)
                    {
                        try
                        {
                            if (resultRowInfo != null)
                            {
                                try
                                {
                                    // Picks the first row whose Key parses as a GUID equal to this
                                    // widget's ID and has a non-empty Value. For example, rows
                                    // with this widget's ID and "k1", and with "abc" and "k2",
                                    // give "k1"; with no match the key is null.
                                    string executionKey = resultRowInfo
                                        .Where(item => Guid.TryParse(item.Key, out Guid keyGuid) == true && keyGuid == widgetControl.Widget.ID && !string.IsNullOrEmpty(item.Value))
                                        .Select(item => item.Value).FirstOrDefault();
                                    // Each widget gets a fresh context holding only ExecutionKey,
                                    // even when the key is null, so no widget receives another
                                    // widget's key.
                                    var dashboardContext = new DashboardContext();
                                    dashboardContext.Add(new DashboardContextItem() { Name = "ExecutionKey", Value = executionKey });
                                    widgetControl.OnDashboardContextChanged(dashboardContext);
                                }
                                catch (Exception ex)
                                {
                                    // The error is logged and the loop continues, so one failing
                                    // widget does not stop the others from receiving context.
                                    atLeastOneExceptionOccured = true;
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                            }
                            else
                                widgetControl.OnDashboardContextChanged(context);
                        }
                        catch (Exception ex)
                        {
                            atLeastOneExceptionOccured = true;
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }

                    // Raised only after every widget has been tried. The outer catch then wraps it
                    // once more.
                    if (atLeastOneExceptionOccured)
                        throw PagePartPelneRexException.OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters();
                }
                else
                {
                    // When the containers already exist but their controls are not loaded,
                    // GetAllWidgetControls has attached LastControlToLoad_Loaded, and that handler
                    // replays this context instead.
                    ApplyContextOnAllLoaded = context;

                    // Only actually refresh the widgets if the widgets have been generated already, otherwise wait for the creation event
                    if (widgetsItemsControl.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        // Replay happens in ItemContainerGenerator_StatusChanged once the
                        // containers are generated.
                        widgetsItemsControl.ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the aggregated one above, reaches the caller wrapped in
                // this exception.
                throw PagePartPelneRexException.FailedToHandleBroadcastOfParametersToWidgetsPagePart(ex);
            }
        }

        /// <summary>
        /// Named context changes are ignored by this page part.
        /// </summary>
        public override void OnDashboardContextChanged(DashboardContext context, string name)
        {

        }

        #endregion
        #region Overridden Event Handlers

        /// <summary>
        /// Acts only once: it unsubscribes first and does not check the direction of the IsVisible
        /// change. It then refreshes now or waits on the generator, in the same way
        /// OnConfigurationChanged does.
        /// </summary>
        private void WidgetsItemsControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                // Removed first, so an exception further down cannot leave it attached and firing
                // again.
                widgetsItemsControl.IsVisibleChanged -= WidgetsItemsControl_IsVisibleChanged;

                // Only actually refresh the widgets if the widgets have been generated already, otherwise wait for the creation event
                if (widgetsItemsControl.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    // The generator handler performs the refresh once the containers exist. The
                    // timer is started now so the auto-refresh check is already running.
                    widgetsItemsControl.ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
                    if (RefreshWidgetsOnConfigurationChange && !AutoRefreshTimer.IsEnabled)
                        AutoRefreshTimer.Start();
                }
                else if (RefreshWidgetsOnConfigurationChange)
                {
                    // Containers are ready, so the widgets can be refreshed immediately.
                    RefreshAllWidgets();

                    if (!AutoRefreshTimer.IsEnabled)
                        AutoRefreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Waits for ContainersGenerated and ignores every other status. Pending dashboard context
        /// takes priority, so when context is waiting the widgets are not refreshed in the same
        /// pass.
        /// </summary>
        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                // The generator goes through several status changes; only a finished generation
                // has containers to search.
                if (widgetsItemsControl.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    widgetsItemsControl.ItemContainerGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;

                    // Replaying the stored context calls OnDashboardContextChanged, which clears
                    // ApplyContextOnAllLoaded again before it distributes.
                    if (ApplyContextOnAllLoaded != null)
                        OnDashboardContextChanged(ApplyContextOnAllLoaded);
                    else if (RefreshWidgetsOnConfigurationChange)
                        RefreshAllWidgets();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Passes the parameters to every displayed widget control. Failures are logged per widget
        /// and reported once after the loop, wrapped by the outer catch.
        /// </summary>
        public override void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
            try
            {
                // Unlike dashboard context, parameters are not stored when no controls exist yet,
                // so a broadcast made before generation reaches no widget.
                List<WidgetControl> widgetControls = GetAllWidgetControls();

                if (widgetControls != null)
                {
                    bool atLeastOneExceptionOccured = false;
                    foreach (WidgetControl widgetControl in widgetControls)
                    {
                        try
                        {
                            widgetControl.OnBroadcastParameters(parameters);
                        }
                        catch (Exception ex)
                        {
                            atLeastOneExceptionOccured = true;
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }

                    // Raised only after every widget has had its turn.
                    if (atLeastOneExceptionOccured)
                        throw PagePartPelneRexException.OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters();
                }
            }
            catch (Exception ex)
            {
                throw PagePartPelneRexException.FailedToHandleBroadcastOfParametersToWidgetsPagePart(ex);
            }
        }

        #endregion
        #region Async Refresh Methods

        /// <summary>
        /// Every newly queued job brings the next poll back to 0.5 seconds from now, dropping any
        /// 2- or 5-second backoff RunWorkerCompleted had set.
        /// </summary>
        private void ResetAsyncRefreshTimer()
        {
            if (!AsyncRefreshTimer.IsEnabled)
            {
                AsyncRefreshTimer.Interval = TimeSpan.FromSeconds(0.5);
                AsyncRefreshTimer.Start();
            }
            else
            {
                AsyncRefreshTimer.Stop();
                AsyncRefreshTimer.Interval = TimeSpan.FromSeconds(0.5);
                AsyncRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Stops the timer and hands a snapshot of the queue to the worker. If the worker is still
        /// busy, nothing is started here; its completion handler restarts the timer while jobs
        /// remain. An empty queue leaves the timer stopped.
        /// </summary>
        private void AsyncRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first, so the timer stays idle until RunWorkerCompleted or
                // ResetAsyncRefreshTimer starts it again.
                this.AsyncRefreshTimer.Stop();

                // ToList hands the worker a copy, so jobs can be added to the queue while the poll
                // runs.
                if (this.AsyncClientJobsToRefresh.Any() && !this.AsyncRefreshWorker.IsBusy)
                    this.AsyncRefreshWorker.RunWorkerAsync(this.AsyncClientJobsToRefresh.ToList());

            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a worker thread. For each queued request it fetches the current status and, for
        /// finished jobs, the result page or, for failed jobs, the log. Details come back in the
        /// order of the requests. An exception from any service call ends the whole batch and
        /// reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void AsyncRefreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the List<ClientJobRequest> snapshot from the tick. Anything else
            // leaves e.Result null and nothing is applied.
            var jobsToRefresh = e.Argument as List<ClientJobRequest>;
            if (jobsToRefresh != null)
            {
                var results = new List<ClientJobDetails>();
                foreach (ClientJobRequest jobToRefresh in jobsToRefresh)
                {
                    var clientJobDetails = new ClientJobDetails()
                    {
                        Parameter = jobToRefresh.Parameter
                    };

                    // Each request is polled by the JobID of its original summary. The fresh
                    // summary replaces the old one in the details.
                    ClientJobSummary updatedSummary = PelneRex.Resonance.ClientFramework.Services.ClientJobService.GetClientJobStatus(jobToRefresh.Summary.JobID);

                    clientJobDetails.Summary = updatedSummary;

                    // Completed and Canceled jobs both fetch results for the request's PageNumber.
                    // A job in any other state carries only its summary and stays queued.
                    if (updatedSummary.Status == ClientJobStatus.Completed || updatedSummary.Status == ClientJobStatus.Canceled)
                    {
                        XElement results2 = PelneRex.Resonance.ClientFramework.Services.ClientJobService.GetClientJobResults(jobToRefresh.Summary.JobID, jobToRefresh.PageNumber, false);
                        // A null result leaves Results null, and that null still goes to the
                        // widget's ApplyAsyncResults.
                        if (results2 != null)
                        {
                            var results3 = (IClientJobResults)Deserializor.Deserialize(results2);
                            // The deserialized results are linked to the session's shared objects
                            // before they go back to the UI thread.
                            results3.UpdateFromSessionObjects(CurrentSession.SessionObjects);
                            clientJobDetails.Results = results3;
                        }
                    }
                    else if (updatedSummary.Status == ClientJobStatus.Failed)
                    {
                        // Only failed jobs fetch the log, which AsyncRefreshFailed then receives.
                        clientJobDetails.ClientJobLog = PelneRex.Resonance.ClientFramework.Services.ClientJobService.GetClientJobLog(jobToRefresh.Summary.JobID);
                    }

                    results.Add(clientJobDetails);
                }

                // Set only when the argument was a valid list.
                e.Result = results;
            }
        }

        /// <summary>
        /// Runs on the dispatcher thread. It gives each result to the widget control whose async
        /// refresh object has the job's ObjectID as its version control ID, removes finished jobs
        /// from the queue, then reschedules polling with backoff in finally, even after an error.
        /// </summary>
        private void AsyncRefreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Rethrowing moves a worker failure into the catch below so it is reported, while
                // finally still reschedules polling.
                if (e.Error != null)
                    throw e.Error;

                var clientJobDetailsList = e.Result as List<ClientJobDetails>;
                if (clientJobDetailsList != null)
                {
                    foreach (ClientJobDetails clientJobDetails in clientJobDetailsList)
                    {
                        // Matches by the version control ID of each control's async refresh
                        // object. A widget that has since left the dashboard gives null, and its
                        // result is dropped.
                        WidgetControl widget = GetAsyncRefreshWidgetControl(clientJobDetails.Summary.ObjectID);

                        if (widget != null)
                        {
                            if (clientJobDetails.Summary.Status == ClientJobStatus.Completed || clientJobDetails.Summary.Status == ClientJobStatus.Canceled)
                            {
                                // The refreshing state is cleared only when ApplyAsyncResults
                                // returns true; when it returns false, the widget stays marked as
                                // refreshing for that parameter.
                                if (widget.ApplyAsyncResults(clientJobDetails.Summary, clientJobDetails.Results,
                                    clientJobDetails.Parameter))
                                {
                                    widget.SetIsRefreshing(false, clientJobDetails.Parameter);
                                }
                            }
                            else if (clientJobDetails.Summary.Status == ClientJobStatus.Failed)
                            {
                                // The refreshing state is cleared before the failure is reported,
                                // so the widget can be refreshed again.
                                widget.SetIsRefreshing(false, clientJobDetails.Parameter);
                                widget.AsyncRefreshFailed(clientJobDetails.Summary, clientJobDetails.ClientJobLog, clientJobDetails.Parameter);
                            }
                        }
                    }

                    // Successful, Canceled and Error jobs are dropped from the poll list; jobs in
                    // other states stay queued and are polled again on the next tick.
                    IEnumerable<int> jobsToRemove = clientJobDetailsList.Where(jobDetail =>
                        jobDetail.Summary.Status == ClientJobStatus.Completed ||
                        jobDetail.Summary.Status == ClientJobStatus.Canceled ||
                        jobDetail.Summary.Status == ClientJobStatus.Failed).Select(jobDetail => jobDetail.Summary.JobID);

                    // Each finished job removes the first queued request with the same JobID. Jobs
                    // in any other state remain for the next tick.
                    foreach (int jobToRemove in jobsToRemove)
                    {
                        ClientJobRequest jobRemove = this.AsyncClientJobsToRefresh.Where(jobToRefresh => jobToRefresh.Summary.JobID == jobToRemove).FirstOrDefault();
                        if (jobRemove != null)
                            this.AsyncClientJobsToRefresh.Remove(jobRemove);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Refreshing flags have changed, so CanExecute is asked again and refresh buttons
                // update without waiting for the next input.
                CommandManager.InvalidateRequerySuggested();

                // Backoff: the first reschedule after a 0.5-second poll moves to 2 seconds, and
                // every later one to 5 seconds. For example, a long job is polled at 0.5 s, 2.5 s,
                // 7.5 s, 12.5 s and so on, until ResetAsyncRefreshTimer sets 0.5 again. An empty
                // queue leaves the timer stopped.
                if (this.AsyncClientJobsToRefresh.Any())
                {
                    if (this.AsyncRefreshTimer.Interval == TimeSpan.FromSeconds(0.5))
                        this.AsyncRefreshTimer.Interval = TimeSpan.FromSeconds(2);
                    else
                        this.AsyncRefreshTimer.Interval = TimeSpan.FromSeconds(5);

                    this.AsyncRefreshTimer.Start();
                }
            }
        }

        #endregion
        #region Widget Config Panel Commands

        /// <summary>
        /// CanExecute starts false and is only ever set to true here, so any case not matched
        /// leaves a command disabled. Exceptions are reported rather than thrown, and the command
        /// then stays disabled.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Requires the concrete Widget type, because the Executed handler casts the
                // parameter to Widget.
                if (e.Command == ResonanceCommands.RemoveWidget)
                {
                    if (e.Parameter is Widget && IsConfigurationAllowed)
                        e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.AddNewWidget)
                {
                    // The placeholder is not counted. With a limit of 30, 29 real widgets plus the
                    // placeholder still allow adding, and 30 real widgets do not.
                    if (IsConfigurationAllowed)
                    {
                        var widgetCount = Widgets.Where(widget => !(widget is AddNewWidget)).Count();
                        if (widgetCount < MaxAllowedWidgets)
                            e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ConfigureWidget)
                {
                    var widgetControl = e.Parameter as WidgetControl;
                    if (widgetControl != null)
                    {
                        if (widgetControl.Widget != null && IsConfigurationAllowed)
                        {
                            // Widgets edited in place need a configuration panel and are allowed
                            // only while not already in edit mode. Other widgets need a separate
                            // configuration control.
                            if (widgetControl.Widget.IsEditModeSupported && widgetControl.ConfigurationPanel != null)
                            {
                                if (!widgetControl.Widget.IsInEditMode)
                                    e.CanExecute = true;
                            }
                            else if (widgetControl.HasConfigControl)
                                e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.ShareWidget)
                {
                    if (e.Parameter is WidgetControl)
                        e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.PopWidgetOut)
                {
                    var widgetControl = e.Parameter as WidgetControl;

                    // Pop-out is blocked while a single widget is shown. The Executed path also
                    // limits the number of open pop-out windows.
                    if (widgetControl != null && widgetControl.IsPopoutAllowed && SingleWidget == null)
                        e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.OpenItem)
                {
                    if (IsConfigurationAllowed)
                        e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.SaveItem)
                {
                    var serializorObject = e.Parameter as ISerializor;
                    // Plain Save is enabled only when the object's persistence state shows
                    // changes. Save As works for any serializor.
                    if (serializorObject != null && serializorObject.PersistanceState != PelneRex.Shared.Serialization.ePersistanceState.Unchanged)
                        e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.SaveItemAs)
                {
                    if (e.Parameter is ISerializor)
                        e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.CloneItem)
                {
                    // Cloning follows the same widget limit as AddNewWidget and is refused for
                    // read-only widgets, which includes every widget when configuration is not
                    // allowed.
                    if (IsConfigurationAllowed && e.Parameter is PelneRex.Shared.Personalization.IWidget && !(e.Parameter as PelneRex.Shared.Personalization.IWidget).IsReadOnly)
                    {
                        var widgetCount = Widgets.Where(widget => !(widget is AddNewWidget)).Count();
                        if (widgetCount < MaxAllowedWidgets)
                            e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ShowWarnings)
                {
                    if (e.Parameter is ISerializor)
                        e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.SetWidgetSizeNormal || e.Command == ResonanceCommands.SetWidgetSizeWide || e.Command == ResonanceCommands.SetWidgetSizeFitToWidth)
                {
                    if (e.Parameter is WidgetControl && (e.Parameter as WidgetControl).Widget != null && IsConfigurationAllowed)
                        e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RefreshWidget)
                {
                    // Two ways to decide: if the command came from inside a WidgetControl, that
                    // control decides using the ButtonAssistant tag of the source element.
                    // Otherwise the parameter is "refreshall", which is always allowed, or a
                    // WidgetControl to check.
                    var foundWidgetControl = false;
                    string tag = null;
                    var origionalElement = e.OriginalSource as FrameworkElement;
                    if (origionalElement != null)
                    {
                        // The tag is read from the source element even when no WidgetControl
                        // encloses it, so the fallback check below can use it too.
                        tag = ButtonAssistant.GetTag(origionalElement);
                        var widgetControl = UIHelper.GetParentByType<WidgetControl>(origionalElement);

                        if (widgetControl != null)
                        {
                            foundWidgetControl = true;

                            // Refresh needs support for refreshing, permission for this tag, no
                            // refresh already running for the tag, and a widget that is present.
                            if (widgetControl.IsRefreshSupported && widgetControl.CanRefresh(tag) && !widgetControl.GetIsRefreshing(tag) && widgetControl.Widget != null)
                            {
                                // Validity is taken from the widget itself, or from its attached
                                // object when it uses one, and a missing attached object blocks
                                // the refresh.
                                if ((!widgetControl.Widget.IsUsingAttachedObject && widgetControl.Widget.IsValid) || (widgetControl.Widget.IsUsingAttachedObject && widgetControl.AttachedObject != null && widgetControl.AttachedObject.IsValid))
                                {
                                    e.CanExecute = true;
                                }
                            }
                        }
                    }

                    // Reached only when no enclosing WidgetControl was found, for example when the
                    // command comes from outside any widget.
                    if (!foundWidgetControl)
                    {
                        // "refreshall" is allowed without checking any widget. Widgets that cannot
                        // refresh are filtered later by CanRefresh inside RefreshAllWidgets.
                        var parameter = e.Parameter as string;
                        if (parameter != null && parameter == "refreshall")
                            e.CanExecute = true;
                        else
                        {
                            var widgetControl = e.Parameter as WidgetControl;

                            if (widgetControl != null && widgetControl.IsRefreshSupported && widgetControl.CanRefresh(tag) && !widgetControl.GetIsRefreshing(tag) && widgetControl.Widget != null)
                            {
                                if ((!widgetControl.Widget.IsUsingAttachedObject && widgetControl.Widget.IsValid) || (widgetControl.Widget.IsUsingAttachedObject && widgetControl.AttachedObject != null && widgetControl.AttachedObject.IsValid))
                                {
                                    e.CanExecute = true;
                                }
                            }
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard)
                {
                    var widgetControl = e.Parameter as WidgetControl;
                    // Data copy depends on the control; copying an image is offered for any
                    // WidgetControl.
                    if (widgetControl != null && widgetControl.CanCopyDataToClipboard)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CopyImageToClipboard)
                {
                    if (e.Parameter is WidgetControl)
                        e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Dispatches each command. The casts rely on the parameter types CommandBinding_CanExecute
        /// already checked, and any failure is reported through the UI exception handler.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The cast to Widget matches the type check in CanExecute for this command.
                if (e.Command == ResonanceCommands.RemoveWidget)
                {
                    RemoveWidget((Widget)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.AddNewWidget)
                {
                    Control_ShowAddNewWidget();
                }
                else if (e.Command == ResonanceCommands.ConfigureWidget)
                {
                    var widgetControl = e.Parameter as WidgetControl;
                    if (widgetControl != null && widgetControl.Widget != null && IsConfigurationAllowed)
                    {
                        // A widget with its own configuration control is edited as an existing
                        // item, so accepting applies the change rather than adding a new widget.
                        if (widgetControl.HasConfigControl)
                            IsAddingNewWidget = false;
                    }

                    // Called for every ConfigureWidget command, whatever the check above decided.
                    Control_ConfigureWidget((WidgetControl)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.ShareWidget)
                {
                    Control_ShareWidget((WidgetControl)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.PopWidgetOut)
                {
                    Control_PopWidgetOut((WidgetControl)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.OpenItem)
                {
                    Control_LoadWidget();
                }
                else if (e.Command == ResonanceCommands.SaveItem)
                {
                    SaveItem((ISerializor)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.SaveItemAs)
                {
                    SaveItem((ISerializor)e.Parameter, true);
                }
                else if (e.Command == ResonanceCommands.CloneItem)
                {
                    Control_CloneWidget((IWidget)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.ShowWarnings)
                {
                    Control_ShowWarnings((ISerializor)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.SetWidgetSizeNormal)
                {
                    (e.Parameter as WidgetControl).Widget.WidgetSize = WidgetSize.Normal;
                    // The new size is saved to configuration, and the wrap panel is re-measured so
                    // the widget takes its new width at once.
                    SaveConfiguration();
                    RefreshPanelLayout();
                }
                else if (e.Command == ResonanceCommands.SetWidgetSizeWide)
                {
                    (e.Parameter as WidgetControl).Widget.WidgetSize = WidgetSize.Wide;
                    SaveConfiguration();
                    RefreshPanelLayout();
                }
                else if (e.Command == ResonanceCommands.SetWidgetSizeFitToWidth)
                {
                    (e.Parameter as WidgetControl).Widget.WidgetSize = WidgetSize.FitToWidth;
                    SaveConfiguration();
                    RefreshPanelLayout();
                }
                else if (e.Command == ResonanceCommands.RefreshWidget)
                {
                    // Mirrors the CanExecute logic: an enclosing WidgetControl is refreshed with
                    // the string parameter as its tag, and otherwise the parameter decides between
                    // refreshing everything and a single control.
                    var foundWidgetControl = false;
                    var origionalElement = e.OriginalSource as FrameworkElement;

                    if (origionalElement != null)
                    {
                        var widgetControl = UIHelper.GetParentByType<WidgetControl>(origionalElement);

                        if (widgetControl != null)
                        {
                            foundWidgetControl = true;

                            string tag = null;
                            // Here the tag comes from the command parameter, whereas CanExecute
                            // read it from ButtonAssistant on the source element.
                            var parameter = e.Parameter as string;
                            if (parameter != null)
                                tag = parameter;

                            Control_RefreshWidget(widgetControl, tag);
                        }
                    }

                    // Reached only when the source is not inside a WidgetControl.
                    if (!foundWidgetControl)
                    {
                        var parameter = e.Parameter as string;
                        // "refreshall" refreshes every displayed widget. Any other parameter must
                        // be a WidgetControl, which is refreshed with no tag.
                        if (parameter != null && parameter == "refreshall")
                            RefreshAllWidgets();
                        else
                            Control_RefreshWidget((WidgetControl)e.Parameter);
                    }
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard)
                {
                    // The status bar shows whether the copy succeeded, based on what
                    // CopyDataToClipboard returned.
                    if ((e.Parameter as WidgetControl).CopyDataToClipboard())
                    {
                        UIHelper.SetStatusBarText("Data copied to clipboard");
                    }
                    else
                    {
                        UIHelper.SetStatusBarText("Data could not be copied to clipboard");
                    }
                }
                else if (e.Command == ResonanceCommands.CopyImageToClipboard)
                {
                    // The control is rendered to the clipboard with a white background brush.
                    UIHelper.CopyUIElementToClipboard((e.Parameter as WidgetControl), Brushes.White);
                    UIHelper.SetStatusBarText("Image copied to clipboard");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Async controls submit a client job for their refresh object's version control ID and
        /// queue it for polling. Other controls simply call Refresh. UserExceptions pass through
        /// unchanged, and anything else is wrapped as a failed refresh.
        /// </summary>
        private void Control_RefreshWidget(WidgetControl widgetControl, string parameter = null)
        {
            try
            {
                // Both async failure branches below throw the same message, whether the refresh
                // object is missing or has no version control ID.
                if (widgetControl.IsRefreshAsync)
                {
                    // The object's version control ID is also what RunWorkerCompleted later uses
                    // to find this control again.
                    ISerializor entity = widgetControl.GetAsyncRefreshObject();

                    if (entity != null)
                    {
                        if (entity.VersionControlID.HasValue)
                        {
                            // The job definition depends on the tag, so one control can run
                            // different kinds of job.
                            IClientJobDefinition job = widgetControl.GetAysncRefreshJobDefinition(parameter);

                            widgetControl.OnBeforeAsyncRefreshStarted(job, parameter);

                            // Submitted through the session's client job service; the returned
                            // view model supplies the JobSummary that is queued below.
                            IClientJobViewModel jobViewModel = CurrentSession.ClientJobService.SubmitJob(entity.VersionControlID.Value, job, false, true);

                            // Marked refreshing only after submission succeeds, so a failed submit
                            // does not leave the control stuck in the refreshing state.
                            widgetControl.SetIsRefreshing(true, parameter);

                            // The "clusteredAudience" tag is audited separately and leaves the
                            // last-error properties as they are. Any other tag, including null,
                            // clears the last failure and is audited as a count.
                            if (parameter != null && parameter.Equals("clusteredAudience"))
                            {
                                CurrentSession.AddAuditItem(new AuditItemObjectExecution(entity, "Generate Clustered Audience"));
                            }
                            else
                            {
                                // The previous failure state is cleared so the control does not
                                // show the last error while the new job runs.
                                widgetControl.SetCurrentValue(WidgetControl.HasLastRefreshFailedProperty, false);
                                widgetControl.SetCurrentValue(WidgetControl.LastErrorMessageProperty, string.Empty);
                                widgetControl.SetCurrentValue(WidgetControl.LastErrorJobLogProperty, string.Empty);

                                CurrentSession.AddAuditItem(new AuditItemObjectExecution(entity, "Count"));
                            }

                            // The request keeps the tag so the results and the refreshing state
                            // are applied to the same tag when the job finishes.
                            this.AsyncClientJobsToRefresh.Add(new ClientJobRequest(jobViewModel.JobSummary) { Parameter = parameter });

                            // Brings the next poll back to 0.5 seconds from now.
                            ResetAsyncRefreshTimer();
                        }
                        else
                            throw new WidgetPelneRexException("The widget control to be refreshed didn't provide a valid refresh object, or the object did not have a version control ID");
                    }
                    else
                        throw new WidgetPelneRexException("The widget control to be refreshed didn't provide a valid refresh object, or the object did not have a version control ID");
                }
                else
                {
                    // Synchronous widgets refresh right away, with no queueing and no audit entry.
                    widgetControl.Refresh();
                }
            }
            catch (UserException)
            {
                // UserExceptions are rethrown as they are, so their message reaches the user
                // without being wrapped.
                throw;
            }
            catch (Exception ex)
            {
                throw PagePartUserException.FailedToRefreshWidget(ex);
            }
        }

        /// <summary>
        /// Hides the share, refresh and configuration buttons, captures the control as a bitmap
        /// through a dispatcher callback, restores the buttons and opens a modal share window.
        /// Failures inside the callback are reported there, because this method has already
        /// returned by then.
        /// </summary>
        private void Control_ShareWidget(WidgetControl widgetControl)
        {
            try
            {
                // The refresh button visibility and IsConfigurationSupported are remembered, the
                // latter in savedIsShareSupported. IsShareSupported itself is not remembered and
                // is set back to true after the capture.
                bool savedRefreshButtonVisible = widgetControl.IsRefreshButtonVisible;
                bool savedIsShareSupported = widgetControl.IsConfigurationSupported;

                widgetControl.IsShareSupported = false;
                widgetControl.IsRefreshButtonVisible = false;
                widgetControl.IsConfigurationSupported = false;

                // Queued on the dispatcher instead of captured at once, so the hidden buttons can
                // be laid out before the screenshot is taken.
                Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() =>
                {
                    try
                    {
                        var screenshot = UIHelper.GetBitmapFromUIElement(widgetControl, Brushes.White);

                        // Restored straight after the capture and before the dialog opens, so the
                        // dashboard control shows its buttons again while sharing.
                        widgetControl.IsShareSupported = true;
                        widgetControl.IsRefreshButtonVisible = savedRefreshButtonVisible;
                        widgetControl.IsConfigurationSupported = savedIsShareSupported;

                        var shareWindow = new PulseShareWindow(PelneRex.Client.Globalization.Shared.ShareContentAsPulse, string.Empty, screenshot, widgetControl.GetDefaultShareAttachments());
                        shareWindow.Owner = Application.Current.MainWindow;
                        shareWindow.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                    }
                }));
            }
            catch (Exception ex)
            {
                throw PagePartUserException.FailedToShareTheSelectedWidget(ex);
            }
            finally
            {
                // This runs as soon as the capture has been queued, before the deferred capture
                // itself.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Moves a widget from the dashboard into its own owned window, allowing at most 10 pop-out
        /// windows at a time.
        /// </summary>
        private void Control_PopWidgetOut(WidgetControl widgetControl)
        {
            try
            {
                // Only windows owned by the main window are counted, and only those of type
                // WidgetPopoutWindow.
                var windowCollection = Application.Current.MainWindow.OwnedWindows;

                int numberOfPoppedOutWidgets = 0;
                foreach (Window window in windowCollection)
                {
                    if (window is WidgetPopoutWindow)
                        numberOfPoppedOutWidgets++;
                }

                // For example, 9 open pop-outs allow a tenth; with 10 open, only the status bar
                // message is shown.
                if (numberOfPoppedOutWidgets < 10)
                {
                    // Removal suppresses only the confirmation dialog. The dirty check and
                    // BeforeWidgetRemoved still run inside RemoveWidget.
                    this.RemoveWidget(widgetControl.Widget, true);

                    var widgetPopOut = new WidgetPopoutWindow()
                    {
                        Owner = Application.Current.MainWindow
                    };

                    widgetPopOut.Show();

                    // always show widget in edit mode
                    widgetControl.Widget.IsInEditMode = true;

                    // The widget is set to edit mode before it is handed to the window, so it
                    // opens expanded.
                    widgetPopOut.ShowWidget(widgetControl.Widget);
                }
                else
                {
                    UIHelper.SetStatusBarText("You've reached the maximum amount of popped out Windows. Please close one down and try again.");
                }
            }
            catch (Exception ex)
            {
                throw new PagePartUserException("Failed to pop the selected widget out", ex);
            }
        }

        /// <summary>
        /// Remove the widget provided
        /// </summary>
        /// <param name="widget">The widget to be removed</param>
        public void RemoveWidget(IWidget widget, bool suppressWarnings = false)
        {
            try
            {
                // Widgets not in the collection are ignored without error. SingleWidget cannot be
                // removed here.
                if (this.Widgets.Contains(widget))
                {
                    var message = string.Empty;
                    var needsRecovery = false;
                    // Chooses the prompt and whether a recovery check is needed: headers, and
                    // widgets with neither an attached object nor a visible name header, need both
                    // the dirty check and the confirmation. Widgets with an attached object or a
                    // visible name header skip both.
                    if (widget is PelneRex.Shared.Personalization.HeaderWidget)
                    {
                        message = PelneRex.Client.Globalization.Shared.AreYouSureYouWantToRemoveHeader;
                        needsRecovery = true;
                    }
                    else if (widget.IsUsingAttachedObject && widget.AttachedObject != null)
                    {
                        message = $"Are you sure you want to remove the '{widget.AttachedObject.Name}' {widget.AttachedObject.TypeName}?";
                        needsRecovery = false;
                    }
                    else if (widget.IsNameHeaderVisible)
                    {
                        message = $"Are you sure you want to remove the '{widget.Name}' {widget.TypeName}?";
                        needsRecovery = false;
                    }
                    else
                    {
                        message = "Are you sure you want to remove the '" + widget.Title + "' widget?";
                        needsRecovery = true;
                    }

                    // A Cancel in the dirty-object prompt stops the removal before
                    // BeforeWidgetRemoved is raised.
                    if (needsRecovery)
                    {
                        if (!CheckForDirtyObject(widget))
                            return;
                    }

                    // Handlers receive the widget and can cancel the removal.
                    var eventArgs = new ResonanceEvents.CancelSerializorObjectRoutedEventArgs(WidgetsPagePart.BeforeWidgetRemovedEvent) { SerializorObject = widget };
                    this.RaiseEvent(eventArgs);
                    if (!eventArgs.Cancel)
                    {
                        // The confirmation dialog is shown only when needsRecovery is true and
                        // warnings are not suppressed; otherwise removal goes ahead without
                        // asking.
                        if (!needsRecovery || suppressWarnings || RPDialog.Show(PelneRex.Client.Globalization.Shared.Remove, message, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            // Removal is saved to configuration before AfterWidgetRemoved is
                            // raised, so handlers see the updated configuration.
                            this.Widgets.Remove(widget);
                            SaveConfiguration();

                            this.RaiseEvent(new ResonanceEvents.SerializorObjectRoutedEventArgs(WidgetsPagePart.AfterWidgetRemovedEvent) { SerializorObject = widget });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw PagePartUserException.FailedToRemoveWidget(ex);
            }
        }

        /// <summary>
        /// Builds the available and prebuilt widget lists on the first call only, then selects the
        /// add tab and opens the panel in adding mode. The wait cursor is always reset in finally.
        /// </summary>
        private void Control_ShowAddNewWidget()
        {
            try
            {
                // Building the lists queries plugins and channels, so a wait cursor is shown until
                // finally resets it.
                Mouse.OverrideCursor = Cursors.Wait;

                // Null means the lists were never built. Later calls skip straight to showing the
                // panel with the cached lists.
                if (AvailableWidgets == null)
                {
                    List<PluginInfo> plugins = PelneRex.Resonance.ClientFramework.Helpers.ClientPluginHelper.GetPlugins(ClientSessionHelper.CurrentSession, "Widget");

                    // Every widget plugin except five fixed IDs is listed, sorted by title. The
                    // PluginInfo goes in Tag, so Control_CreateAndConfigureWidget can load the
                    // plugin.
                    AvailableWidgets = plugins
                        .Where(widget => widget.ID != new Guid("c8ca3e46-3b3d-4e43-925c-49754d413e61")
                                         && widget.ID != new Guid("78c2cf65-1c8e-427a-8502-cbba2e5c44eb")
                                         && widget.ID != new Guid("1436210F-8342-45B7-8308-776C878952AF")
                                         && widget.ID != new Guid("2ffd1aed-3bd3-42d7-965a-4d883da638a4")
                                         && widget.ID != new Guid("03a78cbc-5697-490c-8d80-049028a5b5f6")
                        ).OrderBy(widget => widget.Title).Select(widget => new PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel(widget.Name) { Title = widget.Title, Description = widget.Description, Icon = widget.Icon, Tag = widget })
                        .ToList();

                    // Added after sorting, so Header always comes last. The "_HeaderWidget" tag is
                    // what Control_CreateAndConfigureWidget checks for.
                    AvailableWidgets.Add(new PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel() { Title = PelneRex.Client.Globalization.Shared.Header, Tag = "_HeaderWidget", Description = PelneRex.Client.Globalization.Shared.AddHeaderToYourDashboardToOrganizeYourWidgets });

                    // Prebuilt Widgets
                    PreBuiltWidgets = new List<PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel>();

                    // The prebuilt task widgets are offered only when the plugin with this fixed
                    // ID is installed, and they reuse its icon.
                    PluginInfo taskWidgetPlugin = plugins.Where(widget => widget.ID == new Guid("391d581e-5ed1-4b90-a12f-b6a1103bd3f8" /* Task Widget */)).FirstOrDefault();

                    if (taskWidgetPlugin != null)
                    {
                        // Campaign Execution
                        ObservableCollection<TaskControlItem> taskControlItems = ClientSessionHelper.CurrentSession.ClientPlugins.GetTaskControlItems(false);

                        // Gets a task for each listed file type the client can navigate to. For
                        // example, if only Rule and Offer are allowed, the widget has two tasks.
                        var campaignExecutionWidget = new TaskWidget() { Title = PelneRex.Client.Globalization.Shared.CampaignExecution, UseDefaultTitle = false, WidgetSize = WidgetSize.Normal };

                        ClientPlugins clientPlugins = ClientSessionHelper.CurrentSession.ClientPlugins;

                        if (clientPlugins.CanNavigateToFileType("Rule"))
                            campaignExecutionWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask(taskControlItems, "Rule", "DesignItem"));
                        if (clientPlugins.CanNavigateToFileType("Audience"))
                            campaignExecutionWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask(taskControlItems, "Audience", "DesignItem"));
                        if (clientPlugins.CanNavigateToFileType("Offer"))
                            campaignExecutionWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask(taskControlItems, "Offer", "DesignItem"));
                        if (clientPlugins.CanNavigateToFileType("Interaction"))
                            campaignExecutionWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask(taskControlItems, "Interaction", "DesignItem"));

                        // A task widget with no tasks is not offered. The same rule applies to the
                        // creative and per-category widgets below.
                        if (campaignExecutionWidget.Tasks.Any())
                            PreBuiltWidgets.Add(new PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel() { Title = PelneRex.Client.Globalization.Shared.CampaignExecution, Description = PelneRex.Client.Globalization.Shared.TaskWidget, Icon = taskWidgetPlugin.Icon, Tag = campaignExecutionWidget, Category = PelneRex.Client.Globalization.Shared.AddPreBuiltTasksWidget });

                        // Creative Design
                        var creativeWidget = new TaskWidget() { Title = PelneRex.Client.Globalization.Shared.CreativeDesign, UseDefaultTitle = false, WidgetSize = WidgetSize.Normal };

                        if (clientPlugins.CanNavigateToFileType("Asset"))
                            creativeWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask(taskControlItems, "Asset", "DesignItem"));
                        if (clientPlugins.CanNavigateToFileType("Offer"))
                            creativeWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask(taskControlItems, "Offer", "DesignItem"));
                        if (clientPlugins.CanNavigateToFileType("Landing Page"))
                            creativeWidget.Tasks.Add(WidgetsHelper.CreateTaskWidgetTask(taskControlItems, "Landing Page", "DesignItem"));

                        if (creativeWidget.Tasks.Any())
                            PreBuiltWidgets.Add(new PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel() { Title = PelneRex.Client.Globalization.Shared.CreativeDesign, Description = PelneRex.Client.Globalization.Shared.TaskWidget, Icon = taskWidgetPlugin.Icon, Tag = creativeWidget, Category = PelneRex.Client.Globalization.Shared.AddPreBuiltTasksWidget });

                        // Items are sorted by category and then by name before grouping, so each
                        // category's tasks come in name order and one TaskWidget is made per
                        // category.
                        IEnumerable<IGrouping<string, TaskControlItem>> taskControlsGroupedByCategory = taskControlItems.OrderBy(taskControlItem => taskControlItem.CategoryName).ThenBy(taskControlItem => taskControlItem.Name).GroupBy(taskControlItem => taskControlItem.CategoryName);

                        // Turns the raw category key into the display title used for both the
                        // widget and its list entry.
                        var quickAccessCategoryDisplayNameConverter = new QuickAccessCategoryDisplayNameConverter();

                        foreach (IGrouping<string, TaskControlItem> taskControlItemsGroupedByCategory in taskControlsGroupedByCategory)
                        {
                            if (taskControlItemsGroupedByCategory.Any())
                            {
                                var widget = new TaskWidget
                                {
                                    Title = (string)quickAccessCategoryDisplayNameConverter.Convert(taskControlItemsGroupedByCategory.Key, null, null, CultureInfo.CurrentCulture),
                                    UseDefaultTitle = false,
                                    WidgetSize = WidgetSize.Normal
                                };

                                foreach (TaskControlItem taskControlItem in taskControlItemsGroupedByCategory)
                                {
                                    // Items without options are skipped. For the rest, only the
                                    // first option supplies the task's key, icon and title.
                                    if (taskControlItem.Options?.Any() == true)
                                    {
                                        var widgetTask = new TaskWidgetTask()
                                        {
                                            TaskControlName = taskControlItem.KeyTypeName,
                                            TaskOptionName = taskControlItem.Options.First().Key,
                                            IsStorageItemOnly = false,
                                            ImageSource = taskControlItem.Options.First().IconSource,
                                            Title = taskControlItem.Options.First().Title,
                                            DefaultTitle = taskControlItem.Options.First().Title
                                        };

                                        widget.Tasks.Add(widgetTask);
                                    }
                                }

                                if (widget.Tasks.Any())
                                {
                                    // The icon is chosen by comparing the converted title with the
                                    // localized category names. Any unmatched category keeps the
                                    // task plugin's icon.
                                    string taskWidgetCategoryIcon = taskWidgetPlugin.Icon;

                                    if (widget.Title == PelneRex.Client.Globalization.Shared.Audience) { taskWidgetCategoryIcon = "pack://application:,,,/PelneRex.Client;component/images/altimages/audience_128.png"; }
                                    else if (widget.Title == PelneRex.Client.Globalization.Shared.Content) { taskWidgetCategoryIcon = "pack://application:,,,/PelneRex.Client;component/images/altimages/content_128.png"; }
                                    else if (widget.Title == PelneRex.Client.Globalization.Shared.Orchestration) { taskWidgetCategoryIcon = "pack://application:,,,/PelneRex.Client;component/images/altimages/orchestration_128.png"; }
                                    else if (widget.Title == PelneRex.Client.Globalization.Shared.Reporting) { taskWidgetCategoryIcon = "pack://application:,,,/PelneRex.Client;component/images/altimages/reporting_128.png"; }
                                    else if (widget.Title == PelneRex.Client.Globalization.Shared.Management) { taskWidgetCategoryIcon = "pack://application:,,,/PelneRex.Client;component/images/altimages/management_128.png"; }

                                    PreBuiltWidgets.Add(new PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel() { Title = widget.Title, Description = PelneRex.Client.Globalization.Shared.TaskWidget, Icon = taskWidgetCategoryIcon, Tag = widget, Category = PelneRex.Client.Globalization.Shared.AddPreBuiltTasksWidget });
                                }
                            }
                        }
                    }

                    // One file type widget is offered per file type that is visible in the file
                    // system, can be opened from the file dialog and can be navigated to by the
                    // current user, sorted by name.
                    var fileTypePlugin = plugins.Where(widget => widget.ID == new Guid("01317a3e-0971-44c5-9173-c3b9e5c3912e" /* File Type Widget */)).FirstOrDefault();

                    if (fileTypePlugin != null)
                    {
                        PelneRex.Shared.Security.User currentUser = ClientSessionHelper.CurrentSession.CurrentUser;

                        var fileTypes = ClientPlugins.FileTypeUIInfoList.Where(fileInfo => fileInfo.IsVisibleInFileSystem
                                && fileInfo.CanOpenFromFileSystemDialog
                                && fileInfo.CanNavigate(currentUser)).OrderBy(fileInfo => fileInfo.FileTypeName).Select(fileInfo => fileInfo.FileTypeName).ToList();

                        foreach (var fileType in fileTypes)
                        {
                            PreBuiltWidgets.Add(new PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel() { Title = fileType, Description = PelneRex.Client.Globalization.Shared.FileTypeWidget, Icon = fileTypePlugin.Icon, Tag = new FileTypeWidget() { FileTypeName = fileType }, Category = PelneRex.Client.Globalization.Shared.AddPreBuiltFileTypeWidget });
                        }
                    }

                    // One channel overview widget is offered per channel with reporting metrics,
                    // listed in channel-name order.
                    var channelOverviewWidget = plugins.Where(widget => widget.ID == new Guid("f3eecf72-d497-4618-b692-78ee5bbd2218" /* Channel Overview Widget */)).FirstOrDefault();
                    if (channelOverviewWidget != null)
                    {
                        // The cast assumes the session's object collection for Channels is the
                        // Channels type itself.
                        var channels = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels));

                        var orderedChannels = channels.OrderBy(channel => channel.Name).ToList();

                        foreach (IChannel channel in orderedChannels)
                        {
                            List<ReportMetric> channelMetrics = channel.GetReportingMetrics();

                            if (channelMetrics != null && channelMetrics.Any())
                            {
                                var widget = new ChannelOverviewWidget
                                {
                                    Channel = channel,
                                    IsLegendVisible = true,
                                    MaxChartPoints = 14,
                                    UseDefaultTitle = true,
                                    WidgetSize = WidgetSize.Wide
                                };

                                // Cleared first so the prebuilt widget starts with only the
                                // channel's default metrics.
                                widget.ReportMetrics.Clear();

                                // A channel whose metrics include no default ones produces no
                                // entry, because the check below finds ReportMetrics empty.
                                foreach (var defaultMetric in channelMetrics.Where(m => m.IsDefault))
                                    widget.AddMetric(defaultMetric);

                                if (widget.ReportMetrics.Any())
                                {
                                    PreBuiltWidgets.Add(new PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel() { Title = channel.Name, Description = PelneRex.Client.Globalization.Shared.ChannelOverviewWidget, Icon = channelOverviewWidget.Icon, Tag = widget, Category = PelneRex.Client.Globalization.Shared.AddPreBuiltChannelOverviewWidget });
                                }
                            }
                        }
                    }

                    // Grouping goes on the default collection view, which a binding to
                    // PreBuiltWidgets normally shares, so the list shows one group per Category.
                    var collectionView = CollectionViewSource.GetDefaultView(this.PreBuiltWidgets);
                    if (collectionView.CanGroup == true)
                    {
                        collectionView.GroupDescriptions.Clear();
                        collectionView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                    }
                }

                // Setting ConfigureWidget to null leaves the preview empty until a widget is
                // picked, and IsAddingNewWidget makes a later accept add rather than apply.
                addNewWidgetTabItem.IsSelected = true;
                ConfigureWidget = null;
                IsConfiguringWidget = true;
                IsAddingNewWidget = true;
            }
            catch (Exception ex)
            {
                throw PagePartPelneRexException.FailedToShowAddNewWidgetDialog(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Add the widget provided to the end of the list of items
        /// </summary>
        /// <param name="widget"></param>
        public void AddWidget(IWidget widget, bool scrollToEnd = true, int insertIndex = -1)
        {
            try
            {
                // With the button visible and a non-empty list, the widget goes in front of the
                // last item and insertIndex is ignored. For example, [A, B, placeholder] becomes
                // [A, B, New, placeholder].
                if (IsAddNewWidgetButtonVisible && Widgets.Count > 0)
                {
                    var insertIndex3 = Widgets.Count - 1;
                    Widgets.Insert(insertIndex3, widget);
                }
                else
                {
                    // insertIndex is honoured only when the button is hidden or the list is empty;
                    // -1 appends.
                    if (insertIndex >= 0)
                        Widgets.Insert(insertIndex, widget);
                    else
                        Widgets.Add(widget);
                }

                // Every add is saved straight away, so the stored configuration matches what is
                // shown.
                SaveConfiguration();

                if (scrollToEnd)
                {
                    // The scroll viewer is looked up inside the items control's visual tree. When
                    // none is found yet, scrolling is skipped.
                    var scrollViewer = (ScrollViewer)UIHelper.GetDescendantByType(widgetsItemsControl, typeof(ScrollViewer));

                    scrollViewer?.ScrollToEnd();
                }
            }
            catch (Exception ex)
            {
                throw PagePartPelneRexException.FailedToAddWidgetProvidedToTheList(ex);
            }
        }

        /// <summary>
        /// Clear all the items
        /// </summary>
        public void Clear()
        {
            try
            {
                // Only the displayed state changes; configuration is not saved here.
                if (Widgets != null)
                {
                    Widgets.Clear();
                    SetCurrentValue(SingleWidgetProperty, null);
                }
            }
            catch (Exception ex)
            {
                throw new PagePartPelneRexException("Failed to clear the widget pagepart", ex);
            }
        }

        /// <summary>
        /// Widgets that support edit mode are just switched to it and edited in place. Any other
        /// widget gets a clone edited in the side panel with a live preview, so cancelling leaves
        /// the original untouched.
        /// </summary>
        private void Control_ConfigureWidget(WidgetControl widgetControl)
        {
            try
            {
                // In-place editing needs no side panel, preview or clone.
                if (widgetControl.Widget != null && widgetControl.Widget.IsEditModeSupported == true)
                {
                    widgetControl.Widget.IsInEditMode = true;
                }
                else
                {
                    // The preview starts visible and enabled, and the size check below can switch
                    // it off.
                    IsWidgetPreviewVisible = true;
                    IsWidgetPreviewEnabled = true;

                    // If the settings grid isn't already loaded, we can't check the height yet and must wait until it's loaded
                    if (!widgetConfigurationGrid.IsLoaded)
                        UpdateWidgetPreviewSettingsOnLoaded = true;
                    else
                        UpdateWidgetPreviewSettings();

                    // The live control is kept so that accepting can apply the clone's settings
                    // back onto its widget.
                    ConfigureWidgetControl = widgetControl;
                    // Edits go to this clone, and the original widget changes only when
                    // acceptConfigureWidgetButton_Click calls ApplyConfiguration.
                    ConfigureWidget = (IWidget)widgetControl.Widget.Clone();

                    // Preview mode is set on the clone only, which
                    // cancelConfigureWidgetButton_Click later turns off.
                    ConfigureWidget.IsInPreviewMode = true;
                    IsConfiguringWidget = true;

                    // The configuration control is bound to the clone through both DataContext and
                    // its Widget property.
                    var widgetConfig = widgetControl.CreateNewConfigControl();
                    widgetConfig.DataContext = ConfigureWidget;
                    widgetConfig.Widget = ConfigureWidget;

                    // The clone is linked to the session's shared objects before it is shown in
                    // the panel and the preview.
                    ConfigureWidget.UpdateFromSessionObjects(ClientSessionHelper.CurrentSession.SessionObjects);
                    widgetConfigurationContentControl.Content = widgetConfig;

                    // The clone itself is the preview content, so edits in the panel show there at
                    // once.
                    widgetContentControl.Content = ConfigureWidget;

                    configureWidgetTabItem.IsSelected = true;
                }
            }
            catch (Exception ex)
            {
                // On failure, the live widget's preview flag is cleared before the error is
                // wrapped.
                if (widgetControl != null)
                    widgetControl.Widget.IsInPreviewMode = false;

                throw PagePartPelneRexException.FailedToConfigureWidgetProvided(ex);
            }
        }

        /// <summary>
        /// Lets the user pick a stored widget and adds a copy of it to the dashboard.
        /// </summary>
        private void Control_LoadWidget()
        {
            try
            {
                // A null result, when no widget is returned, adds nothing.
                IWidget widget = (IWidget)StorageItemHelper.LoadSerializorObjectUsingDialog(ClientSessionHelper.CurrentSession, PelneRex.Client.Globalization.Shared.AddWidget, "Widget");
                if (widget != null)
                {
                    // The dashboard gets the copy that CopySerializorObject returns, linked to the
                    // session's shared objects.
                    IWidget widgetCopy = (IWidget)widget.CopySerializorObject(true);
                    widgetCopy.UpdateFromSessionObjects(ClientSessionHelper.CurrentSession.SessionObjects);
                    // The copy is marked as not kept in the file system, so OnConfigurationChanged
                    // will not look it up in storage.
                    widgetCopy.IsPersistedInFileSystem = false;
                    IsConfiguringWidget = false;
                    AddWidget(widgetCopy);
                }
            }
            catch (Exception ex)
            {
                throw PagePartUserException.FailedToLoadTheChosenWidgetAndAddItToTheDashboard(ex);
            }
        }

        /// <summary>
        /// Save the serializor object provided
        /// </summary>
        /// <param name="serializorObject">The serializor object to be saved, or if using IWidget with UseAttachedObject set to 'true', the attached object within the widget will be saved instead</param>
        /// <param name="forceSaveAs">True if the Save As dialog should always be shown</param>
        /// <param name="useRecoveryStorage">True if the state of current widgets should be saved to recovery instead of the database</param>
        /// <returns>True if item was saved or user choose not to save ie.NO, False is serializor object was null or user choose to cancel save</returns>
        public bool SaveItem(ISerializor serializorObject, bool forceSaveAs = false, bool useRecoveryStorage = false)
        {
            try
            {
                // A widget that uses an attached object saves that object instead of itself.
                var saveObject = serializorObject;
                if ((serializorObject is IWidget) && (serializorObject as IWidget).IsUsingAttachedObject)
                    saveObject = (serializorObject as IWidget).AttachedObject;

                // A widget without a visible name header is saved as a copy named after its Title,
                // either to a recovery file or through the session. The dashboard's own widget is
                // left as it is.
                var saveWidget = saveObject as IWidget;
                if (saveWidget != null && !saveWidget.IsNameHeaderVisible)
                {
                    // The copy is marked as not kept in the file system, in the same way as
                    // Control_LoadWidget and Control_CloneWidget do.
                    saveWidget = (IWidget)saveObject.CopySerializorObject(true);
                    saveWidget.IsPersistedInFileSystem = false;
                    // Headerless widgets have no name of their own to save under, so the Title
                    // supplies it.
                    saveWidget.Name = saveWidget.Title;

                    // A recovery save always reports success and never touches the database.
                    if (useRecoveryStorage)
                    {
                        StorageItemHelper.SaveRecoveryFile(CurrentSession, saveWidget);
                        return true;
                    }

                    ISerializor savedObject;
                    // forceSaveAs is passed by reference, so the session may change it during the
                    // save.
                    if (ClientSessionHelper.CurrentSession.SaveObject(saveWidget, ref forceSaveAs, out savedObject))
                    {
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.WidgetSaved);
                        return true;
                    }

                    return false;
                }
                else if (saveObject is PelneRex.Resonance.SelectionRules.SelectionRule && (saveObject as PelneRex.Resonance.SelectionRules.SelectionRule).HasLinkedRulesPendingSave && !SaveChangedLinkedRules((PelneRex.Resonance.SelectionRules.SelectionRule)saveObject))
                    return false;

                // Unchanged objects are saved only for Save As; otherwise the method returns false
                // at the end.
                if ((saveObject.PersistanceState != Shared.Serialization.ePersistanceState.Unchanged) || forceSaveAs)
                {
                    // A recovery save returns true without any widget replacement or status
                    // message.
                    if (useRecoveryStorage)
                    {
                        StorageItemHelper.SaveRecoveryFile(CurrentSession, saveObject);
                        return true;
                    }

                    ISerializor savedObject;
                    // On success, savedObject may be a different instance with a different ID, for
                    // example after Save As, and the steps below react to that.
                    if (CurrentSession.SaveObject(saveObject, ref forceSaveAs, out savedObject))
                    {
                        // Finds the dashboard widget whose attached object is the object just
                        // saved; null when none uses it.
                        var saveWidgetControl = GetWidget(saveObject);

                        // A new ID means a new stored object, so the dashboard must point at it.
                        // That happens for Save As, or when the tracked widget or attached object
                        // still shows changes.
                        if (savedObject.ID != saveObject.ID)
                        {
                            // If the saved object has been deleted, there is a new attached object, meaning the items needs to be replaced in the widgets list
                            // In case of 'Save As', a new widget and there needs to be replaced too
                            if (forceSaveAs || ((saveWidgetControl != null && saveWidgetControl.IsUsingAttachedObject && saveWidgetControl.AttachedObject.PersistanceState != Shared.Serialization.ePersistanceState.Unchanged)
                                || (saveWidgetControl != null && !saveWidgetControl.IsUsingAttachedObject && saveWidgetControl.PersistanceState != Shared.Serialization.ePersistanceState.Unchanged)))
                            {
                                // An attached-object widget just switches to the saved object. A
                                // plain widget is replaced by the saved one.
                                if (saveWidgetControl != null && saveWidgetControl.IsUsingAttachedObject)
                                    saveWidgetControl.AttachedObject = savedObject;
                                else
                                {
                                    var widget = saveObject as IWidget;
                                    if (widget != null)
                                    {
                                        var savedWidget = savedObject as IWidget;
                                        if (savedWidget != null)
                                        {
                                            // The old index is passed on, but AddWidget honours it
                                            // only when the placeholder button is hidden.
                                            var widgetIndex = Widgets.IndexOf(widget);
                                            RemoveWidget(widget);
                                            // The replacement opens in edit mode so it stays
                                            // expanded after the swap.
                                            savedWidget.IsInEditMode = true;
                                            AddWidget(savedWidget, false, widgetIndex);
                                        }
                                    }
                                }

                                // In case of Save As, that failed, restore saved object
                                if (forceSaveAs && (saveObject.PersistanceState == Shared.Serialization.ePersistanceState.Edited) && (savedObject != saveObject))
                                    saveObject.RestoreSavePoint(CurrentSession.SessionObjects);
                            }
                        }
                        else
                        {
                            // Some widget depend on certain properties to refresh content once attached object has been saved to file system - this will break change tracking
                            var widgetControl = GetWidgetControl(saveWidgetControl);
                            // Same-ID saves notify the control, which lets widgets that depend on
                            // the stored state refresh their content.
                            if (widgetControl != null)
                                widgetControl.OnWidgetSaved();
                        }

                        // The status bar shows the name of the saved object, which can differ from
                        // the original after Save As.
                        PageHost.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.SavedWithFormat, savedObject.Name));
                        return true;
                    }
                }
                // Reached when an unchanged object is saved without Save As.
                return false;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PagePartUserException.FailedToSaveTheWidget(ex);
            }
        }

        /// <summary>
        /// Collects every edited rule linked to the rule, asks once whether to save them, saves
        /// each one and returns false if the user cancels either dialog. Returns true when there is
        /// nothing to save.
        /// </summary>
        private bool SaveChangedLinkedRules(PelneRex.Resonance.SelectionRules.SelectionRule rule)
        {
            try
            {
                var criteriaList = new List<ISerializor>();
                // Gathers the rule and its linked rules depth first, and only those marked Edited.
                GetDynamicDependentObjects(rule, criteriaList);

                // The rule itself is saved by the caller, so it is taken out of this list.
                if (criteriaList.Contains(rule))
                    criteriaList.Remove(rule);

                // With no other edited rules, saving can go ahead without any prompt.
                if (criteriaList.Any())
                {
                    IEnumerable<string> linkedRuleNames = criteriaList.OrderBy(linkedRule => linkedRule.Name).Select(linkedRule => linkedRule.Name);

                    var linkedRuleString = new StringBuilder(128);
                    foreach (string linkedRuleName in linkedRuleNames)
                    {
                        linkedRuleString.AppendFormat("  {0}{1}", linkedRuleName, Environment.NewLine);
                    }


                    // Names are sorted and indented one per line in the prompt. Cancel stops the
                    // whole save.
                    if (RPDialog.Show(PelneRex.Client.Globalization.Shared.SaveLinkedRuleChanges, string.Format(PelneRex.Client.Globalization.Shared.ChangesToFollowingLinkedRulesHaveBeenMadeAndwillNeedToBeSavedBeforeCanBeSavedclickOkToSaveTheseRulesAndContinueWithFormat, rule.Name, linkedRuleString), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                    {
                        // Keyed by rule, so each failing rule is reported once, and one failure
                        // does not stop the others from being saved.
                        var errors = new Dictionary<ISerializor, Exception>();

                        foreach (ISerializor criteria in criteriaList)
                        {
                            try
                            {
                                ISerializor savedCriteria;
                                CurrentSession.SaveObject(criteria, out savedCriteria);
                            }
                            catch (Exception ex)
                            {
                                if (!errors.ContainsKey(criteria))
                                    errors.Add(criteria, ex);
                            }
                        }

                        // Rules that could not be saved are listed, and OK lets the main save go
                        // ahead anyway.
                        if (errors.Any())
                        {
                            linkedRuleNames = errors.Keys.OrderBy(ruleError => ruleError.Name).Select(ruleError => ruleError.Name);
                            var errorBuilder = new StringBuilder(128);
                            foreach (string linkedRuleName in linkedRuleNames)
                            {
                                errorBuilder.AppendFormat("  {0}\n", linkedRuleName);
                            }
                            if (RPDialog.Show(PelneRex.Client.Globalization.Shared.SaveLinkedRuleChanges, string.Format(PelneRex.Client.Globalization.Shared.FollowingRulesCouldNotBeSavedclickOkToContinueToSaveWithFormat, errorBuilder, rule.Name), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                                return true;

                            return false;
                        }

                        return true;
                    }

                    return false;
                }

                return true;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Logged here and rethrown unchanged, so the caller's catch wraps it as a failed
                // save.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds the rule if it is Edited and not yet listed, then descends into every dependent
        /// object that is itself a SelectionRule.
        /// </summary>
        private void GetDynamicDependentObjects(PelneRex.Resonance.SelectionRules.SelectionRule parentRule, List<ISerializor> rules)
        {
            try
            {
                // Contains is a membership check, so a rule reached through several links is added
                // only once.
                if (!rules.Contains(parentRule) && parentRule.PersistanceState == PelneRex.Shared.Serialization.ePersistanceState.Edited)
                    rules.Add(parentRule);

                var dependentObjectsList = new List<DynamicDependendObject>();
                parentRule.GetDynamicDependantObjects(dependentObjectsList);

                foreach (DynamicDependendObject dependentObject in dependentObjectsList)
                {
                    // Dependents that are not selection rules are not followed.
                    var rule = dependentObject.SerializorObject as PelneRex.Resonance.SelectionRules.SelectionRule;
                    if (rule != null)
                        GetDynamicDependentObjects(rule, rules);
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule(ex);
            }
        }

        /// <summary>
        /// Puts a copy right after the original and saves the configuration.
        /// </summary>
        private void Control_CloneWidget(IWidget widget)
        {
            try
            {
                // The copy is linked to session objects and marked not persisted in the file
                // system, in the same way as loaded widgets.
                IWidget widgetCopy = (IWidget)widget.CopySerializorObject(true);
                widgetCopy.UpdateFromSessionObjects(CurrentSession.SessionObjects);
                widgetCopy.IsPersistedInFileSystem = false;

                // IndexOf finds the original by equality within the dashboard list.
                var widgetIndex = this.Widgets.IndexOf(widget);

                // With the placeholder last, the copy always goes in front of it. For example,
                // cloning B in [A, B, placeholder] gives [A, B, B', placeholder], while in [A, B]
                // cloning B appends.
                if (widgetIndex < this.Widgets.Count - 1)
                {
                    this.Widgets.Insert(widgetIndex + 1, widgetCopy);
                }
                else
                {
                    this.Widgets.Add(widgetCopy);
                }

                // The clone is saved to configuration straight away.
                SaveConfiguration();
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PagePartUserException.FailedToCloneTheSelectedWidget(ex);
            }
        }

        /// <summary>
        /// Creates a widget from the chosen list item. A header is added directly; a plugin widget
        /// is created and either added in edit mode or opened in the configuration panel; a
        /// prebuilt widget is cloned with a new ID and added.
        /// </summary>
        private void Control_CreateAndConfigureWidget(PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel viewModel)
        {
            try
            {
                // Cleared so that, if configuration follows, accepting adds the new widget rather
                // than applying settings to an existing control.
                ConfigureWidgetControl = null;

                // The marker string set for the Header entry in Control_ShowAddNewWidget.
                if (viewModel.Tag is string && ((string)viewModel.Tag) == "_HeaderWidget")
                {
                    AddWidget(new PelneRex.Shared.Personalization.HeaderWidget() { OpenInEditMode = true });
                    IsConfiguringWidget = false;
                    return;
                }

                // List items built from plugins carry PluginInfo in Tag; prebuilt items carry an
                // IWidget.
                var pluginInfo = viewModel.Tag as PluginInfo;
                if (pluginInfo != null)
                {
                    // The plugin control is used only to create and configure the new widget
                    // object. It is not added to the dashboard itself.
                    var widgetControl = ClientPluginHelper.LoadPlugin<WidgetControl>(pluginInfo);
                    if (widgetControl != null)
                    {
                        ISerializor serializor = widgetControl.CreateNewObjectInstance();

                        var widget = serializor as IWidget;
                        if (widget != null)
                        {
                            widgetControl.Widget = widget;

                            // In-place editing widgets skip the configuration panel and are added
                            // without scrolling to the end.
                            if (widgetControl.Widget.IsEditModeSupported)
                            {
                                widget.IsInEditMode = true;
                                AddWidget(widget, false);
                                IsConfiguringWidget = false;
                            }
                            else
                                Control_ConfigureWidget(widgetControl);
                        }
                    }
                }
                else
                {
                    // Prebuilt entries hold a template widget, so it is cloned rather than added
                    // directly.
                    IWidget prebuiltWidget = viewModel.Tag as IWidget;

                    if (prebuiltWidget != null)
                    {
                        // A fresh ID lets the same template be added many times without duplicate
                        // widget IDs.
                        object clonedWidget = prebuiltWidget.Clone();
                        ((IWidget)clonedWidget).ID = Guid.NewGuid();

                        // Adding closes the panel below, because the prebuilt widget needs no
                        // further configuration.
                        AddWidget((IWidget)clonedWidget);
                        IsConfiguringWidget = false;
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PagePartPelneRexException.FailedToCreateAndConfigureNewWidgetFromViewModelProvided(ex);
            }
        }

        /// <summary>
        /// Shows the item's validation issues as lines in a dialog. A null item, no issues, or
        /// empty text shows nothing.
        /// </summary>
        private void Control_ShowWarnings(ISerializor item)
        {
            try
            {
                // The issues are counted before they are formatted, so an empty list never opens
                // the dialog.
                if (item != null && item.ValidationIssues != null && item.ValidationIssues.Count() > 0)
                {
                    string warnings = UIHelper.GetAsLines(item.ValidationIssues, 2);
                    if (warnings.Length > 0)
                        RPDialog.Show(PelneRex.Client.Globalization.Shared.Validation, PelneRex.Client.Globalization.Shared.ThisItemIsNotValidDueToTheFollowing + warnings);
                }
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToShowWarningsForCurrentItem(ex);
            }
        }

        /// <summary>
        /// Returns true when the caller may go on: the object is clean, saved or reverted. Returns
        /// false on Cancel or on a UserException, which is reported. Other failures are wrapped and
        /// thrown.
        /// </summary>
        private bool CheckForDirtyObject(ISerializor serializorObject, bool useRecoveryStorage = false)
        {
            try
            {
                if (serializorObject != null)
                {
                    ISerializor checkObject = serializorObject;

                    // An attached-object widget is judged by its attached object; with none
                    // attached, there is nothing to lose and it returns true.
                    var serializorWidget = serializorObject as IWidget;
                    if (serializorWidget != null && serializorWidget.IsUsingAttachedObject)
                    {
                        if (serializorWidget.AttachedObject != null)
                            checkObject = serializorWidget.AttachedObject;
                        else
                            return true;
                    }

                    // Selection rules use CombinedPersistanceState, so changes in linked rules
                    // also count as unsaved.
                    var persistanceState = checkObject.PersistanceState;
                    var selectionRuleObject = checkObject as PelneRex.Resonance.SelectionRules.SelectionRule;
                    if (selectionRuleObject != null)
                        persistanceState = selectionRuleObject.CombinedPersistanceState;

                    // Unchanged objects return true without any prompt.
                    if (persistanceState != Shared.Serialization.ePersistanceState.Unchanged)
                    {
                        // Recovery mode saves silently to recovery storage instead of asking.
                        if (useRecoveryStorage)
                            return SaveItem(checkObject, false, true);
                        else
                        {
                            // Yes saves and returns the save result, No reverts to the last save
                            // point and continues, and Cancel or a closed dialog stops the caller.
                            switch (RPDialog.Show(PelneRex.Client.Globalization.Shared.SaveChanges, string.Format(PelneRex.Client.Globalization.Shared.DoYouWantToSaveChangesYouMadeToWithFormat, checkObject.Name), MessageBoxButton.YesNoCancel))
                            {
                                case MessageBoxResult.Yes:
                                    return SaveItem(checkObject);
                                case MessageBoxResult.No:
                                    checkObject.RestoreSavePoint(CurrentSession.SessionObjects);
                                    return true;
                                case MessageBoxResult.Cancel:
                                default:
                                    return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (UserException ex)
            {
                // The user-facing error is shown, and the operation is treated as cancelled.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return false;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCheckIfItemPanelProvidedWasDirty(ex);
            }
        }

        #endregion
        #region Widget Pagepart Methods

        /// <summary>
        /// Handles the WidgetUpdatedEvent event which can be raised when a widget's property is changed and to be saved to the dashboard
        /// </summary>
        /// <param name="sender">Event Sender - most likely a widget object</param>
        /// <param name="e">Event arguments</param>
        private static void OnWidgetUpdated(object sender, RoutedEventArgs e)
        {
            try
            {
                // For a class handler, sender is the instance whose class handler runs, so the
                // page part that contains the updated widget saves its configuration.
                if (sender is WidgetsPagePart)
                    (sender as WidgetsPagePart).SaveConfiguration();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Refresh the WrapPanel within the items control
        /// </summary>
        public void RefreshPanelLayout()
        {
            try
            {
                if (widgetsItemsControl != null)
                {
                    // The SizeToFitWrapPanel is found in the items control's visual tree and
                    // re-measured, so widths follow new widget sizes.
                    var wrapPanel = (SizeToFitWrapPanel)UIHelper.GetDescendantByType(widgetsItemsControl, typeof(SizeToFitWrapPanel));
                    if (wrapPanel != null)
                        wrapPanel.InvalidateMeasure();

                    // The redraw is requested even when no wrap panel was found.
                    widgetsItemsControl.InvalidateVisual();
                }
            }
            catch (Exception ex)
            {
                throw PagePartPelneRexException.FailedToRefreshLayoutOfWidgetsPanel(ex);
            }
        }

        /// <summary>
        /// Check for any async client jobs that had been submitted recently, so the state of the refresh button can be updated accordingly
        ///  NOTE: The client server doesn't keep a log of what object each client job is activated against, so we can work with a few previously ran jobs
        ///  to find a client job that must have been submitted from the widget/object to be shown.
        /// </summary>
        /// <param name="widgetControl">The widget control instance to check client jobs for</param>
        public void CheckForRecentClientJobs(IWidgetControl widgetControl)
        {
            try
            {
                // Finds client jobs the current user already ran for the control's refresh object,
                // queues them for polling and marks the control as refreshing. Jobs that are
                // already finished are queued too, and the first poll applies their results.
                if (widgetControl != null && widgetControl.IsRefreshAsync)
                {
                    ISerializor entity = widgetControl.GetAsyncRefreshObject();
                    if (entity != null)
                    {
                        if (entity.VersionControlID.HasValue)
                        {
                            // Searches one page, from a fixed start date to one second before the
                            // end of today, latest results only, system jobs excluded.
                            var searchParameters = new ClientJobSearchParameters
                            {
                                ObjectID = entity?.VersionControlID,
                                PageNumber = 1,
                                IncludeSystemJobs = false,
                                StartDate = new DateTime(2020, 1, 1),
                                EndDate = DateTime.Today.AddDays(1).AddSeconds(-1),
                                ReturnLatestResultsOnly = true
                            };

                            // Selection rule panels look for two job types and document database
                            // decisions for one. Other widgets search all job types.
                            if (widgetControl is SelectionRulePanel)
                            {
                                searchParameters.JobTypes = new List<string>() { "AML Model Builder", "Rule count" };
                            }
                            else if (widgetControl.ObjectType == typeof(DocumentDatabaseDecision))
                            {
                                searchParameters.JobTypes = new List<string>() { "Rule count" };
                            }

                            ClientJobSearchResults results = PelneRex.Resonance.ClientFramework.Services.ClientJobService.SearchCurrentUserClientJobs(searchParameters);
                            if (results != null && results.JobsResults != null && results.JobsResults.Any())
                            {
                                // Newest first by LastEvent, so the one-per-type checks below keep
                                // the most recent job of each kind.
                                IOrderedEnumerable<ClientJobSummary> ordereredResults = results.JobsResults.OrderByDescending(result => result.LastEvent);

                                bool foundRuleCountResults = false;
                                bool foundClusteredAudeinceResults = false;

                                foreach (ClientJobSummary result in ordereredResults)
                                {
                                    // Selection rules queue at most one job of each type. The
                                    // model builder job goes under the "clusteredAudience" tag so
                                    // its results reach that tag.
                                    var selectionRule = widgetControl as SelectionRulePanel;
                                    if (selectionRule != null)
                                    {
                                        if (result.JobType == "AML Model Builder" && !foundClusteredAudeinceResults)
                                        {
                                            this.AsyncClientJobsToRefresh.Add(new ClientJobRequest(result) { Parameter = "clusteredAudience" });
                                            selectionRule.SetIsRefreshing(true, parameter: "clusteredAudience");
                                            foundClusteredAudeinceResults = true;
                                        }
                                        else if (result.JobType == "Rule count" && !foundRuleCountResults)
                                        {
                                            this.AsyncClientJobsToRefresh.Add(new ClientJobRequest(result));
                                            selectionRule.SetIsRefreshing(true);
                                            foundRuleCountResults = true;
                                        }
                                    }
                                    else
                                    {
                                        // Other widgets queue every job returned and are marked
                                        // refreshing once for each.
                                        this.AsyncClientJobsToRefresh.Add(new ClientJobRequest(result));
                                        widgetControl.SetIsRefreshing(true);
                                    }
                                }

                                // Reached whenever jobs were found, so polling starts 0.5 seconds
                                // later.
                                ResetAsyncRefreshTimer();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PagePelneRexException("Failed to check for any recent client jobs for the WidgetControl provided", ex);
            }
        }

        /// <summary>
        /// Pop out a widget from the dashboard (using the existing logic from the clicking the Pop Out button).
        /// </summary>
        /// <param name="widget">The widget to pop out</param>
        public void PopWidgetOut(IWidget widget)
        {
            try
            {
                // Only a widget whose control is currently displayed can be popped out; otherwise
                // nothing happens.
                WidgetControl widgetControl = GetWidgetControl(widget);

                if (widgetControl != null)
                    Control_PopWidgetOut(widgetControl);
            }
            catch (Exception ex)
            {
                throw new PagePelneRexException("Failed to check for any recent client jobs for the WidgetControl provided", ex);
            }
        }

        /// <summary>
        /// Refreshes each displayed control whose auto refresh is on and whose interval has passed.
        /// For example, with a 5-minute interval, a tick 5 minutes 10 seconds after the last
        /// refresh triggers one.
        /// </summary>
        private void AutoRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped during the pass so a slow refresh cannot overlap the next tick.
                this.AutoRefreshTimer.Stop();

                List<WidgetControl> widgetControls = GetAllWidgetControls();

                if (widgetControls != null)
                {
                    DateTime now = DateTime.Now;

                    foreach (WidgetControl widgetControl in widgetControls)
                    {
                        // The comparison is strictly greater, so an elapsed time exactly equal to
                        // the interval waits for the next tick.
                        if (widgetControl.IsAutoRefreshEnabled && now - widgetControl.LastAutoRefreshTime > widgetControl.AutoRefreshInterval)
                        {
                            // The time is stamped before Refresh, so a refresh that throws still
                            // waits a full interval before it is tried again.
                            widgetControl.SetCurrentValue(WidgetControl.LastAutoRefreshTimeProperty, now);

                            widgetControl.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Restarted even after an error, so auto refresh keeps running.
                AutoRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Save the current configuration of widgets to be loaded next time
        /// </summary>
        public void SaveConfiguration()
        {
            // The placeholder is left out, which matches OnConfigurationChanged dropping any
            // AddNewWidget it finds.
            IEnumerable<ISerializor> widgets = this.Widgets.Where(widget => !(widget is AddNewWidget)).Select(widget => widget);

            // Save the current widget list to configuration
            var pagePartConfigItem = new PagePartConfigItemSerializorCollection() { Name = "Widgets", Values = new ObservableCollection<ISerializor>(widgets) };
            // Written under the same "Widgets" key that OnConfigurationChanged reads, as a new
            // collection item that replaces the old one.
            Configuration.SetItem("Widgets", pagePartConfigItem);

            // Raise the configuration applied event
            RaiseEvent(new RoutedEventArgs(ConfigurationAppliedEvent));
        }

        /// <summary>
        /// Decides from the configuration grid's height whether the preview fits. Content that is
        /// not a WidgetConfig leaves the flags alone.
        /// </summary>
        private void UpdateWidgetPreviewSettings()
        {
            if (widgetConfigurationContentControl.Content is WidgetConfig)
            {
                var widgetConfig = widgetConfigurationContentControl.Content as WidgetConfig;

                // The preview needs 380 units on top of the config's minimum height. For example,
                // a minimum of 300 in a 650-high grid turns the preview off, while 700 only
                // re-enables it and leaves visibility as it was.
                if (widgetConfigurationGrid.ActualHeight < widgetConfig.MinimumConfigHeight + 380)
                {
                    IsWidgetPreviewEnabled = false;
                    IsWidgetPreviewVisible = false;
                }
                else
                    IsWidgetPreviewEnabled = true;
            }
        }

        /// <summary>
        /// Returns the first displayed async-refresh control whose refresh object has this version
        /// control ID, or null.
        /// </summary>
        private WidgetControl GetAsyncRefreshWidgetControl(Guid versionControlID)
        {
            List<WidgetControl> widgetControls = GetAllWidgetControls();
            if (widgetControls != null)
            {
                foreach (WidgetControl widget in widgetControls)
                {
                    if (widget.IsRefreshAsync)
                    {
                        ISerializor widgetObject = widget.GetAsyncRefreshObject();
                        if (widgetObject != null)
                        {
                            if (widgetObject.VersionControlID.HasValue)
                            {
                                if (widgetObject.VersionControlID.Value == versionControlID)
                                    return widget;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Get the widget control instance for the widget provided. This can only get widget controls that are currently displayed
        /// </summary>
        /// <param name="widget">The widget to get the control for</param>
        public WidgetControl GetWidgetControl(IWidget widget)
        {
            try
            {
                var widgetCollections = GetAllWidgetControls();

                if (widgetCollections != null)
                {
                    // Matches by reference, and only among controls GetAllWidgetControls can
                    // currently find.
                    var widgetControl = widgetCollections.Where(control => control.Widget == widget).FirstOrDefault();

                    return widgetControl;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                throw new PagePartPelneRexException("Failed to get the a specific widget control using the widget provided", ex);
            }
        }

        /// <summary>
        /// Scroll to the widget provided
        /// </summary>
        /// <param name="widget">The widget to scroll to</param>
        public void ScrollToWidget(IWidget widget)
        {
            try
            {
                // A widget with no generated container, for example one not yet realized, is not
                // scrolled to.
                DependencyObject container = widgetsItemsControl.ItemContainerGenerator.ContainerFromItem(widget) as DependencyObject;
                var widgetContainer = container as FrameworkElement;

                if (widgetContainer != null)
                {
                    var scrollViewer = (ScrollViewer)UIHelper.GetDescendantByType(widgetsItemsControl, typeof(ScrollViewer));
                    if (scrollViewer != null)
                    {
                        // The container's top-left is converted into the scroll viewer's
                        // coordinates.
                        GeneralTransform transform = widgetContainer.TransformToAncestor(scrollViewer);
                        Point transformOffset = transform.Transform(new Point(0, 0));

                        // Adding that offset brings the container's top to the top of the
                        // viewport. For example, offset 400 with the container 250 below gives
                        // 650.
                        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + transformOffset.Y);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not thrown, so a failed scroll never interrupts the
                // caller.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Get all active widget control instances loaded under this page part
        /// </summary>
        /// <returns>A list of widget instances, returns null if the widgets have not been created the widgets pagepart</returns>
        public List<WidgetControl> GetAllWidgetControls()
        {
            try
            {
                // Null and an empty list mean different things here: null means not ready yet, and
                // an empty list is returned only when there are no widgets and no single widget.
                var widgetControls = new List<WidgetControl>();

                if (widgetsItemsControl != null)
                {
                    // The single-widget host is searched first, and its control comes first in the
                    // list.
                    if (SingleWidget != null && singleWidgetContentControl != null)
                    {
                        Visual foundControl = (Visual)UIHelper.GetDescendantByType(singleWidgetContentControl, typeof(IWidgetControl));
                        var control = foundControl as WidgetControl;
                        if (control != null)
                            widgetControls.Add(control);
                    }

                    // Without generated containers there is nothing to search, so null tells
                    // callers to wait.
                    if (widgetsItemsControl.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        foreach (var widget in Widgets)
                        {
                            // Fetch the items container that was created for this particular item
                            DependencyObject container = widgetsItemsControl.ItemContainerGenerator.ContainerFromItem(widget) as DependencyObject;
                            var widgetContainer = container as FrameworkElement;

                            if (widgetContainer != null)
                            {
                                // If the widget has already completed loading, get the content from the container and check if it's the expected IWidgetControl type
                                WidgetControl widgetControl = UIHelper.FindFirstChild<WidgetControl>(widgetContainer);

                                // When the container's content is not built yet, ApplyTemplate is
                                // tried once to build it synchronously.
                                if (widgetControl == null)
                                {
                                    // Try to force the container to load using Apply Template. If that loads the data, then there's no need to wait for the Widget
                                    // to be loaded for the container, we have the content we need.
                                    if (widgetContainer.ApplyTemplate())
                                    {
                                        widgetControl = UIHelper.FindFirstChild<WidgetControl>(widgetContainer);
                                        if (widgetControl != null)
                                        {
                                            widgetControls.Add(widgetControl);
                                        }
                                    }
                                    else
                                    {
                                        // Containers that cannot be forced are remembered; the
                                        // last one found gets the Loaded hook below.
                                        LastControlToLoad = widgetContainer;
                                    }
                                }
                                else
                                {
                                    widgetControls.Add(widgetControl);
                                }
                            }
                        }

                        // Containers exist but no controls were found, so layout is forced once
                        // and the search runs again. The flag stops a second forced layout and the
                        // recursion it would cause.
                        if (!widgetControls.Any() && this.Widgets.Any())
                        {
                            if (!HasLayoutBeenForced)
                            {
                                HasLayoutBeenForced = true;
                                ForceLayoutUpdate();

                                // Layout has been forced, attempt to check the controls
                                List<WidgetControl> forcedControls = GetAllWidgetControls();
                                // The second attempt's result, which may be null, is returned as
                                // the answer.
                                return forcedControls;
                            }
                            else if (LastControlToLoad != null)
                            {
                                // Only dashboard context is replayed on Loaded, through
                                // LastControlToLoad_Loaded; a refresh is not.
                                LastControlToLoad.Loaded += LastControlToLoad_Loaded;
                                return null;
                            }
                            else
                                return null;
                        }
                        else
                        {
                            return widgetControls;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new PagePartPelneRexException("Failed to get the list of all widget controls", ex);
            }
        }

        /// <summary>
        /// Expand all widgets within dashboard
        /// </summary>
        public void ExpandAll()
        {
            try
            {
                // Only widgets that support edit mode are expanded. SingleWidget is not included.
                foreach (IWidget widget in Widgets)
                {
                    if (widget.IsEditModeSupported)
                        widget.IsInEditMode = true;
                }
            }
            catch (Exception ex)
            {
                throw new PagePartPelneRexException("Failed to expand all the widget controls that support edit mode", ex);
            }
        }

        /// <summary>
        /// Collapse all widgets within dashboard
        /// </summary>
        public void CollapseAll()
        {
            try
            {
                // The counterpart of ExpandAll: the same widgets, set back out of edit mode.
                foreach (IWidget widget in Widgets)
                {
                    if (widget.IsEditModeSupported)
                        widget.IsInEditMode = false;
                }
            }
            catch (Exception ex)
            {
                throw new PagePartPelneRexException("Failed to collapse all the widget controls that support edit mode", ex);
            }
        }

        /// <summary>
        /// Get the widget instance which uses the attached object specified
        /// </summary>
        /// <param name="attachedObject">The attached object to find</param>
        /// <returns>Returns the found IWidget instance otherwise returns null if not found</returns>
        public IWidget GetWidget(ISerializor attachedObject)
        {
            try
            {
                // SingleWidget is checked first and matched by reference. Passing null matches the
                // first widget with no attached object.
                if ((SingleWidget != null && SingleWidget.AttachedObject == attachedObject))
                    return SingleWidget;

                // A null entry in Widgets is skipped.
                foreach (IWidget widget in Widgets)
                {
                    if (widget != null && widget.AttachedObject == attachedObject)
                        return widget;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new PagePartPelneRexException("Failed to find a widget using the attachedObject provided", ex);
            }
        }

        /// <summary>
        /// Get a list of all serializor objects from the widgets currently shown that use an attached serializor object. This is typically how a context is broadcasted around a dashboard, using the serializor objects as a dependent object.
        /// </summary>
        /// <returns>Returns the list of serializor objects, returns null if the widgets have not been created within the widgetspagepart</returns>
        public List<ISerializor> GetAllWidgetAttachedObjects()
        {
            try
            {
                // Attached objects come first and plain widgets second; widgets that use an
                // attached object but have none are left out. For example, [A with X, B plain, C
                // with none] gives [X, B].
                IEnumerable<ISerializor> serializors1 = Widgets.Where(widget => widget.IsUsingAttachedObject && widget.AttachedObject != null).Select(widget => widget.AttachedObject);
                IEnumerable<ISerializor> serializors2 = Widgets.Where(widget => !widget.IsUsingAttachedObject).Select(widget => (ISerializor)widget);

                var widgets = new List<ISerializor>(serializors1);
                widgets.AddRange(serializors2);

                // SingleWidget is added last, under the same attached-object rule.
                if (SingleWidget != null)
                {
                    if (SingleWidget.IsUsingAttachedObject && SingleWidget.AttachedObject != null)
                        widgets.Add(SingleWidget.AttachedObject);
                    else if (!SingleWidget.IsUsingAttachedObject)
                        widgets.Add(SingleWidget);
                }

                return widgets;
            }
            catch (Exception ex)
            {
                throw new PagePartPelneRexException("Failed to gather the list of AttachedObjects from all the widgets currently shown", ex);
            }
        }

        /// <summary>
        /// Check if the current workspace items have any unsaved changes
        /// </summary>
        /// <returns>Returns true if there are no dirty items, false if the user should react off the dirty item</returns>
        public bool CheckForDirtyWorkspace(bool useRecoveryStorage = false)
        {
            try
            {
                List<ISerializor> attachedObjects = this.GetAllWidgetAttachedObjects();

                // Stops at the first object the user cancels on; objects before it may already
                // have been saved or reverted.
                foreach (ISerializor attachedObject in attachedObjects)
                {
                    if (!CheckForDirtyObject(attachedObject, useRecoveryStorage))
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCheckWorkspaceForAnyDirtyItems(ex);
            }
        }

        /// <summary>
        /// Get a unique name based on the prefix provided, the attached objects are checked against, to see if the name is already used
        /// </summary>
        /// <param name="prefix">The prefix used for the new item</param>
        /// <returns>Returns the new name</returns>
        public string GetUniqueName(string prefix)
        {
            // Tries the prefix, then "prefix 2", "prefix 3" and so on. For example, with "rule"
            // and "Rule 2" taken, "Rule" gives "Rule 3".
            string newName = prefix;
            bool isNameUnique;
            var namingCount = 2;

            do
            {
                isNameUnique = true;

                // The list is rebuilt on every pass, and each pass restarts after the first name
                // clash.
                List<ISerializor> attachedObjects = GetAllWidgetAttachedObjects();

                foreach (ISerializor attachedObject in attachedObjects)
                {
                    // Comparison ignores case through ToLower, and objects with empty names never
                    // clash.
                    if (!string.IsNullOrEmpty(attachedObject.Name) && attachedObject.Name.ToLower() == newName.ToLower())
                    {
                        isNameUnique = false;
                        newName = $"{prefix} {namingCount}";
                        namingCount++;
                        break;
                    }
                }
            }
            while (!isNameUnique);

            return newName;
        }

        /// <summary>
        /// A container that could not be built by ApplyTemplate. Its Loaded event replays pending
        /// dashboard context.
        /// </summary>
        private FrameworkElement LastControlToLoad = null;

        /// <summary>
        /// Unsubscribes itself so each container triggers at most one replay.
        /// </summary>
        private void LastControlToLoad_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var control = sender as FrameworkElement;
                if (control != null)
                {
                    control.Loaded -= LastControlToLoad_Loaded;

                    // Replays only pending context; with none pending, the load does nothing here.
                    if (ApplyContextOnAllLoaded != null)
                        OnDashboardContextChanged(ApplyContextOnAllLoaded);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Refresh all widgets that allow refreshes, widgets will be refreshed from top to bottom
        /// </summary>
        public void RefreshAllWidgets()
        {
            try
            {
                // Refreshes every control that reports CanRefresh, in the order of the widgets,
                // then forces a layout pass.
                List<WidgetControl> widgetControllers = GetAllWidgetControls();

                if (widgetControllers != null)
                {
                    // When getting the controls already forced a layout, this pass refreshes
                    // nothing and only clears the flag.
                    if (!HasLayoutBeenForced)
                    {
                        foreach (WidgetControl widgetControl in widgetControllers)
                        {
                            if (widgetControl.CanRefresh())
                                Control_RefreshWidget(widgetControl);
                        }

                        // Forcing layout after the refresh lets content whose size changed be
                        // measured again.
                        ForceLayoutUpdate();
                    }

                    // Cleared whenever controls were returned, so the next empty lookup may force
                    // a layout again.
                    HasLayoutBeenForced = false;
                }
            }
            catch (Exception ex)
            {
                throw PagePartPelneRexException.FailedToRefreshAllWidgetsDisplayed(ex);
            }
        }

        /// <summary>
        /// Toggling scroll bar visibility invalidates the scroll viewer's layout, so the
        /// synchronous UpdateLayout has real work to do and realizes item content.
        /// </summary>
        private void ForceLayoutUpdate()
        {
            ScrollViewer scrollViewer = UIHelper.FindFirstChild<ScrollViewer>(widgetsItemsControl);
            if (scrollViewer != null)
            {
                // Disabled then Visible gives two changes that invalidate measure.
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                // Runs the layout at once instead of waiting for the dispatcher.
                scrollViewer.UpdateLayout();
                // Left at Auto afterwards, whatever the setting was before.
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            }
        }

        #endregion
        #region U/I Methods

        /// <summary>
        /// Only closes the panel; IsAddingNewWidget keeps its value until the next command sets it.
        /// </summary>
        private void cancelAddWidgetButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsConfiguringWidget = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Applies the edited clone onto the live widget and refreshes it. When adding, it puts the
        /// clone itself on the dashboard; otherwise it saves the configuration. The layout is
        /// refreshed in both cases.
        /// </summary>
        private void acceptConfigureWidgetButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When a live control is being configured, the clone's settings are copied onto
                // its widget, which then leaves preview mode and refreshes.
                if (ConfigureWidgetControl != null)
                {
                    ConfigureWidgetControl.Widget.ApplyConfiguration(ConfigureWidget);
                    ConfigureWidgetControl.Widget.IsInPreviewMode = false;
                    ConfigureWidgetControl.Refresh();
                    ConfigureWidgetControl = null;
                }

                IsConfiguringWidget = false;

                // In adding mode the clone becomes the dashboard widget, and AddWidget saves the
                // configuration.
                if (IsAddingNewWidget)
                {
                    ConfigureWidget.IsInPreviewMode = false;
                    AddWidget(ConfigureWidget);
                }
                else
                    SaveConfiguration();

                RefreshPanelLayout();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The clicked element inherits the list item's DataContext, so a click anywhere inside an
        /// item creates that widget. Clicks outside items are ignored.
        /// </summary>
        private void availableWidgetsListBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Items are checked as ExtendedListItemViewModel, the type both widget lists are
                // built from.
                if ((e.OriginalSource as FrameworkElement)?.DataContext is ExtendedListItemViewModel)
                    Control_CreateAndConfigureWidget((ExtendedListItemViewModel)(e.OriginalSource as FrameworkElement).DataContext);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Discards the clone; the live widget was never changed, so nothing needs to be restored.
        /// </summary>
        private void cancelConfigureWidgetButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Preview mode is turned off on the clone before the reference to it is dropped.
                ConfigureWidget.IsInPreviewMode = false;

                IsConfiguringWidget = false;
                ConfigureWidgetControl = null;
                ConfigureWidget = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void widgetsItemsControl_DragOver(object sender, DragEventArgs e)
        {
        }

        private void widgetsItemsControl_Drop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Clears every widget's drop-position marker when a drag leaves the control, so no stale
        /// insertion indicator stays visible.
        /// </summary>
        private void widgetsItemsControl_PreviewDragLeave(object sender, DragEventArgs e)
        {
            try
            {
                foreach (IWidget widget in this.Widgets)
                {
                    widget.DragOverPosition = ItemDropPosition.None;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Saves the new order once the drag-drop behavior finishes reordering.
        /// </summary>
        private void dragDropBehavior_ReOrderComplete(object sender, EventArgs e)
        {
            try
            {
                SaveConfiguration();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Resizing the panel re-checks whether the preview still fits.
        /// </summary>
        private void widgetConfigurationGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                UpdateWidgetPreviewSettings();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs the preview check that Control_ConfigureWidget put off until the grid had loaded.
        /// </summary>
        private void widgetConfigurationGrid_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (UpdateWidgetPreviewSettingsOnLoaded)
                {
                    UpdateWidgetPreviewSettingsOnLoaded = false;
                    UpdateWidgetPreviewSettings();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Attaches the auto-refresh Tick handler while loaded. The flag guards against repeated
        /// Loaded events.
        /// </summary>
        private void WidgetsPagePart_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The timer may already be running from OnPageHostLoaded; ticks only do work once
                // this handler is attached.
                if (AutoRefreshTimer != null && !EventsRegistered)
                {
                    AutoRefreshTimer.Tick += AutoRefreshTimer_Tick;
                    EventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Detaches the Tick handler so an unloaded page part does no auto-refresh work. The timer
        /// itself keeps running.
        /// </summary>
        private void WidgetsPagePart_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AutoRefreshTimer != null && EventsRegistered)
                {
                    AutoRefreshTimer.Tick -= AutoRefreshTimer_Tick;
                    EventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion 
    }
}
