/*
 * Hosts the client's main shell window. At construction it reads the session's branding and user
 * settings. It opens pages in closable tabs, each holding its own Frame, and routes window
 * commands either to its own handlers or to the shared command handler. The upgrade, maintenance
 * and status-pill checks each pair a BackgroundWorker with a DispatcherTimer: a tick stops the
 * timer and starts the worker only if it is idle, and the worker's completion handler applies the
 * result on the UI thread and restarts the timer. Pages take part through IClientPage callbacks:
 * BeforePageClosed can veto a close or replacement, and AfterNavigateTo hands parameters to a page
 * that is already open. A global input hook restarts an inactivity timer, and closing the window
 * runs Control_CloseSession, which stores each tab's workspace for the next login before the tabs
 * close and settings are saved.
 */
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Analysis;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.ClientFramework.Helpers;
using static PelneRex.Resonance.ClientFramework.ProfileImages;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Client;
using PelneRex.Shared.Audit;
using PelneRex.Client.Exceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.ProductUpdate;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Resonance.ClientFramework.Pulses;
using PelneRex.Resonance.Process.Diagnostics;
using PelneRex.Shared.HealthCheck;

namespace PelneRex.Client
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : 
        Window, 
        IClientPageHost, 
        INotifyPropertyChanged,
        IRPMainWindow
    {
        #region Private Fields

        /// <summary>
        /// Set by the first Window_Loaded so that the home-page check there runs once, even if
        /// Loaded is raised again.
        /// </summary>
        private bool _initialised;
        private DispatcherTimer _statusBarTimer;
        private DispatcherTimer _infoPopupTimer;
        private DispatcherTimer _upgradeCheckTimer;
        
        /// <summary>
        /// Each BackgroundWorker here works with a DispatcherTimer of the same name. The worker
        /// makes the server call on a worker thread, and its RunWorkerCompleted handler runs back
        /// on the UI thread, where it applies the result and restarts the timer.
        /// </summary>
        private BackgroundWorker _upgradeCheckWorker;
        private BackgroundWorker _objectPreloadWorker;
        /// <summary>
        /// True until the first tab frame finishes loading a page. newFrame_LoadCompleted then
        /// clears it and starts the object preload, so the preload runs once per window.
        /// </summary>
        private bool _preloadRequired;
        /// <summary>
        /// Kept so that ViewSessionObjects_Executed can show the same window again instead of
        /// opening a new one each time.
        /// </summary>
        private SessionObjectsWindow _sessionObjectsWindow;
        private DispatcherTimer _connectionRetryTimer;
        private BackgroundWorker _connectionRetryWorker;
        private DispatcherTimer _maintenanceCheckTimer;
        private BackgroundWorker _maintenanceCheckWorker;
        private DispatcherTimer _statusPillRefreshTimer;
        private BackgroundWorker _statusPillRefreshWorker;

        /// <summary>
        /// Created by InitialiseInactivityTimer. It ticks only when a timeout is enabled, and
        /// InputManager_PreProcessInput restarts it on counted input.
        /// </summary>
        private DispatcherTimer _activityTimeoutTimer;
        /// <summary>
        /// Pointer position over mainGrid, recorded when the inactivity timer fires. Mouse input
        /// with no button pressed at exactly this position is not counted as activity. Starts at
        /// (0,0).
        /// </summary>
        private Point _inactiveMousePosition = new Point(0, 0);
        /// <summary>
        /// Set when either the configured timeout or the per-user timeout is above zero. While it
        /// is false the timer is never enabled and input does not restart it.
        /// </summary>
        private bool _isInactivityTimeoutEnabled;

        private bool _loggedOutDueToInactivity;
        private int _inactiveMinutesBeforeLogout;
        private bool _isUserInactive;
        private DateTime _lastUserActivityDateTime;

        /// <summary>
        /// Starts empty, so HasQuickAccessSearchText is false and no tile filter applies until the
        /// user types.
        /// </summary>
        private string _quickAccessSearchText = string.Empty;

        /// <summary>
        /// Number of the current reconnect attempt. StartConnectionRetries resets it to 1, and the
        /// retry completion handler raises it until it reaches 10.
        /// </summary>
        private int _connectionRetryCount;
        private ConnectionStatus _currentConnectionStatus;

        private bool _isWindows10;
        private bool _isQuickAccessRecentItemsExpanded;
        private bool _useClientColors;
        private Color _primaryClientColor;
        private Color _secondaryClientColor;

        private int _productUpdatesCount;
        private ObservableCollection<ProductUpdate> _installedProductUpdates;
        private ObservableCollection<PulseMessageViewModel> _notificationPulseMessages;
        /// <summary>
        /// Drives the indicator for unseen pulse notifications.
        /// NotificationMessages_CollectionChanged sets it when items arrive, and
        /// Control_ViewNotificationPulseMessages clears it when the list is opened.
        /// </summary>
        private bool _newNotificationPulseMessages;
        private ObservableCollection<RecentErrorMessage> _recentErrorMessages;
        /// <summary>
        /// Works the same way for the error list: ShowTopMessagePopup sets it and
        /// Control_ViewRecentErrorMessages clears it.
        /// </summary>
        private bool _areNewRecentErrorMessages;
        private bool _arePulsesEnabled;

        private bool _isInMaintenanceMode;
        private string _maintenanceStatusMessage;

        private bool _isDiagnosticsActive;
        private DiagnosticsHistoryRecord _diagnosticsSession;
        private bool _hasServiceIssues;
        private HealthMonitor _systemHealth;
        /// <summary>
        /// Created lazily through the NotificationWindow property, which replaces it once its
        /// ParentWindow has been cleared.
        /// </summary>
        private PulseNotificationWindow _notificationWindow;
        private ClientSession _currentSession;

        /// <summary>
        /// One-shot hover delay for quick access tiles. The options of the tile held in
        /// _lastHoverQuickTaskItem open only if the pointer stays for 300 ms.
        /// </summary>
        private DispatcherTimer _quickTaskItemHoverTimer;
        private TaskControlItem _lastHoverQuickTaskItem;
        /// <summary>
        /// While true, newTabItem_CloseTab does not ask pages BeforePageClosed, because
        /// Control_CloseSession has already asked every page before it closes the tabs in bulk.
        /// </summary>
        private bool IsForceCloseTabsActive;

        #endregion

        /// <summary>
        /// Builds the shell from the session in order: the input hook and clock, branding and
        /// display settings, pulse and profile-image subscriptions, plugin resources, the home
        /// page, the inactivity timer, optional tab restore, quick access, and the background
        /// checks. A UserException is rethrown to the caller. Any other exception is reported, and
        /// construction stops at the failing step, so the steps after it never run.
        /// </summary>
        public MainWindow(ClientSession session, bool developerMode)
        {
            try
            {
                // Must come first, because the named XAML elements used below
                // (mainHeaderTextBlock, developerOptionsButton, tasksItemsControl and others) are
                // null until it runs.
                InitializeComponent();
                // PreProcessInput is raised for all input handled by this thread's input manager,
                // so input over owned windows also counts toward the inactivity timer.
                InputManager.Current.PreProcessInput += InputManager_PreProcessInput;

                // This timer only tells bindings that CurrentDateTime changed. That getter reads
                // DateTime.Now on each call, so a bound clock is at most half a second behind.
                System.Windows.Threading.DispatcherTimer statusTimer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500), IsEnabled = true };
                statusTimer.Tick += (e, l) =>
                {
                    RaisePropertyChanged(nameof(CurrentDateTime));
                };

                // Defaults set before the session is read. Connected makes IsConnected true, so
                // status messages and popups are shown. The client colors stay off unless the
                // branding below sets them.
                this.CurrentConnectionStatus = ConnectionStatus.Connected;
                this.UseClientColors = false;
                this.PrimaryClientColor = Colors.Transparent;
                this.SecondaryClientColor = Colors.Transparent;
                // Compares the major OS version, so a reported 10.0 gives true and 6.3 gives
                // false.
                this.IsWindows10 = Environment.OSVersion.Version.Major >= 10;

                this.CurrentSession = session;
                // Developer mode is static on ClientSession. Internal builds switch it on whatever
                // the developerMode argument says.
                ClientSession.IsInDeveloperMode = (developerMode || this.CurrentSession.VSTSBuildType == VSTSBuildType.Internal);
                ClientSession.FTPDownloader = new FTPDownloader();
                ClientSession.MainWindowHandle = new WindowInteropHelper(this).Handle;

                RecentErrorMessages = new ObservableCollection<RecentErrorMessage>();

                // The command handler is a shared instance. Initialise binds it to this window and
                // session before Window_CanExecute or Window_Executed can route any command to it.
                this.CommandHandler = ResonanceCommandHandler.ThisInstance;
                this.CommandHandler.Initialise(this, this.CurrentSession);

                // attempt to resolve the title of the application
                if (!string.IsNullOrWhiteSpace(this.CurrentSession.ClientSummary?.Name))
                {
                    this.mainHeaderTextBlock.Text = this.CurrentSession.ClientSummary.Name ?? "";

                    // ToArgb is 0 only when alpha and all three channels are zero, so a stored
                    // fully transparent black counts as "no color". Opaque black has A=255, gives
                    // a non-zero value, and is used.
                    if (this.CurrentSession.ClientSummary.PrimaryColor.ToArgb() != 0)
                    {
                        this.UseClientColors = true;
                        // Copies the alpha, red, green and blue channels one by one into a WPF
                        // Color.
                        this.PrimaryClientColor = Color.FromArgb(this.CurrentSession.ClientSummary.PrimaryColor.A, this.CurrentSession.ClientSummary.PrimaryColor.R, this.CurrentSession.ClientSummary.PrimaryColor.G, this.CurrentSession.ClientSummary.PrimaryColor.B);
                    }
                    if (this.CurrentSession.ClientSummary.SecondaryColor.ToArgb() != 0)
                    {
                        this.UseClientColors = true;
                        this.SecondaryClientColor = Color.FromArgb(this.CurrentSession.ClientSummary.SecondaryColor.A, this.CurrentSession.ClientSummary.SecondaryColor.R, this.CurrentSession.ClientSummary.SecondaryColor.G, this.CurrentSession.ClientSummary.SecondaryColor.B);
                    }
                }

                // The build type picks the window title. Any value other than these three leaves
                // the Title from XAML unchanged.
                switch (this.CurrentSession.VSTSBuildType)
                {
                    case VSTSBuildType.Internal:
                        // Internal builds show the version and append the build date after " -- "
                        // when it can be read.
                        this.Title = String.Format(Globalization.Shared.InternalVersionWithFormat, this.CurrentSession.ClientVersionString);
                        var vstsBuildDate = AssemblyMetadataHelper.GetVSTSBuildDate();
                        if (!string.IsNullOrWhiteSpace(vstsBuildDate))
                        {
                            this.Title += " -- " + vstsBuildDate;
                        }
                        break;
                    // Both branches use the same format: in CitrixMode it gets only the version,
                    // otherwise the application title and the version.
                    case VSTSBuildType.IsPreRelease:
                        this.Title = ClientSessionHelper.CitrixMode ? 
                            String.Format(Globalization.Shared.PreReleaseVersionWithFormat, this.CurrentSession.ClientVersionString) : 
                            String.Format(Globalization.Shared.PreReleaseVersionWithFormat, UserSettingsHelper.ApplicationTitle, this.CurrentSession.ClientVersionString);
                        break;
                    case VSTSBuildType.Release:
                        // Release builds use the application title, or an empty title in
                        // CitrixMode.
                        this.Title = ClientSessionHelper.CitrixMode ? 
                            String.Empty :
                            UserSettingsHelper.ApplicationTitle;
                        break;
                }

                // Apply any custom naming.
                aboutMenuItem.Header = String.Format(Globalization.Shared.AboutWithFormat, UserSettingsHelper.ApplicationTitle);

                // Apply colors.
                UIHelper.ApplyTheme();

                // Each of the three designer canvas colors comes from its user setting when one is
                // stored. Otherwise the color falls back to the matching resource from this
                // window's resources.
                if (this.CurrentSession.DoesUserSettingHaveValue("System_DesignerCanvasBackgroundColor"))
                {
                    string colorString = this.CurrentSession.GetUserSettingValue<string>("System_DesignerCanvasBackgroundColor");
                    ClientSession.DesignerCanvasBackgroundColor = UIHelper.GetColorFromString(colorString);
                }
                else
                {
                    ClientSession.DesignerCanvasBackgroundColor = (Color)this.FindResource("CanvasBackground");
                }

                if (this.CurrentSession.DoesUserSettingHaveValue("System_DesignerCanvasForegroundColor"))
                {
                    string colorString = this.CurrentSession.GetUserSettingValue<string>("System_DesignerCanvasForegroundColor");
                    ClientSession.DesignerCanvasForegroundColor = UIHelper.GetColorFromString(colorString);
                }
                else
                {
                    ClientSession.DesignerCanvasForegroundColor = (Color)this.FindResource("CanvasForeground");
                }

                if (this.CurrentSession.DoesUserSettingHaveValue("System_DesignerCanvasLightForegroundColor"))
                {
                    string colorString = this.CurrentSession.GetUserSettingValue<string>("System_DesignerCanvasLightForegroundColor");
                    ClientSession.DesignerCanvasLightForegroundColor = UIHelper.GetColorFromString(colorString);
                }
                else
                {
                    ClientSession.DesignerCanvasLightForegroundColor = (Color)this.FindResource("CanvasLightForeground");
                }

                // Each flag is true only when the setting exists and holds true. Checking
                // DoesUserSettingHaveValue first makes an absent setting read as false without
                // calling GetUserSettingValue.
                UIHelper.AreToolboxesDockedToLeft = (this.CurrentSession.DoesUserSettingHaveValue("System_AreToolboxesDockedToLeft") && this.CurrentSession.GetUserSettingValue<bool>("System_AreToolboxesDockedToLeft"));
                UIHelper.AreChooserPropertiesAlwaysVisible = (this.CurrentSession.DoesUserSettingHaveValue("System_AlwaysDisplayChooserButtons") && this.CurrentSession.GetUserSettingValue<bool>("System_AlwaysDisplayChooserButtons"));

                UIHelper.IsUsingRuleDesignerCompactFont = (this.CurrentSession.DoesUserSettingHaveValue("System_RuleDesignerCompactFont") && this.CurrentSession.GetUserSettingValue<bool>("System_RuleDesignerCompactFont"));
                UIHelper.IsUsingRuleDesignerCompactMode = (this.CurrentSession.DoesUserSettingHaveValue("System_RuleDesignerCompactDisplayMode") && this.CurrentSession.GetUserSettingValue<bool>("System_RuleDesignerCompactDisplayMode"));

                // Set to visible for admins.
                if (PermissionHelper.HasUserAnyAdminAccess(this.CurrentSession.CurrentUser) && developerMode)
                {
                    // Needs admin access and the developerMode argument itself. An internal build
                    // turns on ClientSession.IsInDeveloperMode but does not show this button on
                    // that alone.
                    this.developerOptionsButton.Visibility = Visibility.Visible;
                }
                else
                {
                    this.developerOptionsButton.Visibility = Visibility.Collapsed;
                }

                // Are pulse messages enabled at all?
                this.ArePulsesEnabled = this.CurrentSession.GetConfigValueOrDefault<bool>("EnablePulseMessages");
                // When pulses are disabled only the button is hidden. The subscriptions and
                // StartCheckingForNotifications below still run, and
                // PulseClientManager_NewNotificationsArrived checks ArePulsesEnabled before
                // showing anything.
                if (!this.ArePulsesEnabled)
                {
                    this.pulseButton.Visibility = Visibility.Collapsed;
                }

                // Start to listen for profile image loaded events.
                this.CurrentSession.ProfileImages.ProfileImageLoaded += new ProfileImages.ProfileImageLoadedEventHandler(this.ProfileImages_ProfileImageLoaded);

                // Start to listen to pulse messages arriving from the server.
                this.NotificationPulseMessages = new ObservableCollection<PulseMessageViewModel>();
                // Sorts newest first by LocalTimestamp. The sort is set on the collection's view,
                // so items added later are placed in order without sorting again.
                CollectionViewHelper.ApplySorting(this.NotificationPulseMessages, "LocalTimestamp", ListSortDirection.Descending);
                this.CurrentSession.PulseClientManager.NotificationMessages.CollectionChanged += NotificationMessages_CollectionChanged;
                this.CurrentSession.PulseClientManager.NewNotificationsArrived += PulseClientManager_NewNotificationsArrived;
                // Both handlers are attached before polling starts, so they are already in place
                // when the first notifications arrive.
                this.CurrentSession.PulseClientManager.StartCheckingForNotifications();

                // Background image.
                this.CurrentSession.UpdateHomePageBackground(Color.FromRgb(248, 248, 248));

                // Add resources from all UI plugins.
                var analysisPlugins = ClientPluginHelper.GetPlugins(session, "AnalysisPanelDesigner");
                // Each plugin that loads and names a resource dictionary gets that dictionary
                // merged into the application resources, so its styles resolve from any window. A
                // plugin that loads as null or gives no source is skipped.
                foreach (var analysisPlugin in analysisPlugins)
                {
                    var analysisUIPlugin = ClientPluginHelper.LoadPlugin<AnalysisPanelDesigner>(analysisPlugin);
                    if (analysisUIPlugin != null)
                    {
                        if (!String.IsNullOrEmpty(analysisUIPlugin.DesignerResourceDictionarySource))
                        {
                            var dictionary = new ResourceDictionary();
                            dictionary.Source = new Uri(analysisUIPlugin.DesignerResourceDictionarySource, UriKind.RelativeOrAbsolute);
                            Application.Current.Resources.MergedDictionaries.Add(dictionary);
                        }
                    }
                }

                // Same merging for decision rule panel plugins, which are loaded through the
                // IWidgetControl interface.
                var decisionPlugins = ClientPluginHelper.GetPlugins(session, "DecisionRulePanel");
                foreach (var decisionPlugin in decisionPlugins)
                {
                    var descisionUIPlugin = ClientPluginHelper.LoadPlugin<IWidgetControl>(decisionPlugin);
                    if (descisionUIPlugin != null)
                    {
                        if (!String.IsNullOrEmpty(descisionUIPlugin.DesignerResourceDictionarySource))
                        {
                            var dictionary = new ResourceDictionary();
                            dictionary.Source = new Uri(descisionUIPlugin.DesignerResourceDictionarySource, UriKind.RelativeOrAbsolute);
                            Application.Current.Resources.MergedDictionaries.Add(dictionary);
                        }
                    }
                }

                this.LoadHomePage();

                // Must run after CurrentSession is set, because it reads both the configured
                // timeout and the per-user timeout from the session.
                InitialiseInactivityTimer();

                // Restoring happens inside the constructor, so the saved tabs open through
                // LoadPageIntoTab before the window first loads. Window_Loaded then sees tabs and
                // leaves the home page hidden.
                if (this.CurrentSession.GetUserSettingValue<bool>("System_RetainTabsOnLogin"))
                {
                    RestoreSessionWorkspace();
                }

                /// QuickNav ///
                this.IsQuickAccessRecentItemsExpanded = true;

                // Builds the quick access tiles. This collection's default view is the same view
                // that FilterQuickAccessTaskItems filters later, so sorting, grouping and
                // filtering all act on one view.
                var tasksControl = CurrentSession.ClientPlugins.GetTaskControlItems(true, CurrentSession.RecentNavigations);
                var collectionView = CollectionViewSource.GetDefaultView(tasksControl);
                // Sorts by category and then by name, so tiles Reports/B, Admin/Z and Reports/A
                // show as Admin/Z, Reports/A, Reports/B. Grouping by category gives each group its
                // own expander.
                if (collectionView.CanSort == true)
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(new SortDescription("CategoryName", ListSortDirection.Ascending));
                    collectionView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                }
                if (collectionView.CanGroup == true)
                {
                    collectionView.GroupDescriptions.Clear();
                    collectionView.GroupDescriptions.Add(new PropertyGroupDescription("CategoryName"));
                }

                this.tasksItemsControl.ItemsSource = tasksControl;

                /// Server Connection ///
                _connectionRetryTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(10) };
                // Created but not started. StartConnectionRetries starts it when the status turns
                // to ConnectionLost, and each tick runs one attempt 10 seconds after the previous
                // one finished.
                _connectionRetryTimer.Tick += ConnectionRetryTimer_Tick;
                _connectionRetryWorker = new BackgroundWorker();
                _connectionRetryWorker.DoWork += ConnectionRetryWorker_DoWork;
                _connectionRetryWorker.RunWorkerCompleted += ConnectionRetryWorker_RunWorkerCompleted;

                // Only check the maintenance status of the cluster if the user
                // is not a cluster admin - a cluster admin will still be able
                // to use the software even when the cluster is under maintenance.
                _maintenanceCheckWorker = new BackgroundWorker();
                _maintenanceCheckWorker.DoWork += MaintenanceCheckWorker_DoWork;
                _maintenanceCheckWorker.RunWorkerCompleted += MaintenanceCheckWorker_RunWorkerCompleted;
                // With a null CurrentUser, `== false` is false, so no maintenance timer is created
                // without a user. The worker is still wired up but only a tick starts it.
                if (this.CurrentSession.CurrentUser?.IsClusterAdmin == false)
                {
                    _maintenanceCheckTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(60) };
                    _maintenanceCheckTimer.Tick += MaintenanceCheckTimer_Tick;
                    _maintenanceCheckTimer.Start();
                }

                // Set up the diagnostics polling timer. This is used to update the diagnostics
                // status pill in the toolbar when diagnostics is active or paused.
                _statusPillRefreshWorker = new BackgroundWorker();
                _statusPillRefreshWorker.DoWork += this.StatusPillRefreshWorker_DoWork;
                _statusPillRefreshWorker.RunWorkerCompleted += this.StatusPillRefreshWorker_RunWorkerCompleted;
                // The same null rule applies with `== true`: only a known cluster admin gets the
                // 60-second pill refresh. Other users can still refresh through
                // RefreshStatusIndicators, which tolerates the missing timer.
                if (this.CurrentSession.CurrentUser?.IsClusterAdmin == true)
                {
                    _statusPillRefreshTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(60) };
                    _statusPillRefreshTimer.Tick += StatusPillRefreshTimer_Tick;
                    _statusPillRefreshTimer.Start();
                }

                // These three timers are not started here. SetStatusBarText, ShowTopMessagePopup
                // and optionsToggleButton_MouseEnter start them, and each tick stops its own
                // timer, so each one acts as a single delay.
                _statusBarTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
                _statusBarTimer.Tick += StatusBarTimer_Tick;

                _infoPopupTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
                _infoPopupTimer.Tick += InfoPopupTimer_Tick;

                _quickTaskItemHoverTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
                _quickTaskItemHoverTimer.Tick += QuickTaskItemHoverTimer_Tick;

                /// Version checking ///
                _upgradeCheckWorker = new BackgroundWorker();
                _upgradeCheckWorker.DoWork += UpgradeCheckWorker_DoWork;
                _upgradeCheckWorker.RunWorkerCompleted += UpgradeCheckWorker_RunWorkerCompleted;
                // The hourly timer is not started here. The first check below starts it when its
                // completion handler restarts the timer in its finally block.
                _upgradeCheckTimer = new DispatcherTimer { Interval = TimeSpan.FromMinutes(60) };
                _upgradeCheckTimer.Tick += UpgradeCheckTimer_Tick;
                // The first check at start-up looks at product updates only. Assembly upgrades are
                // first checked on the hourly tick.
                _upgradeCheckWorker.RunWorkerAsync(new UpgradeCheckRequest()
                {
                    ClientSession = this.CurrentSession,
                    CheckProductUpdates = true,
                    CheckAssemblyUpdates = false,
                });


                /// Object pre-loader ///
                this._objectPreloadWorker = new BackgroundWorker() { WorkerSupportsCancellation = true };
                // WorkerSupportsCancellation lets Control_CloseSession call CancelAsync if the
                // preload is still running when the session closes.
                this._objectPreloadWorker.DoWork += ObjectPreloadWorker_DoWork;
                this._objectPreloadWorker.RunWorkerCompleted += this.ObjectPreloadWorker_RunWorkerCompleted;
                this._preloadRequired = true;

                /// Set up previous window state ///
                UIHelper.ApplySavedWindowSize(String.Empty, this, false);

                // A stored state that cannot be parsed falls back to Normal instead of failing:
                // "Maximized" parses, while "Big" gives Normal.
                if (this.CurrentSession.DoesUserSettingHaveValue("System_WindowState"))
                {
                    WindowState ws;
                    this.WindowState = Enum.TryParse<WindowState>(this.CurrentSession.GetUserSettingValue<string>("System_WindowState"), out ws) ? ws : WindowState.Normal;
                }
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                // A UserException leaves the constructor, so the code creating the window sees it.
                throw;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #region INACTIVITY TIMEOUT

        /// <summary>
        /// The notifying properties below share one pattern: the setter returns early on an equal
        /// value, so PropertyChanged fires only on a real change.
        /// </summary>
        public bool LoggedOutDueToInactivity
        {
            get
            {
                return _loggedOutDueToInactivity;
            }
            set
            {
                if (_loggedOutDueToInactivity == value) return;
                _loggedOutDueToInactivity = value;
                RaisePropertyChanged(nameof(LoggedOutDueToInactivity));
            }
        }

        /// <summary>
        /// While the timeout is enabled, changing this also resets the timer's interval. While it
        /// is disabled, the value is stored but has no effect.
        /// </summary>
        public int InactiveMinutesBeforeLogout
        {
            get
            {
                return _inactiveMinutesBeforeLogout;
            }
            set
            {
                if (_inactiveMinutesBeforeLogout == value) return;
                _inactiveMinutesBeforeLogout = value;

                // The null check covers any assignment made before InitialiseInactivityTimer
                // creates the timer.
                if (_activityTimeoutTimer != null && _isInactivityTimeoutEnabled)
                {
                    _activityTimeoutTimer.Interval = TimeSpan.FromMinutes(InactiveMinutesBeforeLogout);
                }
                RaisePropertyChanged(nameof(InactiveMinutesBeforeLogout));
            }
        }

        public bool IsUserInactive
        {
            get
            {
                return _isUserInactive;
            }
            set
            {
                if (_isUserInactive == value) return;
                _isUserInactive = value;
                RaisePropertyChanged(nameof(IsUserInactive));
            }
        }

        public DateTime LastUserActivityDateTime
        {
            get
            {
                return _lastUserActivityDateTime;
            }
            set
            {
                if (_lastUserActivityDateTime == value) return;
                _lastUserActivityDateTime = value;
                RaisePropertyChanged(nameof(LastUserActivityDateTime));
            }
        }

        /// <summary>
        /// Not backed by a field: each read returns the current time. The 500 ms timer in the
        /// constructor raises PropertyChanged so that bindings read it again.
        /// </summary>
        public DateTime CurrentDateTime
        {
            get
            {
                return DateTime.Now;
            }
        }


        /// <summary>
        /// Works out the timeout in minutes. The configured InactiveSessionTimeout counts when
        /// above zero, and the session's own InactiveMinutesBeforeLogout overrides it when above
        /// zero. Configured 30 and user 0 gives 30; configured 30 and user 10 gives 10; both 0
        /// leave the timeout off.
        /// </summary>
        private void InitialiseInactivityTimer()
        {
            try
            {
                // check if there is a value stored in the database
                var databaseInactiveMin = CurrentSession.GetConfigValueOrDefault<int>("InactiveSessionTimeout");
                if (databaseInactiveMin > 0)
                {
                    _isInactivityTimeoutEnabled = true;
                    _inactiveMinutesBeforeLogout = databaseInactiveMin;
                }

                //the user setting value takes the highest priority, grab it if there is one saved
                if (this.CurrentSession.InactiveMinutesBeforeLogout > 0)
                {
                    _isInactivityTimeoutEnabled = true;
                    _inactiveMinutesBeforeLogout = this.CurrentSession.InactiveMinutesBeforeLogout;
                }

                // Created even when no timeout applies. In that case it stays disabled and gets no
                // Tick handler.
                _activityTimeoutTimer = new DispatcherTimer();

                if (_isInactivityTimeoutEnabled)
                {
                    // Caps the timeout at 2880 minutes (48 hours), so a stored 5000 becomes 2880.
                    // Going through the property raises PropertyChanged and, because the timer
                    // exists and the flag is set, also updates the interval.
                    InactiveMinutesBeforeLogout = Math.Min(InactiveMinutesBeforeLogout, 2880);
                    _activityTimeoutTimer.Interval = TimeSpan.FromMinutes(InactiveMinutesBeforeLogout);
                    _activityTimeoutTimer.IsEnabled = true;
                    _activityTimeoutTimer.Tick += ActivityTimeoutTimer_Tick;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Fires after a full interval with no counted input. The pointer position is recorded
        /// first, so the unchanged pointer resting at that spot is not counted as activity
        /// afterwards.
        /// </summary>
        private void ActivityTimeoutTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _inactiveMousePosition = Mouse.GetPosition(mainGrid);
                Control_InactivityLogout();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Decides which raw input counts as activity. Every keyboard event counts. A mouse event
        /// counts only if a button is pressed or the pointer is away from the position recorded at
        /// the last timeout. After a timeout at (120,40), a move event still at (120,40) with no
        /// buttons is ignored, while a click there counts.
        /// </summary>
        private void InputManager_PreProcessInput(object sender, PreProcessInputEventArgs e)
        {
            try
            {
                InputEventArgs userInput = e.StagingItem.Input;
                if ((userInput is MouseEventArgs) || (userInput is KeyboardEventArgs))
                {
                    MouseEventArgs m = userInput as MouseEventArgs;
                    if (m != null
                        && m.LeftButton == MouseButtonState.Released
                        && m.RightButton == MouseButtonState.Released
                        && m.MiddleButton == MouseButtonState.Released
                        && m.XButton1 == MouseButtonState.Released
                        && m.XButton2 == MouseButtonState.Released
                        && _inactiveMousePosition == m.GetPosition(mainGrid))
                    {
                        return;
                    }

                    this.LastUserActivityDateTime = DateTime.Now;

                    // Stop followed by Start restarts the DispatcherTimer's interval from now, so
                    // the logout comes a full interval after the latest activity.
                    if (_isInactivityTimeoutEnabled)
                    {
                        // reset the timer
                        _activityTimeoutTimer.Stop();
                        _activityTimeoutTimer.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        /// <summary>
        /// Exposes the static CitrixMode flag for bindings.
        /// </summary>
        public bool IsCitrixMode => ClientSessionHelper.CitrixMode;

        /// <summary>
        /// Builds a new brush from the session's home page color on every read. Nothing here raises
        /// PropertyChanged for this property.
        /// </summary>
        public Brush GetHomePageBackgroundBrush => new SolidColorBrush(this.CurrentSession.HomePageBackgroundColor);

        #region INFO POPUP

        /// <summary>
        /// Dependency properties so the info popup in XAML can bind to them. ShowTopMessagePopup
        /// sets them, and InfoPopupTimer_Tick hides the popup.
        /// </summary>
        public static readonly DependencyProperty IsInfoPopupVisibleProperty = DependencyProperty.Register(nameof(IsInfoPopupVisible), typeof(bool), typeof(MainWindow), new UIPropertyMetadata(false));

        public bool IsInfoPopupVisible
        {
            get { return (bool)GetValue(IsInfoPopupVisibleProperty); }
            set { SetValue(IsInfoPopupVisibleProperty, value); }
        }

        public static readonly DependencyProperty InfoPopupTextProperty = DependencyProperty.Register(nameof(InfoPopupText), typeof(string), typeof(MainWindow), new UIPropertyMetadata(null));

        public string InfoPopupText
        {
            get { return (string)GetValue(InfoPopupTextProperty); }
            set { SetValue(InfoPopupTextProperty, value); }
        }
        #endregion
        #region QUICK ACCESS SECTION
        /// <summary>
        /// Each real change also refreshes HasQuickAccessSearchText, which enables the SearchCancel
        /// command, and reapplies the tile filter.
        /// </summary>
        public string QuickAccessSearchText
        {
            get
            {
                return _quickAccessSearchText;
            }
            set
            {
                if (_quickAccessSearchText == value) return;
                _quickAccessSearchText = value;
                RaisePropertyChanged(nameof(QuickAccessSearchText));
                RaisePropertyChanged(nameof(HasQuickAccessSearchText));
                FilterQuickAccessTaskItems();
            }
        }

        /// <summary>
        /// Uses IsNullOrEmpty, while the filter uses IsNullOrWhiteSpace. Text made only of spaces
        /// therefore enables cancelling but filters nothing.
        /// </summary>
        public bool HasQuickAccessSearchText
        {
            get
            {
                return !string.IsNullOrEmpty(_quickAccessSearchText);
            }
        }

        /// <summary>
        /// Sets or clears a filter on the tiles' default view, then expands or collapses the
        /// category expanders to match. It returns early while no ItemsSource has been assigned
        /// yet.
        /// </summary>
        private void FilterQuickAccessTaskItems()
        {
            if (tasksItemsControl?.ItemsSource == null) return;

            var view = CollectionViewSource.GetDefaultView(tasksItemsControl.ItemsSource);
            if (view == null) return;

            if (string.IsNullOrWhiteSpace(_quickAccessSearchText))
            {
                view.Filter = null;
            }
            else
            {
                // A tile passes when its name or any option title contains the text, ignoring
                // case, so "rep" matches a tile named "Reports" or one with an option titled "New
                // report". While searching, tiles in the recent category are always excluded.
                view.Filter = item =>
                {
                    var taskItem = item as TaskControlItem;
                    if (taskItem == null) return false;
                    var searchText = _quickAccessSearchText;
                    if (taskItem.CategoryName == RecentNavigations.LocalizedCategoryName) return false;
                    if (taskItem.Name?.Contains(searchText, StringComparison.OrdinalIgnoreCase) == true) return true;
                    if (taskItem.Options != null)
                    {
                        foreach (var option in taskItem.Options)
                        {
                            if (option.Title?.Contains(searchText, StringComparison.OrdinalIgnoreCase) == true) return true;
                        }
                    }
                    return false;
                };
            }
            // Refresh makes the view run the current filter over all items.
            view.Refresh();

            ExpandQuickAccessCategories(!string.IsNullOrWhiteSpace(_quickAccessSearchText));
        }

        /// <summary>
        /// With a search active, every category expands so matches are visible. Without one, every
        /// category collapses except the recent group, which stays open. The work is queued at
        /// Background priority, below layout and render, so the expanders for the refreshed groups
        /// exist when it runs.
        /// </summary>
        private void ExpandQuickAccessCategories(bool expand)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                var expanders = new List<Expander>();
                FindVisualChildren<Expander>(tasksItemsControl, expanders);
                foreach (var expander in expanders)
                {
                    // Compares the header with the localized recent label only.
                    // quickAccessExpander_ExpandedChanged also accepts the literal "Recent".
                    if (!expand && expander.Header?.ToString() == Globalization.Shared.Recent)
                    {
                        expander.IsExpanded = true;
                        continue;
                    }
                    expander.IsExpanded = expand;
                }
            }), DispatcherPriority.Background);
        }

        /// <summary>
        /// Walks the visual tree depth-first and collects every descendant of type T, including
        /// ones nested inside other matches. The parent itself is not checked.
        /// </summary>
        private static void FindVisualChildren<T>(DependencyObject parent, List<T> results) where T : DependencyObject
        {
            int childCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T typed) results.Add(typed);
                FindVisualChildren<T>(child, results);
            }
        }
        #endregion

        #region Server Connection

        public int ConnectionRetryCount
        {
            get
            {
                return _connectionRetryCount;
            }
            set
            {
                if (_connectionRetryCount == value) return;
                _connectionRetryCount = value;
                RaisePropertyChanged(nameof(ConnectionRetryCount));
            }
        }

        /// <summary>
        /// ConnectionLost marks the shared UIHelper flag as disconnected and starts the retry loop.
        /// Any other value marks it connected. Because of the equality guard, repeated
        /// ConnectionLost reports neither restart the retries nor reset the counter.
        /// </summary>
        public ConnectionStatus CurrentConnectionStatus
        {
            get
            {
                return _currentConnectionStatus;
            }
            set
            {
                if (_currentConnectionStatus == value) return;
                _currentConnectionStatus = value;

                if(_currentConnectionStatus == ConnectionStatus.ConnectionLost)
                {
                    UIHelper.IsConnectedToServer = false;
                    StartConnectionRetries();
                }
                else
                {
                    UIHelper.IsConnectedToServer = true;
                }

                RaisePropertyChanged(nameof(CurrentConnectionStatus));
                // IsConnected is derived from this field, so its change is raised here as well.
                RaisePropertyChanged(nameof(IsConnected));
            }
        }

        /// <summary>
        /// Only Connected counts as connected. With any other status, SetStatusBarText and
        /// ShowTopMessagePopup drop their messages, and Control_CloseSession skips its page, save
        /// and settings steps.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return _currentConnectionStatus == ConnectionStatus.Connected;
            }
        }

        #endregion
        #region Client Sessions

        public bool IsWindows10
        {
            get
            {
                return _isWindows10;
            }
            set
            {
                if (_isWindows10 == value) return;
                _isWindows10 = value;
                RaisePropertyChanged(nameof(IsWindows10));
            }
        }

        public bool IsQuickAccessRecentItemsExpanded
        {
            get
            {
                return _isQuickAccessRecentItemsExpanded;
            }
            set
            {
                if (_isQuickAccessRecentItemsExpanded == value) return;
                _isQuickAccessRecentItemsExpanded = value;
                RaisePropertyChanged(nameof(IsQuickAccessRecentItemsExpanded));
            }
        }

        public bool UseClientColors
        {
            get
            {
                return _useClientColors;
            }
            set
            {
                if (_useClientColors == value) return;
                _useClientColors = value;
                RaisePropertyChanged(nameof(UseClientColors));
            }
        }

        public Color PrimaryClientColor
        {
            get
            {
                return _primaryClientColor;
            }
            set
            {
                if (_primaryClientColor == value) return;
                _primaryClientColor = value;
                RaisePropertyChanged(nameof(PrimaryClientColor));
            }
        }

        public Color SecondaryClientColor
        {
            get
            {
                return _secondaryClientColor;
            }
            set
            {
                if (_secondaryClientColor == value) return;
                _secondaryClientColor = value;
                RaisePropertyChanged(nameof(SecondaryClientColor));
            }
        }

        public ICommandHandler CommandHandler { get; }

        /// <summary>
        /// True when a session exists and fewer tabs are open than MaxTabsPerClientSession allows.
        /// The fallback of 25 is kept if reading the setting throws. With a limit of 25, a 25th tab
        /// is allowed (24 &lt; 25) but a 26th is not (25 &lt; 25 is false).
        /// </summary>
        private bool CanOpenNewTab
        {
            get
            {
                bool newTabAllowed = false;
                int maxAllowedTabsInClient = 25;
                if (this.CurrentSession != null)
                {

                    if (this.mainTabControl?.Items != null)
                    {
                        try
                        {
                            maxAllowedTabsInClient = this.CurrentSession.GetConfigValueOrDefault<int>("MaxTabsPerClientSession");
                        }
                        catch { }// default value is used.
                        var currentTabCount = this.mainTabControl.Items.Count;

                        if (currentTabCount < maxAllowedTabsInClient)
                        {
                            newTabAllowed = true;
                        }
                    }
                }
                return newTabAllowed;
            }
        }

        #endregion
        #region Product Updates
        public int ProductUpdatesCount
        {
            get
            {
                return _productUpdatesCount;
            }
            set
            {
                if (_productUpdatesCount == value) return;
                _productUpdatesCount = value;
                RaisePropertyChanged(nameof(ProductUpdatesCount));
            }
        }

        public ObservableCollection<ProductUpdate> InstalledProductUpdates
        {
            get
            {
                return _installedProductUpdates;
            }
            set
            {
                if (_installedProductUpdates == value) return;
                _installedProductUpdates = value;
                RaisePropertyChanged(nameof(InstalledProductUpdates));
            }
        }

        /// <summary>
        /// Computed from InstalledProductUpdates on each read, and true only with at least one
        /// update. Window_CanExecute uses it to enable the ViewProductUpdates command.
        /// </summary>
        public bool ProductUpdatesAvailable
        {
            get
            {
                return InstalledProductUpdates != null && InstalledProductUpdates.Any();
            }
        }
        #endregion
        #region Notification Pulse Messages

        /// <summary>
        /// Returns the list of pulse messages to display on the popup.
        /// </summary>
        public ObservableCollection<PulseMessageViewModel> NotificationPulseMessages
        {
            get
            {
                return _notificationPulseMessages;
            }
            set
            {
                if (_notificationPulseMessages == value) return;
                _notificationPulseMessages = value;
                RaisePropertyChanged(nameof(NotificationPulseMessages));
            }
        }

        /// <summary>
        /// Sets if there are new messages available to view since the user last viewed the list.
        /// </summary>
        public bool NewNotificationPulseMessages
        {
            get
            {
                return _newNotificationPulseMessages;
            }
            private set
            {
                if (_newNotificationPulseMessages == value) return;
                _newNotificationPulseMessages = value;
                RaisePropertyChanged(nameof(NewNotificationPulseMessages));
            }
        }

        public ObservableCollection<RecentErrorMessage> RecentErrorMessages
        {
            get
            {
                return _recentErrorMessages;
            }
            private set
            {
                if (_recentErrorMessages == value) return;
                _recentErrorMessages = value;
                RaisePropertyChanged(nameof(RecentErrorMessages));
            }
        }

        /// <summary>
        /// Sets if there are new messages available to view since the user last viewed the list.
        /// </summary>
        public bool AreNewRecentErrorMessages
        {
            get
            {
                return _areNewRecentErrorMessages;
            }
            private set
            {
                if (_areNewRecentErrorMessages == value) return;
                _areNewRecentErrorMessages = value;
                RaisePropertyChanged(nameof(AreNewRecentErrorMessages));
            }
        }

        /// <summary>
        /// Read once from the EnablePulseMessages config in the constructor. While it is false,
        /// PulseClientManager_NewNotificationsArrived ignores arrivals.
        /// </summary>
        public bool ArePulsesEnabled
        {
            get
            {
                return _arePulsesEnabled;
            }
            private set
            {
                if (_arePulsesEnabled == value) return;
                _arePulsesEnabled = value;
                RaisePropertyChanged(nameof(ArePulsesEnabled));
            }
        }
        #endregion
        #region Application Start-up

        /// <summary>
        /// Shows a status bar message and starts the preload worker. It is called from
        /// newFrame_LoadCompleted once _preloadRequired is cleared. RunWorkerAsync throws if the
        /// worker is already busy, and the catch reports that.
        /// </summary>
        private void StartObjectPreload()
        {
            try
            {
                UIHelper.SetStatusBarText(Globalization.Shared.SynchronizingWithServer);
                this._objectPreloadWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on the UI thread after the preload. If the run was not cancelled, every collection
        /// that came back non-null goes to the session objects, then the database name lookup is
        /// rebuilt and a completion message shown. A cancelled run does none of this.
        /// </summary>
        private void ObjectPreloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (!e.Cancelled)
                {
                    if (e.Result is ObjectPreloadCollections c)
                    {
                        if (c.FTPLocations != null) this.CurrentSession.SessionObjects.UpdateSerializationCollection(c.FTPLocations);
                        if (c.ManagedLists != null) this.CurrentSession.SessionObjects.UpdateSerializationCollection(c.ManagedLists);
                        if (c.FulfillmentStateFlows != null) this.CurrentSession.SessionObjects.UpdateSerializationCollection(c.FulfillmentStateFlows);
                        if (c.ContentManagementConnectors != null) this.CurrentSession.SessionObjects.UpdateSerializationCollection(c.ContentManagementConnectors);
                        if (c.WebAnalyticsAdaptors != null) this.CurrentSession.SessionObjects.UpdateSerializationCollection(c.WebAnalyticsAdaptors);
                        if (c.Channels != null) this.CurrentSession.SessionObjects.UpdateSerializationCollection(c.Channels);
                        if (c.CachedAttributesLists != null) this.CurrentSession.SessionObjects.UpdateSerializationCollection(c.CachedAttributesLists);
                        if (c.OrganisationDefinitions != null) this.CurrentSession.SessionObjects.UpdateSerializationCollection(c.OrganisationDefinitions);
                    }

                    ClientPlugins.RefreshDatabaseNameLookup();

                    UIHelper.SetStatusBarText(Globalization.Shared.ServerSynchronizationComplete);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a worker thread. It returns a new ObjectPreloadCollections as the result and
        /// marks the run cancelled if CancelAsync had been called by the time it checks.
        /// </summary>
        private void ObjectPreloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var results = new ObjectPreloadCollections();

            if (this._objectPreloadWorker.CancellationPending)
            {
                e.Cancel = true;
            }

            e.Result = results;
        }

        /// <summary>
        /// Stops the hourly timer while a check runs. If the worker is still busy or there is no
        /// session, the timer restarts and tries again an hour later.
        /// </summary>
        private void UpgradeCheckTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _upgradeCheckTimer.Stop();
                if (!_upgradeCheckWorker.IsBusy && this.CurrentSession != null)
                {
                    _upgradeCheckWorker.RunWorkerAsync(new UpgradeCheckRequest()
                    {
                        ClientSession = this.CurrentSession,
                        CheckAssemblyUpdates = true,
                        CheckProductUpdates = true,
                    });
                }
                else
                {
                    _upgradeCheckTimer.Start();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Boxed into DoWorkEventArgs.Argument. UpgradeCheckWorker_DoWork unboxes it after an `is`
        /// check, so any other argument yields a result with no updates and no upgrade.
        /// </summary>
        private struct UpgradeCheckRequest
        {
            public ClientSession ClientSession;
            public bool CheckAssemblyUpdates;
            public bool CheckProductUpdates;
        }

        private struct UpgradeCheckResult
        {
            public List<PlugInAssembly> AssemblyUpdates;
            public List<ProductUpdate> ProductUpdates;
        }

        /// <summary>
        /// Runs on a worker thread. It starts from a result that requires no upgrade, adds product
        /// updates newest first when asked, and checks plugin assemblies only when asked and a
        /// session is present.
        /// </summary>
        private void UpgradeCheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var results = new ClientUpgradeCheckResult()
            {
                IsUpgradeRequired = false
            };
            if (e.Argument is UpgradeCheckRequest)
            {
                var req = (UpgradeCheckRequest)e.Argument;

                if (req.CheckProductUpdates)
                {
                    results.ProductUpdates = PelneRex.Resonance.ClientFramework.Services.ClusterService.GetProductUpdates().OrderByDescending(pu => pu.PublishedDate).ToList();
                }

                // Avoid checking for upgrades during devloper testing.
                var disableNORTALIAClientUpgrade = Environment.GetEnvironmentVariable("DisableNORTALIAClientUpgrade");
                // bool.TryParse accepts "true" in any letter case, so DisableNORTALIAClientUpgrade
                // set to True skips the assembly check. Values such as "1" or "yes" do not parse,
                // and the check still runs. Product updates have already been fetched above.
                if (bool.TryParse(disableNORTALIAClientUpgrade, out var disableResult) && disableResult == true)
                {
                    e.Result = results;
                    return;
                }

                if (req.ClientSession != null && req.CheckAssemblyUpdates)
                {
                    results = ClientPluginHelper.IsUpgradeRequired();
                }
            }

            e.Result = results;
        }

        /// <summary>
        /// Runs on the UI thread. A worker exception is rethrown into the catch so it is reported
        /// like any other error, and the finally restarts the hourly timer whatever happened.
        /// </summary>
        private void UpgradeCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }

                ClientUpgradeCheckResult results = e.Result as ClientUpgradeCheckResult;

                if (results != null)
                {
                    // An empty or missing list leaves the product updates already shown in place.
                    // Only a non-empty list replaces the collection and the count.
                    if (results.ProductUpdates != null && results.ProductUpdates.Any())
                    {
                        var installedUpdates = results.ProductUpdates.Select(updateItem => updateItem);

                        InstalledProductUpdates = new ObservableCollection<ProductUpdate>(installedUpdates);
                        ProductUpdatesCount = InstalledProductUpdates.Count;
                    }


                    // The update window is modal. Only a true dialog result shuts the client down
                    // and installs from the named package.
                    if (results.IsUpgradeRequired)
                    {
                        //new upgrade Window
                        ClientUpdateWindow upgradeView = new ClientUpdateWindow(CurrentSession, results);
                        upgradeView.Owner = this;
                        if (upgradeView.ShowDialog() == true)
                        {
                            ClientPluginHelper.ShutdownAndInstallUpdates(results.ClientZipFileName);
                        }
                    }
                }
                else
                {
                    throw Client.Exceptions.ClientPelneRexException.AnUpgradeCheckCompletedButNoResultWasReturnedFromBackgroundWorker();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Stop followed by Start resets the interval, so the next check comes a full hour
                // after this one completed. This is also how the timer starts after the first
                // check from the constructor.
                _upgradeCheckTimer.Stop();
                _upgradeCheckTimer.Start();
            }
        }

        /// <summary>
        /// This timer exists only for users who are not cluster admins. It follows the same stop,
        /// run and restart cycle as the upgrade check, every 60 seconds.
        /// </summary>
        private void MaintenanceCheckTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _maintenanceCheckTimer.Stop();
                if (!_maintenanceCheckWorker.IsBusy && this.CurrentSession != null)
                {
                    _maintenanceCheckWorker.RunWorkerAsync(this.CurrentSession);
                }
                else
                {
                    _maintenanceCheckTimer.Start();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a worker thread. It saves the local user settings on each check, then asks for
        /// the cluster status. The result is the status message while the cluster is in
        /// maintenance, and null otherwise.
        /// </summary>
        private void MaintenanceCheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is ClientSession session)
            {
                session.SaveLocalUserSettings();

                var status = PelneRex.Resonance.ClientFramework.Services.OperationsAPIService.GetClusterStatusForClient(ClientSession.ClientID, true);
                if (status.IsInMaintenanceMode)
                {
                    e.Result = status.StatusMessage;
                    return;
                }
            }

            e.Result = null;
        }

        /// <summary>
        /// A string result means maintenance. The wait cursor is cleared so the dialog is usable,
        /// the user is told, and the window closes through Window_Closing and Control_CloseSession.
        /// A null result changes nothing.
        /// </summary>
        private void MaintenanceCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }

                if (e.Result is string results)
                {
                    Mouse.OverrideCursor = null;
                    RPDialog.Show(Globalization.Shared.ServerCurrentlyUnderMaintenance, String.Format(Globalization.Shared.ClickOkToLogOutCloseDownYourCurrentSessionAndQuitApplicationWithFormat, results), MessageBoxButton.OK, false, null, MessageBoxImage.Information);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                _maintenanceCheckTimer.Stop();
                _maintenanceCheckTimer.Start();
            }
        }
        #endregion

        #region Diagnostics State and Service Health

        /// <summary>
        /// Returns whether the cluster is in maintenance mode.
        /// </summary>
        public bool IsInMaintenanceMode
        {
            get { return _isInMaintenanceMode; }
            set
            {
                if (_isInMaintenanceMode == value) return;
                _isInMaintenanceMode = value;
                RaisePropertyChanged(nameof(IsInMaintenanceMode));
            }
        }

        /// <summary>
        /// Returns the maintenance status message, or null if not in maintenance mode.
        /// </summary>
        public string MaintenanceStatusMessage
        {
            get { return _maintenanceStatusMessage; }
            set
            {
                if (_maintenanceStatusMessage == value) return;
                _maintenanceStatusMessage = value;
                RaisePropertyChanged(nameof(MaintenanceStatusMessage));
            }
        }

        /// <summary>
        /// Returns whether diagnostics mode is currently active (running or paused).
        /// </summary>
        public bool IsDiagnosticsActive
        {
            get { return _isDiagnosticsActive; }
            set
            {
                if (_isDiagnosticsActive == value) return;
                _isDiagnosticsActive = value;
                RaisePropertyChanged(nameof(IsDiagnosticsActive));
            }
        }

        /// <summary>
        /// Returns the current diagnostics session details, or null if no session is active.
        /// </summary>
        public DiagnosticsHistoryRecord DiagnosticsSession
        {
            // Neither this setter nor SystemHealth's has an equality guard, so every completed
            // refresh raises PropertyChanged even when the value is unchanged.
            get { return _diagnosticsSession; }
            set
            {
                _diagnosticsSession = value;
                RaisePropertyChanged(nameof(DiagnosticsSession));
            }
        }

        /// <summary>
        /// Returns true if one or more services are degraded.
        /// </summary>
        public bool HasServiceIssues
        {
            get { return _hasServiceIssues; }
            set
            {
                if (_hasServiceIssues == value) return;
                _hasServiceIssues = value;
                RaisePropertyChanged(nameof(HasServiceIssues));
            }
        }

        /// <summary>
        /// Returns the full system health snapshot.
        /// </summary>
        public HealthMonitor SystemHealth
        {
            get { return _systemHealth; }
            set
            {
                _systemHealth = value;
                RaisePropertyChanged(nameof(SystemHealth));
            }
        }

        /// <summary>
        /// Follows the same timer and worker cycle as the other checks. Failures are logged through
        /// LoggerHelper instead of being shown through the UI exception handler.
        /// </summary>
        private void StatusPillRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _statusPillRefreshTimer.Stop();
                if (!_statusPillRefreshWorker.IsBusy && this.CurrentSession != null)
                {
                    _statusPillRefreshWorker.RunWorkerAsync(this.CurrentSession);
                }
                else
                {
                    _statusPillRefreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Immediately fetches the latest cluster, diagnostics, and service-health
        /// status off the async thread and updates the toolbar indicator pills.
        /// Safe to call from the UI thread; silently no-ops if a status-fetch worker
        /// is already in flight.
        /// </summary>
        public void RefreshStatusIndicators()
        {
            try
            {
                if (_statusPillRefreshWorker != null && !_statusPillRefreshWorker.IsBusy && this.CurrentSession != null)
                {
                    // Stopping the timer here makes the completion handler's Start begin a full
                    // 60-second wait after this manual refresh.
                    _statusPillRefreshTimer?.Stop();
                    _statusPillRefreshWorker.RunWorkerAsync(this.CurrentSession);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Wrapper class to carry all three results from the background worker back to the UI thread.
        /// </summary>
        private class StatusPillRefreshResult
        {
            /// <summary>
            /// A property left null means its step threw, or, for DiagnosticsSession, that the user
            /// is not a cluster admin.
            /// </summary>
            public PelneRex.Shared.ClientAccess.ClientList ClusterStatus { get; set; }
            public DiagnosticsHistoryRecord DiagnosticsSession { get; set; }
            public HealthMonitor SystemHealth { get; set; }
        }

        /// <summary>
        /// Runs on a worker thread. Each of the three calls has its own try, so a failing call
        /// leaves only its own property null and the other results still reach the UI thread.
        /// </summary>
        private void StatusPillRefreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Without a session argument no Result is set, so the completion handler only restarts
            // the timer.
            if (e.Argument is not ClientSession session)
            {
                return;
            }

            var result = new StatusPillRefreshResult();

            // Step 1: Cluster / maintenance status
            try
            {
                result.ClusterStatus = PelneRex.Resonance.ClientFramework.Services.OperationsAPIService.GetClusterStatusForClient(ClientSession.ClientID, false);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            }

            // Step 2: Diagnostics session (cluster admins only)
            if (session.CurrentUser?.IsClusterAdmin == true)
            {
                try
                {
                    result.DiagnosticsSession = PelneRex.Resonance.ClientFramework.Services.OperationsAPIService.GetDiagnosticsSessionDetails();
                }
                catch (Exception ex)
                {
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }
            }

            // Step 3: System health snapshot from coordinator
            try
            {
                result.SystemHealth = PelneRex.Resonance.ClientFramework.Services.OperationsAPIService.GetSystemHealth(false, out var _);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            }

            e.Result = result;
        }

        /// <summary>
        /// Applies the results on the UI thread. A null cluster status keeps the last maintenance
        /// state, and a null health snapshot keeps the previous one. Diagnostics are always
        /// overwritten, so a null session clears IsDiagnosticsActive. The finally restarts the
        /// timer even if an update throws.
        /// </summary>
        private void StatusPillRefreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result is StatusPillRefreshResult result)
                {
                    // Update cluster / maintenance state
                    if (result.ClusterStatus != null)
                    {
                        IsInMaintenanceMode = result.ClusterStatus.IsInMaintenanceMode;
                        MaintenanceStatusMessage = result.ClusterStatus.StatusMessage;
                    }

                    // Update diagnostics session state
                    IsDiagnosticsActive = result.DiagnosticsSession?.IsActive == true;
                    DiagnosticsSession = result.DiagnosticsSession;

                    // Update health snapshot
                    if (result.SystemHealth != null)
                    {
                        SystemHealth = result.SystemHealth;
                        // Any health state other than Healthy counts as a service issue.
                        HasServiceIssues = result.SystemHealth.SystemHealth != PelneRex.Shared.HealthCheck.eSystemHealth.Healthy;
                    }
                }
            }
            finally
            {
                _statusPillRefreshTimer?.Start();
            }
        }

        /// <summary>
        /// Handles the click event for the maintenance pill in the toolbar.
        /// Shows or hides the popup.
        /// </summary>
        private void MaintenancePill_Click(object sender, RoutedEventArgs e)
        {
            // Anchors the popup to the clicked button before toggling it, so it opens at the pill
            // that raised the click. The diagnostics and services handlers below do the same for
            // their own popups.
            if (sender is Button pillButton)
            {
                maintenancePillPopup.PlacementTarget = pillButton;
            }
            maintenancePillPopup.IsOpen = !maintenancePillPopup.IsOpen;
        }

        /// <summary>
        /// Handles the click event for the diagnostics pill in the toolbar.
        /// Shows or hides the popup.
        /// </summary>
        private void DiagnosticsPill_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button pillButton)
            {
                diagnosticsPillPopup.PlacementTarget = pillButton;
            }
            diagnosticsPillPopup.IsOpen = !diagnosticsPillPopup.IsOpen;
        }

        /// <summary>
        /// Handles the click event for the services pill in the toolbar.
        /// Shows or hides the popup.
        /// </summary>
        private void ServicesPill_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button pillButton)
            {
                servicesPillPopup.PlacementTarget = pillButton;
            }
            servicesPillPopup.IsOpen = !servicesPillPopup.IsOpen;
        }

        #endregion
        #region Status Bar with user-defined tooltips

        /// <summary>
        /// Ends a status bar message: after 5 seconds with no newer message, the fade-out
        /// storyboard runs. Stopping the timer first makes it fire once per message.
        /// </summary>
        private void StatusBarTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _statusBarTimer.Stop();

                var sb = Resources["FadeOutStatusBarAnimation"] as Storyboard;
                sb?.Begin();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
        #region Info Dialog
        /// <summary>
        /// Stores the message in RecentErrorMessages and marks it unseen. When connected, it also
        /// shows the message in the top popup for 5 seconds. Warning and Error each pick their own
        /// icon, while Information and any other severity use the info icon. Exceptions inside the
        /// try are swallowed, so callers never see them.
        /// </summary>
        public void ShowTopMessagePopup(string message, UserMessageSeverity severity, Exception ex = null)
        {
            string iconSource;
            switch(severity)
            {
                case UserMessageSeverity.Warning:
                    iconSource = "/PelneRex.Client;component/images/warnings_64.png"; break;
                case UserMessageSeverity.Error:
                    iconSource = "/PelneRex.Client;component/images/critical_64.png"; break;
                default:
                    iconSource = "/PelneRex.Client;component/images/info_64.png"; break;
            }
            try
            {
                // Only Error severity is flagged as an error on the record, but warnings and
                // information messages are stored as well.
                this.RecentErrorMessages.Add(new RecentErrorMessage(message, severity == UserMessageSeverity.Error, ex));
                this.AreNewRecentErrorMessages = true;
                // Asks WPF to query CanExecute again, so the ViewRecentErrorMessages command,
                // which needs at least one message, becomes enabled.
                CommandManager.InvalidateRequerySuggested();

                if (IsConnected && this._infoPopupTimer != null)
                {
                    this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        // Stop followed by Start gives each new message a full 5 seconds, even if
                        // an earlier one was still showing.
                        _infoPopupTimer.Stop();
                        InfoPopupText = message;
                        IsInfoPopupVisible = true;
                        infoPopupIcon.Source = new BitmapImage(new Uri(iconSource, UriKind.RelativeOrAbsolute));
                        _infoPopupTimer.Start();
                    }));
                }
            }
            catch { }
        }

        private void InfoPopupTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _infoPopupTimer.Stop();
                IsInfoPopupVisible = false;
            }
            catch { }
        }

        #endregion
        #region Commands

        /// <summary>
        /// Uses the help page name of the page in the selected tab. With no tab selected, or
        /// content that is not a client page, it falls back to the name from a new ClientPage.
        /// </summary>
        private void Control_ViewHelp()
        {
            try
            {
                string contextualHelpName = String.Empty;
                if (this.mainTabControl.SelectedItem != null && ((this.mainTabControl.SelectedContent as Frame)?.Content as IClientPage) != null)
                {
                    contextualHelpName = ((Frame)this.mainTabControl.SelectedContent).Content is IClientPage clientPage ? clientPage.ContextualHelpPageName : null;
                }
                else
                {
                    contextualHelpName = new ClientPage().ContextualHelpPageName;
                }

                ResonanceCommands.ShowHelpWindow.Execute(contextualHelpName, this);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Refreshes the recent-navigation tiles in place before opening the popup, but only when
        /// the ItemsSource is an ObservableCollection of TaskControlItem.
        /// </summary>
        private void Control_ShowQuickAccessPopup()
        {
            try
            {
                if (tasksItemsControl != null)
                {
                    if (((ItemsControl)tasksItemsControl).ItemsSource is ObservableCollection<TaskControlItem> oc)
                    {
                        CurrentSession.ClientPlugins.UpdateRecentNavigations(oc, CurrentSession.RecentNavigations);
                    }
                }

                quickAccessPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Refreshes profile images before the list opens. A failure is wrapped in a user exception
        /// and rethrown to the caller, which for the command is Window_Executed.
        /// </summary>
        private void Control_ViewNotificationPulseMessages()
        {
            try
            {
                // Make sure profile images are up to date.
                this.CurrentSession.PulseClientManager.UpdatePulseProfileImages(this.NotificationPulseMessages);
                NewNotificationPulseMessages = false;
                this.viewNotificationsPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                throw ClientUserException.FailedToViewNotificationPulses(ex);
            }
        }

        private void Control_ViewRecentErrorMessages()
        {
            try
            {
                this.AreNewRecentErrorMessages = false;
                // Applies newest-first sorting by Timestamp again on each opening.
                CollectionViewHelper.ApplySorting(this.RecentErrorMessages, "Timestamp", ListSortDirection.Descending);
                this.viewRecentErrorMessagesPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                throw ClientUserException.FailedToViewRecentWarningAndErrorMessages(ex);
            }
        }

        private void Control_ViewProductUpdates()
        {
            try
            {
                this.productUpdatesPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                throw new ClientUserException("Failed to view the list of product updates", ex);
            }
        }

        /// <summary>
        /// Returns false to keep the window open. While connected, it first asks each tab page and
        /// each owned-window page whether it may close, and any refusal returns false at once. It
        /// then records each non-home page's workspace, closes tabs and windows, confirms aborting
        /// running client jobs, and saves settings. Whenever it gets past those steps, it notifies
        /// the command handler and cancels a running preload. An exception is reported and true is
        /// returned, so a failure does not block closing.
        /// </summary>
        private bool Control_CloseSession(bool useRecoveryStorage)
        {
            try
            {
                if (IsConnected)
                {
                    var saveWorkSpacePage = new List<SessionWorkspaceSettings>();

                    // close all tabs.
                    foreach (Telerik.Windows.Controls.RadTabItem tabItem in this.mainTabControl.Items)
                    {
                        // Tab content is the Frame built by LoadPageIntoTab. A tab whose frame
                        // does not hold an IClientPage is skipped here but still closed below.
                        var homeFrame = (tabItem?.Content as Frame);

                        if (homeFrame?.Content is IClientPage)
                        {
                            var page = (homeFrame.Content as IClientPage);
                            if (page != null)
                            {
                                UIHelper.IsHomePageVisible = false;
                                // Select the hidden tab so the user can see
                                // information messages as the tab is closing.
                                tabItem.IsSelected = true;
                            }

                            // Ask the tab to close itself.
                            if (page != null && !page.BeforePageClosed(useRecoveryStorage))
                            {
                                return false;
                            }

                            // Home pages are not saved. With tabs [home, A, B], the saved entries
                            // are A with TabIndex 1 and B with TabIndex 2, which
                            // RestoreSessionWorkspace sorts by.
                            if (!(page is IHomePage))
                            {
                                var pageSettings = page?.CurrentWorkspaceSettings;
                                if (pageSettings != null)
                                {
                                    pageSettings.TabIndex = this.mainTabControl.Items.IndexOf(tabItem);
                                    saveWorkSpacePage.Add(pageSettings);
                                }
                            }

                            if (page != null)
                            {
                                // Perform the after page close action
                                page.AfterPageClosed();
                            }
                        }
                    }
                    // The flag makes newTabItem_CloseTab skip a second BeforePageClosed prompt for
                    // pages that were already asked above.
                    this.IsForceCloseTabsActive = true;
                    // The tabs are copied to a list first, because each CloseTab removes its tab
                    // from Items through newTabItem_Closed during the loop.
                    var items = this.mainTabControl.Items.Cast<CloseableRadTabItem>().Select(item => item).ToList();
                    foreach (var tabItem in items)
                    {
                        tabItem.CloseTab();
                    }
                    this.IsForceCloseTabsActive = false;

                    // close all windows.
                    var ownedWindows = this.OwnedWindows;
                    // An owned window that is a client page can still refuse. No window is closed
                    // until all of them have agreed.
                    foreach (Window ownedWindow in ownedWindows)
                    {
                        var clientPage = ownedWindow as IClientPage;
                        if (clientPage != null && !clientPage.BeforePageClosed(useRecoveryStorage))
                        {
                            return false;
                        }
                    }

                    var ownedWindowstoBeClosed = ownedWindows.Cast<Window>().Select(ownedWindow => ownedWindow).ToList();
                    foreach (var ownedWindow in ownedWindowstoBeClosed)
                    {
                        ownedWindow.Close();
                    }

                    CloseOpenFileToolWindows();

                    // Warn the user if there are any unfinished recovery jobs.
                    if (this.CurrentSession?.ClientJobService?.MonitoredJobs?.Any() == true)
                    {
                        // Only running jobs count. When closing for recovery, as the inactivity
                        // logout does, no confirmation is asked.
                        var outstandingJobs = this.CurrentSession.ClientJobService.MonitoredJobs.Where(job => job.JobStatus == ClientJobViewModelStatus.Running).ToList();
                        if (outstandingJobs.Any() && !useRecoveryStorage)
                        {
                            if (RPDialog.Show(Globalization.Shared.ConfirmAbortClientJobs, Globalization.Shared.ThereAreOneOrMoreClientJobsCurrentlyRunningOrQueuedAndClosingApplicationWillAbortTheseJobs, MessageBoxButton.YesNo, false, null, MessageBoxImage.Information) == MessageBoxResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                    
                    //Save out user settings
                    if (this.CurrentSession?.CurrentUser != null)
                    {
                        //show waiting cursor until settings are saved out
                        Mouse.OverrideCursor = Cursors.Wait;

                        // The audit entry and the window size are written under the wait cursor,
                        // which the finally clears.
                        this.CurrentSession.AddAuditItem(new AuditItemSystemAccess(AuditItemSystemAccessSubType.LogOut));

                        // save window size and user settings.
                        UIHelper.SaveWindowSize(string.Empty, this);

                        try
                        {
                            // The stored workspace is cleared and then rewritten from this
                            // session's open tabs, so tabs closed earlier in the session are not
                            // restored next time. If writing fails, the error is reported and the
                            // local settings are still saved.
                            UserSettingsHelper.ClearSessionWorkspaceSettings(this.CurrentSession);
                            foreach (var sessionWorkspaceSettings in saveWorkSpacePage)
                            {
                                UserSettingsHelper.SetSessionWorkspaceSetting(this.CurrentSession, sessionWorkspaceSettings);
                            }
                        }
                        catch (Exception ex)
                        {
                            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }

                        this.CurrentSession.SaveLocalUserSettings();
                    }
                }

                // Runs even when not connected, as does the preload cancellation below.
                CommandHandler?.OnApplicationClosed();

                if (_objectPreloadWorker?.IsBusy == true)
                {
                    _objectPreloadWorker.CancelAsync();
                }

                return true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return true;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Hides the buttons, the tab area and the home page so nothing stays usable. It then
        /// closes the session with recovery storage, which skips the running-jobs prompt, logs out,
        /// and sets the status to Disconnected, which makes IsConnected false.
        /// </summary>
        private void Control_InactivityLogout()
        {
            try
            {
                IsUserInactive = true;

                this.leftButtonsPanel.Visibility = Visibility.Hidden;
                this.rightButtonsPanel.Visibility = Visibility.Hidden;
                this.mainTabControl.Visibility = Visibility.Collapsed;
                this.homePageContainerGrid.Width = 0;
                this.homePageContainerGrid.Height = 0;
                this.homePageContainerGrid.IsHitTestVisible = false;
                this.homePageContainerGrid.Visibility = Visibility.Collapsed;
                this.noTabsGridOverlay.Visibility = Visibility.Collapsed;

                // The return value is ignored, so the logout goes ahead even if a page refuses to
                // close.
                Control_CloseSession(true);
                ServiceBase.Logout();

                CurrentConnectionStatus = ConnectionStatus.Disconnected;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
#endregion
#region Tab Navigation

        /// <summary>
        /// Shorthand that passes an empty parameter dictionary.
        /// </summary>
        private void LoadPageIntoTab(Uri pageSource, PageNavigationMode openMode, bool allowClose)
        {
            LoadPageIntoTab(pageSource, new Dictionary<string, object>(), openMode, allowClose);
        }

        /// <summary>
        /// ReplaceCurrent navigates the selected tab's frame, unless that tab shows the home page,
        /// in which case a new tab opens. SelectExistingTab reuses a tab already showing the same
        /// XAML file, or else opens a new tab. OpenInTab creates a new closable tab with its own
        /// Frame. A UserException, such as the tab limit, passes through unchanged, and anything
        /// else is wrapped in ClientPelneRexException.
        /// </summary>
        private void LoadPageIntoTab(Uri pageSource, Dictionary<string, object> parameters, PageNavigationMode openMode, bool allowClose)
        {
            try
            {
                var selectedTab = (this.mainTabControl.SelectedItem as RadTabItem);
                Frame selectedFrame = null;
                // Get existing frame
                if (selectedTab?.Content is Frame selected)
                {
                    selectedFrame = selected;
                }

                if (openMode == PageNavigationMode.ReplaceCurrent && this.mainTabControl.SelectedItem != null)
                {
                    // the selected page is the home page.
                    if (selectedFrame == null || selectedFrame.Content is IHomePage)
                    {
                        openMode = PageNavigationMode.OpenInTab;
                    }
                    // Navigate in selected frame.
                    else if (selectedFrame != null)
                    {
                        // Ask the tab to close itself before navigating to the new page.
                        if (selectedFrame.Content is IClientPage tabPage)
                        {
                            // If the page refuses to close, nothing is navigated and the current
                            // page stays.
                            if (!tabPage.BeforePageClosed(false)) 
                                return;
                            tabPage.AfterPageClosed();
                            // close any tool windows in the main window.
                            CloseOpenFileToolWindows();
                        }

                        // Navigate to new page
                        selectedFrame.Navigate(pageSource, parameters);
                        this.quickAccessPopup.IsOpen = false;
                        UIHelper.IsHomePageVisible = false;
                    }
                }
                else if (openMode == PageNavigationMode.SelectExistingTab)
                {
                    foreach (RadTabItem tabItem in this.mainTabControl.Items)
                    {
                        var tabPage = (tabItem?.Content as Frame)?.Content as IClientPage;
                        // Compares ignoring case through ToLower, so "/Pages/Designer.xaml"
                        // matches "/pages/designer.xaml". It uses the URI's OriginalString, so a
                        // relative and an absolute form of the same page do not match.
                        if (!String.IsNullOrEmpty(tabPage?.XamlFilename) && tabPage.XamlFilename.ToLower() == pageSource.OriginalString.ToLower())
                        {
                            // The found page is given the XAML name of the page selected before,
                            // which selectedFrame captured at the top. The tab is then selected
                            // again later, in case AfterNavigateTo moved the focus.
                            tabItem.IsSelected = true;
                            this.quickAccessPopup.IsOpen = false;
                            UIHelper.IsHomePageVisible = false;
                            // AfterNavigateTo called after the tab is already
                            // selected, so we can invalidate any missing fields.
                            tabPage.AfterNavigateTo((selectedFrame?.Content as IClientPage)?.XamlFilename, String.Empty, parameters);
                            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                // Mark the tab as focused again, in case there
                                // was a series of redirects which changed the
                                // focus in the mean time (i.e. by displaying
                                // the properties chooser).
                                tabItem.IsSelected = true;
                            }));
                            return;
                        }
                    }
                    // No tab matched, so the code falls through to opening a new tab.
                    openMode = PageNavigationMode.OpenInTab;
                }

                if (openMode == PageNavigationMode.OpenInTab)
                {
                    // Checked before any frame or tab is created, so a refused tab leaves the tab
                    // control unchanged.
                    if(!CanOpenNewTab)
                    {
                        throw ClientUserException.MaximumAmountOfTabsHasReached();
                    }
                    // Create a new frame
                    var newFrame = new Frame { FocusVisualStyle = null, JournalOwnership = JournalOwnership.OwnsJournal, NavigationUIVisibility = NavigationUIVisibility.Hidden };
                    // The frame owns its journal and hides the navigation UI. The Navigated,
                    // LoadCompleted and NavigationFailed handlers unhook themselves after first
                    // use. Navigating stays attached until the tab closes and cancels back,
                    // forward and refresh.
                    newFrame.Navigated += new NavigatedEventHandler(this.newFrame_Navigated);
                    newFrame.LoadCompleted += new LoadCompletedEventHandler(this.newFrame_LoadCompleted);
                    newFrame.Navigating += new NavigatingCancelEventHandler(this.newFrame_Navigating);
                    newFrame.NavigationFailed += new NavigationFailedEventHandler(this.newFrame_NavigationFailed);

                    // Create a new tab
                    var newTabItem = new CloseableRadTabItem();
                    // A tab created without allowClose gets neither a Closing nor a Closed
                    // handler. Every public path in this window passes true.
                    if (allowClose)
                    {
                        newTabItem.AllowClosing = true;
                        newTabItem.Closing += new System.ComponentModel.CancelEventHandler(this.newTabItem_CloseTab);
                        newTabItem.Closed += new EventHandler(this.newTabItem_Closed);
                    }
#pragma warning disable S1264
                    newTabItem.FocusVisualStyle = null;
                    newTabItem.Header = Globalization.Shared.LoadingWithEllipsis;
                    newTabItem.Title = Globalization.Shared.LoadingWithEllipsis;
#pragma warning restore S1264
                    newTabItem.Content = newFrame;

                    // Ask the current tab to close itself before navigating to the new page.
                    if (this.mainTabControl.SelectedItem != null)
                    {
                        // The page being left is told it lost focus before the new tab takes the
                        // selection.
                        if ((this.mainTabControl.SelectedContent as Frame)?.Content is IClientPage tabPage)
                        {
                            tabPage.AfterPageLostFocus();
                        }
                            
                    }

                    // The parameters dictionary travels as the navigation's ExtraData and reaches
                    // the page as its context in newFrame_Navigated.
                    this.mainTabControl.Items.Add(newTabItem);

                    // Navigate to new page
                    newFrame.Navigate(pageSource, parameters);

                    // Make it the selected page.
                    this.mainTabControl.SelectedItem = newTabItem;
                    newTabItem.Focus();
                    this.quickAccessPopup.IsOpen = false;
                    UIHelper.IsHomePageVisible = false;
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ClientPelneRexException.FailedToLoadPageIntoMainTabControl(ex);
            }
        }
#endregion
#region Pulse Notifications Window
        /// <summary>
        /// Returns the existing notification window unless its ParentWindow has been cleared. In
        /// that case it builds a new one with this window as its parent.
        /// </summary>
        private PulseNotificationWindow NotificationWindow
        {
            get
            {
                if (_notificationWindow != null && _notificationWindow.ParentWindow == null)
                {
                    _notificationWindow = null;
                }
                return _notificationWindow ?? (_notificationWindow = new PulseNotificationWindow(CurrentSession.ProfileImages) { ParentWindow = this });
            }
        }

        /// <summary>
        /// Raised by the pulse manager with a batch of messages. When pulses are enabled the batch
        /// is shown, and the cluster messages are counted. The status bar mentions them only when
        /// there are two or more: 3 cluster messages give a count of 3, while a single one gives no
        /// status text.
        /// </summary>
        private void PulseClientManager_NewNotificationsArrived(object sender, List<PulseMessage> messages)
        {
            try
            {
                if (this.ArePulsesEnabled && messages != null && messages.Any())
                {
                    this.NotificationWindow.ShowMessages(messages);

                    var clusterMessages = from message in messages
                                          where message.IsClusterMessage
                                          orderby message.ExpirationDate descending
                                          select message.Message;

                    var clusterMessagesArray = clusterMessages as string[] ?? clusterMessages.ToArray();
                    if (clusterMessagesArray.Any() && clusterMessagesArray.Length > 1)
                    {
                        UIHelper.SetStatusBarText(String.Format(Globalization.Shared.ThereAreSystemMessagesAvailableToReadWithFormat, clusterMessagesArray.Length));
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Mirrors the manager's collection into view models. Only Add actions are handled, so
        /// removals and resets in the source are not reflected here.
        /// </summary>
        private void NotificationMessages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    if (e.NewItems != null)
                    {
                        foreach (PulseMessage clientPulse in e.NewItems)
                        {
                            this.NotificationPulseMessages.Add(new PulseMessageViewModel(clientPulse));
                        }
                        CurrentSession.PulseClientManager.UpdatePulseProfileImages(NotificationPulseMessages);
                        this.NewNotificationPulseMessages = true;
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A profile image that finishes loading may belong to any message, so the whole list is
        /// updated.
        /// </summary>
        private void ProfileImages_ProfileImageLoaded(object sender, ProfileEventArgs e)
        {
            try
            {
                CurrentSession.PulseClientManager.UpdatePulseProfileImages(NotificationPulseMessages);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
#endregion

        #region View Model Properties

        /// <summary>
        /// Private setter, so only this class can replace the session. The constructor sets it.
        /// </summary>
        public ClientSession CurrentSession
        {
            get
            {
                return _currentSession;
            }
            private set
            {
                if (_currentSession == value) return;
                _currentSession = value;
                RaisePropertyChanged(nameof(CurrentSession));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets the user specified status bar message.
        /// </summary>
        /// <param name="text"></param>
        public void SetStatusBarText(string text)
        {
            this.SetStatusBarText(text, UserMessageSeverity.Information);
        }

        /// <summary>
        /// Sets the user specified status bar message.
        /// </summary>
        /// <param name="severity"></param>
        /// <param name="text"></param>
        public void SetStatusBarText(string text, UserMessageSeverity severity)
        {
            try
            {
                // Messages are dropped while not connected. Information goes to the status bar,
                // and any other severity becomes a top popup through ShowTopMessagePopup.
                if (IsConnected)
                {
                    if (severity == UserMessageSeverity.Information)
                    {
                        // BeginInvoke queues the update on this window's dispatcher, so callers on
                        // other threads can use it. The fade-in starts and the 5-second timer
                        // restarts, after which StatusBarTimer_Tick fades the text out.
                        this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            try
                            {
                                txtStatusBarText.Text = text;

                                var sb = Resources["FadeInStatusBarAnimation"] as Storyboard;
                                sb?.Begin();
                                if (this._statusBarTimer != null)
                                {
                                    _statusBarTimer.Stop();
                                    _statusBarTimer.Start();
                                }
                            }
                            catch (Exception e)
                            {
                                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
                            }
                        }));
                    }
                    else
                    {
                        ShowTopMessagePopup(text, severity, null);
                    }
                }
            }

            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Returns the client page object for the specified tab.
        /// </summary>
        /// <param name="clientPage"></param>
        /// <returns></returns>
        public CloseableRadTabItem GetCurrentTab(ClientPage clientPage)
        {
            // Returns the closable tab whose frame holds this exact page, compared with Equals, or
            // null when no tab does.
            foreach (RadTabItem item in mainTabControl.Items)
            {
                if (item is CloseableRadTabItem)
                {
                    if (item.Content is Frame frame && frame.Content != null && frame.Content.Equals(clientPage))
                    {
                        return (CloseableRadTabItem)item;
                    }
                }
            }
            return null;
        }

        #endregion

        #region Page Navigation and Association

        /// <summary>
        /// Navigates to a specific page.
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="openMode"></param>
        public void NavigateToPage(string pageName, PageNavigationMode openMode)
        {
            // new Uri(string) accepts only absolute URIs, such as the pack URI used for the
            // access-denied page. A relative string throws UriFormatException before
            // LoadPageIntoTab runs.
            LoadPageIntoTab(new Uri(pageName), openMode, true);
        }

        /// <summary>
        /// Navigates to a specific page.
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="parameters"></param>
        /// <param name="openMode"></param>
        public void NavigateToPage(string pageName, Dictionary<string, object> parameters, PageNavigationMode openMode)
        {
            LoadPageIntoTab(new Uri(pageName), parameters, openMode, true);
        }

        /// <summary>
        /// Opens an object from the session.
        /// </summary>
        /// <param name="targetPageName"></param>
        /// <param name="id"></param>
        /// <param name="item"></param>
        /// <param name="parameters"></param>
        public void OpenItemInPage(string targetPageName, Guid id, object item, Dictionary<string, object> parameters)
        {
            // Looks first for a tab or owned window already holding the item, then for a tab of
            // the target page that accepts more items, and otherwise opens a new tab. The page
            // receives the item under "viewItem".
            try
            {
                // A caller's dictionary is used and changed in place. Dictionary.Add throws if
                // "viewItem" is already present, and the catch below wraps that.
                var context = parameters == null ? new Dictionary<string, object>() : parameters;
                context.Add("viewItem", item);

                // With an ID, the search uses a new FileStorageItem that carries only that ID, so
                // pages are asked whether they hold that file rather than the object passed in.
                var itemOrFile = id == Guid.Empty ? item : new FileStorageItem() { ID = id };

                // check to see if the currently selected tab or secondary window is valid.
                var primaryView = this.FindItem(itemOrFile, targetPageName, out var matchedTabItem);
                if (primaryView != null)
                {
                    // select the tab.
                    if (matchedTabItem != null)
                    {
                        matchedTabItem.IsSelected = true;
                        UIHelper.IsHomePageVisible = false;
                    }

                    // select the window.
                    if (primaryView is Window window)
                    {
                        window.Activate();
                    }

                    primaryView.AfterNavigateTo(string.Empty, String.Empty, context);
                    if (matchedTabItem != null)
                    {
                        // Mark the tab as focused again, in case there
                        // was a series of redirects which changed the
                        // focus in the mean time (i.e. by displaying
                        // the properties chooser).
                        this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                                // Select the tab, render the page first.
                                matchedTabItem.IsSelected = true;
                        }));
                    }
                    return;
                }

                // check to see if there is another tab with existing page.
                foreach (RadTabItem tabItem in this.mainTabControl.Items)
                {
                    var tabPage = (tabItem?.Content as Frame)?.Content as IClientPage;
                    // Unlike the search in FindItem, this XamlFilename comparison is
                    // case-sensitive.
                    if (tabPage != null && tabPage.AllowsMultipleItems(item) && tabPage.XamlFilename == targetPageName)
                    {
                        tabItem.IsSelected = true;
                        UIHelper.IsHomePageVisible = false;
                        tabPage.AfterNavigateTo(String.Empty, String.Empty, context);
                        this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // Select the tab, render the page first.
                            tabItem.IsSelected = true;
                        }));
                        return;
                    }
                }

                // create a new tab with the specific page
                this.NavigateToPage(targetPageName, context, PageNavigationMode.OpenInTab);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ClientPelneRexException.FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab(ex);
            }
        }

        /// <summary>
        /// Opens a storage item from the session in an existing tab if the targetPageName
        /// is provided, or the default client page for the item if not.
        /// </summary>
        /// <param name="targetPageName"></param>
        /// <param name="storageItem"></param>
        public void OpenStorageItemInPage(string targetPageName, FileStorageItem storageItem)
        {
            OpenStorageItemInPage(targetPageName, storageItem, null);
        }

        /// <summary>
        /// Opens a storage item from the session in an existing tab if the targetPageName
        /// is provided, or the default client page for the item if not.
        /// </summary>
        /// <param name="targetPageName"></param>
        /// <param name="storageItem"></param>
        /// <param name="extraParameters"></param>
        public void OpenStorageItemInPage(string targetPageName, FileStorageItem storageItem, Dictionary<string, object> extraParameters)
        {
            // Runs the same three-step search as OpenItemInPage, for storage items. The item is
            // added to RecentItems first, even if no page ends up opening it.
            try
            {
                CurrentSession.RecentItems.Add(storageItem);

                // A caller's extraParameters dictionary is used directly and receives the storage
                // item key, so a dictionary that already holds that key makes Add throw.
                var context = new Dictionary<string, object>();
                if (extraParameters != null)
                {
                    context = extraParameters;
                }

                // determine whether the selecting existing tab has been supressed.
                var isSelectingExistingTabSuppressed = context.ContainsKey("suppressSelectExistingTab");

                // if this is a file creation attempt, don't try to find it.
                if (!context.ContainsKey("createFromTemplate"))
                {
                    // check to see if the currently selected tab or secondary window is valid.
                    var primaryView = this.FindItem(storageItem, targetPageName, out var matchedTabItem);
                    // When "createFromTemplate" is present, the search for an existing view is
                    // skipped. "suppressSelectExistingTab" is tested by key only, and its value is
                    // ignored. It stops the matched tab from being selected, while the page still
                    // receives the item.
                    if (primaryView != null)
                    {
                        // select the tab.
                        if (matchedTabItem != null && !isSelectingExistingTabSuppressed)
                        {
                            matchedTabItem.IsSelected = true;
                            UIHelper.IsHomePageVisible = false;
                        }

                        // Existing views receive the item as "viewStorageItem", while a newly
                        // opened tab gets it as "openStorageItem".
                        context.Add("viewStorageItem", storageItem);
                        primaryView.AfterNavigateTo(String.Empty, String.Empty, context);
                        if (matchedTabItem != null && !isSelectingExistingTabSuppressed)
                        {
                            // Mark the tab as focused again, in case there
                            // was a series of redirects which changed the
                            // focus in the mean time (i.e. by displaying
                            // the properties chooser).
                            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                    // Select the tab, render the page first.
                                    matchedTabItem.IsSelected = true;
                            }));
                        }
                        return;
                    }
                }

                // check to see if there is another tab with existing page.
                foreach (RadTabItem tabItem in this.mainTabControl.Items)
                {
                    var tabPage = (tabItem?.Content as Frame)?.Content as IClientPage;
                    if (tabPage != null && tabPage.AllowsMultipleItems(storageItem) && tabPage.XamlFilename == targetPageName)
                    {
                        tabItem.IsSelected = true;
                        UIHelper.IsHomePageVisible = false;

                        context.Add("viewStorageItem", storageItem);
                        tabPage.AfterNavigateTo(String.Empty, String.Empty, context);
                        this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // Select the tab, render the page first.
                            tabItem.IsSelected = true;
                        }));
                        return;
                    }
                }

                // create a new tab with the specific page
                context.Add("openStorageItem", storageItem);
                this.NavigateToPage(targetPageName, context, PageNavigationMode.OpenInTab);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ClientPelneRexException.FailedToFindAndOpenTheStorageItemInAnExistingTabOrANewTab(ex);
            }
        }

        /// <summary>
        /// Attempts to open a specific storage item from the recent file system.
        /// <returns>true if the file was found and could be opened.</returns>
        /// </summary>
        public bool NavigateToRecentItem(RecentItem recentItem)
        {
            return NavigateToRecentItem(recentItem, null);
        }

        /// <summary>
        /// Attempts to open a specific storage item from the recent file system.
        /// <returns>true if the file was found and could be opened.</returns>
        /// </summary>
        public bool NavigateToRecentItem(RecentItem recentItem, IClientPage targetClientPage)
        {
            // Only a FileRecentItem can open; any other kind returns false. Items with a
            // CollectionType are looked up among the session objects, loading that collection once
            // if missing. Other files are loaded from storage unless already open, in which case
            // the open view is brought forward. An exception during the lookup makes the result
            // false. With targetClientPage, the node goes to that page instead of a tab.
            try
            {
                if (recentItem is FileRecentItem fi)
                {
                    FileStorageItem node = null;
                    try
                    {
                        System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;

                        if (!string.IsNullOrEmpty(fi.CollectionType))
                        {
                            var itemAttempt = this.CurrentSession.SessionObjects.GetSpecificStorageItem(fi.FileID);
                            if (itemAttempt == null)
                            {
                                // Loads the whole collection of the recorded type into the session
                                // objects, then retries the lookup once.
                                this.CurrentSession.GetObjectCollection(Type.GetType(fi.CollectionType), false);
                                itemAttempt = this.CurrentSession.SessionObjects.GetSpecificStorageItem(fi.FileID);
                            }
                            // Only a SerializationCollectionFileItem is accepted. Any other result
                            // leaves node null, and the method returns false.
                            if (itemAttempt is SerializationCollectionFileItem sci)
                            {
                                node = sci;
                            }
                        }
                        else
                        {
                            // check if it's already in memory
                            var fileAlreadyOpen = false;
                            node = StorageItemHelper.GetFileStorageItem(this.CurrentSession, fi.FileID);
                            if (node != null)
                            {
                                fileAlreadyOpen = IsFileAlreadyOpen(node);
                            }

                            // The file is not open yet, so it is loaded fresh from storage.
                            if (!fileAlreadyOpen)
                            {
                                node = StorageItemHelper.LoadFileStorageItem(this.CurrentSession, fi.FileID);
                            }
                            else
                            {
                                // This return sits inside the inner try, so an exception from
                                // NavigateToFile here is caught below and turned into a false
                                // result.
                                return NavigateToFile(node);
                            }
                        }
                    }
                    // the file is likely deleted or something, don't fail because of it
                    catch
                    {
                        node = null;
                    }

                    if (node != null)
                    {
                        if (targetClientPage != null)
                        {
                            var parameters = new Dictionary<string, object>() { { "viewStorageItem", node } };
                            targetClientPage.AfterNavigateTo(String.Empty, String.Empty, parameters);
                            CurrentSession.RecentItems.Add(node);
                            return true;
                        }
                        else
                        {
                            return NavigateToFile(node);
                        }
                    }
                }

                return false;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Clears the wait cursor set inside the method on every exit, including the early
                // returns.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Attempts to open objects from the server.
        /// </summary>
        public void NavigateToFiles(IEnumerable<FileStorageItem> files)
        {
            // Skips files whose type has no UI info, and passes the type's
            // DesignerSupportsMultipleItems flag as the designer override. Return values are
            // ignored, but an exception from one file stops the loop.
            foreach (var file in files)
            {
                var fileType = ClientPlugins.GetFileTypeUIInfo(file.TypeName);
                if (fileType != null)
                {
                    NavigateToFile(file, fileType.DesignerSupportsMultipleItems);
                }
            }
        }

        /// <summary>
        /// Attempts to open a specific storage item from the file system by 
        /// displaying it within the main tab control.
        /// <param name="file"></param>
        /// </summary>
        /// <returns>true if the file was found and could be opened.</returns>
        public bool NavigateToFile(FileStorageItem file)
        {
            // This overload chain ends at the four-argument version. Null means no designer
            // override, no parameters and no target page.
            return this.NavigateToFile(file, null);
        }
        /// <summary>
        /// Attempts to open a specific storage item from the file system by 
        /// displaying it within the main tab control.
        /// <param name="file"></param>
        /// <param name="useDesignerOverride">
        /// Whether to force the type to be opened within the designer 
        /// (true), or the details (false), or don't override the default 
        /// page (null).
        /// </param>
        /// </summary>
        /// <returns>true if the file was found and could be opened.</returns>
        public bool NavigateToFile(FileStorageItem file, bool? useDesignerOverride)
        {
            return this.NavigateToFile(file, useDesignerOverride, null, null);
        }


        /// <summary>
        /// Attempts to open a specific storage item from the file system by 
        /// displaying it within the main tab control.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="useDesignerOverride"></param>
        /// <param name="parameters"></param>
        /// <returns>true if the file was found and could be opened.</returns>
        public bool NavigateToFile(FileStorageItem file, bool? useDesignerOverride, Dictionary<string, object> parameters)
        {
            return this.NavigateToFile(file, useDesignerOverride, parameters, null);
        }

        /// <summary>
        /// Attempts to open a specific storage item from the file system by 
        /// displaying it within the main tab control.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="useDesignerOverride"></param>
        /// <param name="parameters"></param>
        /// <param name="targetClientPage"></param>
        /// <returns>true if the file was found and could be opened.</returns>
        public bool NavigateToFile(FileStorageItem file, bool? useDesignerOverride, Dictionary<string, object> parameters, IClientPage targetClientPage)
        {
            try
            {
                // A deleted file raises a user exception naming the file. The type check below is
                // skipped for a file with no TypeName.
                if (file.IsDeleted)
                {
                    throw ClientUserException.NavigateToFileHasBeenDeleted(file.Name);
                }

                if (!String.IsNullOrEmpty(file.TypeName))
                {
                    if (!ClientPlugins.CanBeOpenedFromFileSystemDialog(file.TypeName))
                    {
                        return false;
                    }
                }

                // Navigate to a specific page within an already open page.
                if (targetClientPage != null)
                {
                    // Caller parameters are merged into the context except "viewStorageItem", so
                    // the file passed in wins over any value the caller gave for that key.
                    var context = new Dictionary<string, object>() { { "viewStorageItem", file } };
                    if (parameters != null)
                    {
                        foreach (var key in parameters.Keys)
                        {
                            if (key != "viewStorageItem")
                            {
                                context.Add(key, parameters[key]);
                            }
                        }
                    }

                    targetClientPage.AfterNavigateTo(String.Empty, String.Empty, context);
                    CurrentSession.RecentItems.Add(file);
                    return true;
                }

                // Navigate to the default view
                string destinationXAML = ClientPlugins.GetDestinationPage(file, useDesignerOverride, false);

                // The destination page comes from the plugin mappings. If none is mapped, the
                // method returns false without opening anything.
                if (!String.IsNullOrEmpty(destinationXAML))
                {
                    this.OpenStorageItemInPage(destinationXAML, file, parameters);
                    CurrentSession.RecentItems.Add(file);
                    return true;
                }

                return false;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Attempts to open a specific serializable object in a relevant tab 
        /// according to the default page mappings.
        /// </summary>
        /// <param name="serializorObject"></param>
        ///  <param name="pageParams"></param>
        public bool NavigateToObject(ISerializor serializorObject, Dictionary<string, object> pageParams)
        {
            // Takes the page from "navOptionName" when that value is a string, and otherwise uses
            // the object's default page; no page means false. A view already holding the object is
            // reused. Otherwise OpenItemInPage opens it with Guid.Empty, so the object itself is
            // matched. Returns true once a page has been found.
            try
            {
                string destinationXAML;

                // if the navOption name is specified attempt to find the correct page.
                if (pageParams?.ContainsKey("navOptionName") == true && pageParams["navOptionName"] is string optionNameValue)
                {
                    destinationXAML = ClientPlugins.GetDestinationPage(serializorObject, optionNameValue, false);
                }
                else
                {
                    destinationXAML = ClientPlugins.GetDestinationPage(serializorObject, (bool?)null, false);
                }

                // check to see that the destination xaml is specified.
                if (!String.IsNullOrEmpty(destinationXAML))
                {
                    var primaryView = this.FindItem(serializorObject, destinationXAML, out var matchedTabItem);
                    if (primaryView != null)
                    {
                        // select the tab.
                        if (matchedTabItem != null)
                        {
                            matchedTabItem.IsSelected = true;
                            UIHelper.IsHomePageVisible = false;
                        }

                        // pageParams may be null. Then no storage item is added, and
                        // AfterNavigateTo receives null.
                        if (pageParams != null && serializorObject.StorageItem != null)
                        {
                            pageParams.Add("viewStorageItem", serializorObject.StorageItem);
                        }

                        primaryView.AfterNavigateTo(String.Empty, String.Empty, pageParams);
                        if (matchedTabItem != null)
                        {
                            // Mark the tab as focused again, in case there
                            // was a series of redirects which changed the
                            // focus in the mean time (i.e. by displaying
                            // the properties chooser).
                            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                // Select the tab, render the page first.
                                matchedTabItem.IsSelected = true;
                            }));
                        }
                        return true;
                    }

                    this.OpenItemInPage(destinationXAML, Guid.Empty, serializorObject, pageParams);

                    return true;
                }

                return false;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Checks all open tabs to see if a page is dealing with the the specified file
        /// <param name="item" />
        /// </summary>
        /// <returns>true if the file is currently open somewhere in this client session</returns>
        public bool IsFileAlreadyOpen(FileStorageItem item)
        {
            return this.IsFileAlreadyOpen(item, null);
        }

        /// <summary>
        /// Checks all open tabs to see if a page is dealing with the the specified file
        /// <param name="item" />
        /// </summary>
        /// <returns>true if the file is currently open somewhere in this client session</returns>
        public bool IsFileAlreadyOpen(FileStorageItem item, string xamlFilename)
        {
            try
            {
                // A null xamlFilename makes FindItem accept any page type.
                var primaryView = this.FindItem(item, xamlFilename, out var matchedTabItem);
                if (primaryView != null)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return false;
            }
        }

        /// <summary>
        /// Attempts to find a tab that is open with the specified item.  This handles
        /// the case when the you are searching for a particular type of page.
        /// <param name="item"></param>
        /// <param name="targetPageName"></param>
        /// <param name="matchedTabItem"></param>
        /// </summary>
        private IClientPage FindItem(object item, string targetPageName, out RadTabItem matchedTabItem)
        {
            // Navigate to a page that is already open, but contains the specified storage item.
            foreach (RadTabItem tabItem in this.mainTabControl.Items)
            {
                // Tabs are checked in tab order and the first page containing the item wins. Only
                // then are owned windows checked, and a window match returns with matchedTabItem
                // null.
                if ((tabItem?.Content as Frame)?.Content is IClientPage)
                {
                    var tabPage = (tabItem.Content as Frame).Content as IClientPage;

                    // An empty targetPageName matches any page. Otherwise the XAML file name must
                    // match, ignoring case.
                    if (tabPage != null && (string.IsNullOrEmpty(targetPageName) || tabPage.XamlFilename.Equals(targetPageName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        if (tabPage.ContainsItem(item))
                        {
                            matchedTabItem = tabItem;
                            return tabPage;
                        }
                    }
                }
            }

            var ownedWindows = this.OwnedWindows;
            foreach (Window ownedWindow in ownedWindows)
            {
                if (ownedWindow is IClientPage clientPage && clientPage.ContainsItem(item))
                {
                    matchedTabItem = null;
                    return (IClientPage)ownedWindow;
                }
            }

            matchedTabItem = null;
            return null;
        }

        /// <summary>
        /// Gets the storage item that is the application focus item in the main window, or null.
        /// </summary>
        public FileStorageItem GetCurrentFileContext()
        {
            try
            {
                // Null when no tab is selected or the selected content is not a client page.
                if (((this.mainTabControl?.SelectedContent as Frame)?.Content as IClientPage) != null)
                {
                    return ((this.mainTabControl.SelectedContent as Frame).Content as IClientPage)?.CurrentFileContext;
                }
                return null;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return null;
            }
        }

        /// <summary>
        /// This event is broadcast to all opened client pages when a user setting has been altered.
        /// </summary>
        /// <param name="settingName"></param>
        public void OnUserSettingChanged(string settingName)
        {
            try
            {
                // The home page is told first, then each tab's page. Owned windows are not
                // notified, and BroadcastParameters below follows the same order.
                if (((this.homePageFrame)?.Content as IClientPage) != null)
                {
                    ((IClientPage)this.homePageFrame.Content).OnUserSettingChanged(settingName);
                }

                // Opened pages
                foreach (RadTabItem tabItem in this.mainTabControl.Items)
                {
                    var tabPage = (tabItem?.Content as Frame)?.Content as IClientPage;
                    tabPage?.OnUserSettingChanged(settingName);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public void OnConnectStatusChanged(ConnectionStatus newValue)
        {
            try
            {
                // Goes through the property so that ConnectionLost starts the retries.
                CurrentConnectionStatus = newValue;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Notify all opened pages about shared parameters broadcast from other pages
        /// </summary>
        /// <param name="parameters"></param>
        public void BroadcastParameters(Dictionary<string, object> parameters)
        {
            try
            {
                if (((this.homePageFrame)?.Content as IClientPage) != null)
                {
                    ((IClientPage)this.homePageFrame.Content).OnBroadcastParameters(parameters);
                }

                // Opened pages
                foreach (RadTabItem tabItem in this.mainTabControl.Items)
                {
                    var tabPage = (tabItem?.Content as Frame)?.Content as IClientPage;
                    tabPage?.OnBroadcastParameters(parameters);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// A command handled in this chain stays disabled unless its branch sets CanExecute.
        /// Commands outside the chain are decided by the shared command handler.
        /// </summary>
        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Window buttons are enabled only where they would change something: Maximize is
                // off when already maximized, and Restore is on only when maximized.
                if (e.Command == SystemCommands.CloseWindowCommand)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == SystemCommands.MaximizeWindowCommand && this.WindowState != WindowState.Maximized)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == SystemCommands.MinimizeWindowCommand && this.WindowState != WindowState.Minimized)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == SystemCommands.RestoreWindowCommand && this.WindowState == WindowState.Maximized)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == System.Windows.Input.ApplicationCommands.Close && e.Parameter is Window)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.ViewNotificationPulseMessages)
                {
                    if (this.CurrentSession?.PulseClientManager?.NotificationMessages?.Any() == true)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ViewRecentErrorMessages)
                {
                    if (this.RecentErrorMessages?.Any() == true)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ViewProductUpdates)
                {
                    // A parameter of "alwaysvisible" keeps the command enabled even when there are
                    // no updates.
                    if (this.ProductUpdatesAvailable || ((e.Parameter is string) && ((string)e.Parameter == "alwaysvisible")))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == CloseableRadTabItem.CloseTabItem)
                {
                    if (e.Parameter is CloseableRadTabItem)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CloseAllPages)
                {
                    // Enabled whenever the items collection exists, even when it is empty.
                    if (this.mainTabControl?.Items != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CloseAllOtherPages)
                {
                    if ((this.mainTabControl?.Items != null) && (this.mainTabControl.Items.Count > 1))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ShowContextualHelp)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.ShowQuickAccess)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.ToggleHomeDashboard)
                {
                    // Amounts to "home hidden, or at least one tab open". With the home page
                    // showing and no tabs, the toggle is disabled.
                    if (!UIHelper.IsHomePageVisible || (UIHelper.IsHomePageVisible && this.mainTabControl?.HasItems == true))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == PelneRex.Resonance.ClientFramework.ShellCommands.SearchInvokeOption)
                {
                    // Every tile's name stays enabled, so that its context menu opens; a tile without a primary
                    // option opens nothing on a click, as quickNavPrimaryOptionButton_Click does.
                    e.CanExecute = e.Parameter is TaskControlItem;
                }
                else if (e.Command == PelneRex.Resonance.ClientFramework.ShellCommands.SearchCancel)
                {
                    e.CanExecute = this.HasQuickAccessSearchText;
                }
                else
                {
                    CommandHandler?.CanExecute(sender, e);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Uses the same command list as Window_CanExecute, and unmatched commands go to the shared
        /// handler. The window-state commands call InvalidateRequerySuggested so the caption
        /// buttons refresh.
        /// </summary>
        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == SystemCommands.CloseWindowCommand)
                {
                    this.Close();
                }
                else if (e.Command == SystemCommands.MaximizeWindowCommand && this.WindowState != WindowState.Maximized)
                {
                    this.WindowState = WindowState.Maximized;
                    CommandManager.InvalidateRequerySuggested();
                }
                else if (e.Command == SystemCommands.MinimizeWindowCommand && this.WindowState != WindowState.Minimized)
                {
                    this.WindowState = WindowState.Minimized;
                    CommandManager.InvalidateRequerySuggested();
                }
                else if (e.Command == SystemCommands.RestoreWindowCommand && this.WindowState == WindowState.Maximized)
                {
                    this.WindowState = WindowState.Normal;
                    CommandManager.InvalidateRequerySuggested();
                }
                else if (e.Command == System.Windows.Input.ApplicationCommands.Close && e.Parameter is Window)
                {
                    var targetWindow = e.Parameter as Window;
                    targetWindow.Close();
                    return;
                }
                else if (e.Command == ResonanceCommands.ViewNotificationPulseMessages)
                {
                    this.Control_ViewNotificationPulseMessages();
                }
                else if (e.Command == ResonanceCommands.ViewRecentErrorMessages)
                {
                    this.Control_ViewRecentErrorMessages();
                }
                else if (e.Command == ResonanceCommands.ViewProductUpdates)
                {
                    this.Control_ViewProductUpdates();
                }
                else if (e.Command == CloseableRadTabItem.CloseTabItem)
                {
                    (e.Parameter as CloseableRadTabItem)?.CloseTab();
                }
                else if (e.Command == ResonanceCommands.CloseAllPages)
                {
                    // Copied to a list, because each CloseTab removes its tab from Items through
                    // newTabItem_Closed. Each page can still refuse in its Closing handler.
                    List<CloseableRadTabItem> items = this.mainTabControl.Items.Cast<CloseableRadTabItem>().Select(item => item).ToList();
                    foreach (var tabItem in items)
                    {
                        tabItem.CloseTab();
                    }
                }
                else if (e.Command == ResonanceCommands.CloseAllOtherPages)
                {
                    // Keeps the tab that holds the command's source. If the parameter is not
                    // inside a closable tab, parentTab is null and the filter lets every tab
                    // through.
                    var parentTab = UIHelper.GetParentByType<CloseableRadTabItem>((e.Parameter as DependencyObject));
                    var items = this.mainTabControl.Items.Cast<CloseableRadTabItem>().Where(item => item != parentTab).ToList();
                    foreach (var tabItem in items)
                    {
                        tabItem.CloseTab();
                    }
                }
                else if (e.Command == ResonanceCommands.ShowContextualHelp)
                {
                    this.Control_ViewHelp();
                }
                else if (e.Command == ResonanceCommands.ShowQuickAccess)
                {
                    this.Control_ShowQuickAccessPopup();
                }
                else if (e.Command == ResonanceCommands.ToggleHomeDashboard)
                {
                    // Flips the static flag; UIHelper decides what that shows.
                    UIHelper.IsHomePageVisible = !UIHelper.IsHomePageVisible;
                }
                else if (e.Command == PelneRex.Resonance.ClientFramework.ShellCommands.SearchInvokeOption)
                {
                    // The tile's name button opens the tile's primary option in its Click handler
                    // (quickNavPrimaryOptionButton_Click), raised before the command: the command has nothing more to do.
                }
                else if (e.Command == PelneRex.Resonance.ClientFramework.ShellCommands.SearchCancel)
                {
                    this.QuickAccessSearchText = string.Empty;
                }
                else
                {
                    CommandHandler?.Executed(sender, e);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ViewSessionObjects_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CurrentSession != null)
            {
                e.CanExecute = true;
            }
        }

        private void ViewSessionObjects_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // A new window is made when none exists or the kept one has no owner. Otherwise
                // the same window is shown again.
                if (_sessionObjectsWindow == null || _sessionObjectsWindow?.Owner == null)
                {
                    _sessionObjectsWindow = new SessionObjectsWindow(CurrentSession) { Owner = this };
                }
                _sessionObjectsWindow.Show();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reconnection check on a worker thread. During maintenance, a user who is not a cluster
        /// admin gets a UserException, which reaches the completion handler as e.Error. Other
        /// exceptions are reported here, and the run completes without an error.
        /// </summary>
        private void ConnectionRetryWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Test if we're allowed in.
                var status = PelneRex.Resonance.ClientFramework.Services.OperationsAPIService.GetClusterStatusForClient(ClientSession.ClientID, false);
                if (status.IsInMaintenanceMode && !ClientSession.IsClusterAdmin)
                {
                    throw ClientUserException.WithMessage(status.StatusMessage);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch(Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Chooses the next step on the UI thread. Maintenance closes the window. While the static
        /// ClientSession status still says ConnectionLost, the loop continues. Any other status
        /// ends the retries, because the timer is not restarted.
        /// </summary>
        private void ConnectionRetryWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error is UserException uex)
                {
                    Mouse.OverrideCursor = null;
                    RPDialog.Show(Globalization.Shared.ServerCurrentlyUnderMaintenance, String.Format(Globalization.Shared.ClickOkToLogOutCloseDownYourCurrentSessionAndQuitApplicationWithFormat, uex.Message), MessageBoxButton.OK, false, null, MessageBoxImage.Information);
                    this.Close();
                }
                else if (ClientSession.CurrentConnectionStatus == ConnectionStatus.ConnectionLost)
                {
                    // Attempts run 10 seconds apart. The count starts at 1 and rises after each
                    // failed attempt, so the tenth attempt, roughly 100 seconds after the loss,
                    // finishes with the count at 10 and the prompt appears. Choosing to go on
                    // starts a new cycle at 1.
                    if (ConnectionRetryCount >= 10)
                    {
                        Mouse.OverrideCursor = null;
                        if (RPDialog.Show(Globalization.Shared.LostConnectionToServer, Globalization.Shared.ConnectionToTheServerHasBeenLostAndCouldNotBeReconnected, MessageBoxButton.YesNo, false, null, MessageBoxImage.Information) == MessageBoxResult.Cancel)
                        {
                            this.Close();
                        }
                        else
                        {
                            StartConnectionRetries();
                        }
                    }
                    else
                    {
                        this.ConnectionRetryCount += 1;
                        this._connectionRetryTimer.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs one attempt per tick. The timer is stopped so the next attempt waits until the
        /// completion handler restarts it.
        /// </summary>
        private void ConnectionRetryTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this._connectionRetryTimer.Stop();
                this._connectionRetryWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Starts a new retry cycle: the count goes back to 1 and the first attempt comes after 10
        /// seconds.
        /// </summary>
        private void StartConnectionRetries()
        {
            try
            {
                this.ConnectionRetryCount = 1;
                this._connectionRetryTimer.Start();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Acts only when the command handler is a ResonanceCommandHandler. Failures are wrapped
        /// and thrown, so each caller's own catch reports them.
        /// </summary>
        private void CloseOpenFileToolWindows()
        {
            try
            {
                var cmdHandler = this.CommandHandler as ResonanceCommandHandler;
                cmdHandler?.CloseOpenFileToolWindows();
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ClientPelneRexException.FailedToCloseTheOpenFileToolWindows(ex);
            }
        }

        #endregion

        #region Window Events

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs once. If construction opened no tab, for example because there was no
                // workspace to restore, the home page is shown.
                if (!_initialised)
                {
                    _initialised = true;
                    if (mainTabControl.Items.Count == 0 )
                    {
                        this.Dispatcher.Invoke(DispatcherPriority.Loaded, new Action(() =>
                        {
                            UIHelper.IsHomePageVisible = true;
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Fires 300 ms after the pointer entered a tile's options toggle. It opens that tile's
        /// options and closes every other tile's, so hovering tile B while A is open leaves only B
        /// open.
        /// </summary>
        private void QuickTaskItemHoverTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _quickTaskItemHoverTimer.Stop();
                if (_lastHoverQuickTaskItem != null)
                {
                    foreach (TaskControlItem taskItem in tasksItemsControl.ItemsSource)
                    {
                        taskItem.AreOptionsOpen = (taskItem == _lastHoverQuickTaskItem);
                    }
                }    
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Starts the delay only when the hovered tile's options are closed. Leaving within 300 ms
        /// stops the timer in optionsToggleButton_MouseLeave, and nothing opens.
        /// </summary>
        private void optionsToggleButton_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                var senderElement = e.OriginalSource as FrameworkElement;
                var selectedFrameworkElement = senderElement?.DataContext as TaskControlItem;
                if (selectedFrameworkElement != null)
                {
                    _lastHoverQuickTaskItem = selectedFrameworkElement;
                    if (!_lastHoverQuickTaskItem.AreOptionsOpen)
                    {
                        _quickTaskItemHoverTimer.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void optionsToggleButton_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                _quickTaskItemHoverTimer.Stop();
                _lastHoverQuickTaskItem = null;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Uses the custom peer unless DisableCustomAutomationPeer is set.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            if (ClientSessionHelper.DisableCustomAutomationPeer)
            {
                return base.OnCreateAutomationPeer();
            }
            else
            {
                return new CustomWindowAutomationPeer(this);
            }
        }

        /// <summary>
        /// Reopens the tabs saved by Control_CloseSession, in TabIndex order: entries with TabIndex
        /// 2, 0 and 1 open as 0, 1, 2. Each entry's ExtraDetails become the page parameters, and
        /// entries without a XAML page name are skipped.
        /// </summary>
        private void RestoreSessionWorkspace()
        {
            try
            {
                var sessionWorkSpace = UserSettingsHelper.GetSessionWorkspaceSettings(this.CurrentSession);
                if (sessionWorkSpace != null && sessionWorkSpace.Any())
                {
                    // OrderBy is stable, so entries with equal TabIndex keep their stored order.
                    var workSpaceSettings = sessionWorkSpace.OrderBy(wS => wS.TabIndex);
                    foreach (var workspace in workSpaceSettings)
                    {
                        var parameters = new Dictionary<string, object>();
                        foreach (KeyValuePair<string, object> kvp in workspace.ExtraDetails)
                        {
                            parameters[kvp.Key] = kvp.Value;
                        }

                        // mark as to ignore selection on Load
                        parameters["System_NoSelectFocusOnLoad"] = true;

                        // Only the branch with files has its own try. An exception while opening a
                        // page without files reaches the outer catch, and the remaining entries
                        // are not opened.
                        if (!String.IsNullOrEmpty(workspace.XAMLPageName))
                        {
                            // open the storageItem in the xaml page
                            if (workspace.FileIDs.Any())
                            {
                                try
                                {
                                    var fileList = new List<FileStorageItem>();
                                    foreach (var fileID in workspace.FileIDs)
                                    {
                                        // IDs equal to OperationsFakeFileID are not loaded, and
                                        // files that load as null are dropped.
                                        if (fileID != ClientPlugins.OperationsFakeFileID)
                                        {
                                            FileStorageItem file = StorageItemHelper.LoadFileStorageItem(this.CurrentSession, fileID);
                                            if (file != null)
                                            {
                                                fileList.Add(file);
                                            }
                                        }
                                    }
                                    // One file goes in as "openStorageItem" and several as
                                    // "openStorageItems". If none loaded, the page still opens
                                    // without a file key. A failure here is reported, and the loop
                                    // moves on to the next entry.
                                    if(fileList.Count == 1)
                                    {
                                        parameters["openStorageItem"] = fileList[0];
                                    }
                                    else if(fileList.Count > 1)
                                    {
                                        parameters["openStorageItems"] = fileList;
                                    }
                                    NavigateToPage(workspace.XAMLPageName, parameters, PageNavigationMode.OpenInTab);
                                }
                                catch (Exception ex)
                                {
                                    PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                }
                            }
                            else
                            {
                                //open the page without a item selected.
                                NavigateToPage(workspace.XAMLPageName, parameters, PageNavigationMode.OpenInTab);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Finds the client page for any element inside a tab by walking up to its RadTabItem.
        /// Returns null when the element is not in a tab.
        /// </summary>
        private IClientPage GetClientPage(DependencyObject dependencyObject)
        {
            var parentTabItem = UIHelper.GetParentByType<RadTabItem>(dependencyObject);
            return (parentTabItem?.Content as Frame)?.Content as IClientPage;
        }
#endregion

        #region Events received from Client Pages

        /// <summary>
        /// Last step of closing a tab. It unhooks itself, clears the frame's and the tab's content
        /// so the tab no longer holds the page, removes the tab, and shows the home page once the
        /// last tab is gone.
        /// </summary>
        private void newTabItem_Closed(object sender, EventArgs e)
        {
            try
            {
                var closedTabItem = sender as CloseableRadTabItem;
                if (closedTabItem != null)
                {
                    closedTabItem.Closed -= this.newTabItem_Closed;
                    if (closedTabItem.Content is Frame innerFrame)
                    {
                        innerFrame.Content = null;
                        closedTabItem.Content = null;
                    }

                    this.mainTabControl.Items.Remove(closedTabItem);

                    if (mainTabControl.Items.Count == 0)
                    {
                        UIHelper.IsHomePageVisible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closing handler for a tab: the page can veto unless a forced close is running. On
        /// approval, the page's AfterPageClosed runs and tool windows close, then this handler and
        /// the frame's Navigating handler are unhooked. A tab whose content is not a client page
        /// closes without being asked.
        /// </summary>
        private void newTabItem_CloseTab(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                var closedTabItem = sender as CloseableRadTabItem;
                if (closedTabItem != null)
                {
                    if ((closedTabItem.Content as Frame)?.Content is IClientPage tabPage)
                    {
                        if (!IsForceCloseTabsActive && !tabPage.BeforePageClosed(false))
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            tabPage.AfterPageClosed();
                            CloseOpenFileToolWindows();
                        }
                    }

                    if (!e.Cancel)
                    {
                        closedTabItem.Closing -= this.newTabItem_CloseTab;

                        if (closedTabItem.Content is Frame frame)
                        {
                            frame.Navigating -= this.newFrame_Navigating;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs only for a frame's first navigation, because it unhooks itself and the failure
        /// handler at the start. RemoveBackEntry drops the journal entry, leaving no page to go
        /// back to.
        /// </summary>
        private void newFrame_Navigated(object sender, NavigationEventArgs e)
        {
            try
            {
                if (sender is Frame completedNavFrame)
                {
                    completedNavFrame.Navigated -= this.newFrame_Navigated;
                    completedNavFrame.NavigationFailed -= this.newFrame_NavigationFailed;
                    completedNavFrame.RemoveBackEntry();
                }

                if (e.Content is Page)
                {
                    var navigatedContent = e.Content as Page;
                    var optionalInterface = navigatedContent as IClientPage;
                    if (optionalInterface != null)
                    {
                        var parentTabItem = (sender as Frame)?.Parent;

                        if (parentTabItem is CloseableRadTabItem closeableRadTabItem)
                        {
                            // The header is a multi-binding of Title, IconImage and IsFileTemplate
                            // through the detailsToViewModelConverter resource, while Title and
                            // SelectedTabBrush are bound directly. The Icon is copied once and
                            // does not follow later changes.
                            var binding = new Binding("Title") { Source = optionalInterface as Page };
                            var multiBind = new MultiBinding()
                            {
                                Converter = (IMultiValueConverter)this.FindResource("detailsToViewModelConverter"),
                                Bindings =
                                {
                                    new Binding("Title") {Source =optionalInterface},
                                    new Binding("IconImage") {Source =optionalInterface},
                                    new Binding("IsFileTemplate") {Source =optionalInterface}
                                }
                            };
                            closeableRadTabItem.SetBinding(HeaderedContentControl.HeaderProperty, multiBind);
                            closeableRadTabItem.SetBinding(CloseableRadTabItem.TitleProperty, binding);
                            var selectedTabBinding = new Binding("SelectedTabBrush") { Source = optionalInterface as Page };
                            closeableRadTabItem.SetBinding(CloseableRadTabItem.SelectedItemBrushProperty, selectedTabBinding);
                            closeableRadTabItem.Icon = optionalInterface.IconImage;
                        }

                        // Checks access for the current user. An allowed page gets
                        // InitialiseBeforeShow with the navigation's parameters, or an empty
                        // dictionary when none were passed. A denied page is replaced by the
                        // access-denied page in the same tab.
                        if (optionalInterface.CanUserAccess(CurrentSession.CurrentUser))
                        {
                            var context = new Dictionary<string, object>();
                            if (e.ExtraData is Dictionary<string, object>)
                            {
                                context = e.ExtraData as Dictionary<string, object>;
                            }
                            optionalInterface.InitialiseBeforeShow(this, context);

                            if (!context.ContainsKey("System_NoSelectFocusOnLoad"))
                            {
                                // Mark the tab as focused again, in case there
                                // was a series of redirects which changed the
                                // focus in the mean time (i.e. by displaying
                                // the properties chooser).
                                if (parentTabItem is CloseableRadTabItem tabItem)
                                {
                                    // Selected now and again once pending work has run, and then
                                    // the page is focused. Tabs restored with
                                    // System_NoSelectFocusOnLoad skip all of this.
                                    tabItem.IsSelected = true;
                                    this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                    {
                                        // Select the tab, render the page first.
                                        tabItem.IsSelected = true;

                                        if (navigatedContent is Page pageObject)
                                        {
                                            pageObject.Focus();
                                        }
                                    }));
                                }
                            }
                        }
                        else
                        {
                            this.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/AccessDeniedPage.xaml", PageNavigationMode.ReplaceCurrent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Keeps each tab on its current page. Journal navigations (back, forward and refresh) are
        /// cancelled, while new navigations go through.
        /// </summary>
        private void newFrame_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Back || e.NavigationMode == NavigationMode.Forward || e.NavigationMode == NavigationMode.Refresh)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Unhooks itself and reports the failure, including the exception message when there is
        /// one. It renames the tab to the failed-load text and marks the failure handled so the
        /// frame does not rethrow it.
        /// </summary>
        private void newFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (sender is Frame failedNavFrame)
            {
                failedNavFrame.NavigationFailed -= this.newFrame_NavigationFailed;
            }

            // Display an error message indicating the navigation failed.
            if (e.Exception != null)
            {
                var ex = ClientUserException.FailedToNavigateToThePageRequestedWithException(e.Exception, e.Exception.Message);
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            else
            {
                var ex = ClientUserException.FailedToNavigateToPageRequested();
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }

            // Mark the tab as 'not loaded'.
            var parentTabItem = ((sender as Frame)?.Parent);
            if (parentTabItem is CloseableRadTabItem tabItem)
            {
#pragma warning disable S1264
                tabItem.Header = Globalization.Shared.FailedToLoadPage;
                tabItem.Title = Globalization.Shared.FailedToLoadPage;
#pragma warning restore S1264
            }

            e.Handled = true;
        }

        /// <summary>
        /// Runs once per frame, since it unhooks itself. It turns on layout rounding for the page,
        /// calls InitialiseAfterShow only if the user may access the page, and starts the one-time
        /// object preload after the first page loaded this way.
        /// </summary>
        private void newFrame_LoadCompleted(object sender, NavigationEventArgs e)
        {
            try
            {
                if (sender is Frame completedNavFrame)
                {
                    completedNavFrame.LoadCompleted -= this.newFrame_LoadCompleted;
                }

                if (e.Content is Page)
                {
                    var completedLoadContent = e.Content as IClientPage;
                    if (completedLoadContent != null)
                    {
                        var frameworkElement = completedLoadContent as FrameworkElement;
                        if (frameworkElement != null)
                        {
                            frameworkElement.UseLayoutRounding = true;
                        }

                        if (completedLoadContent.CanUserAccess(CurrentSession.CurrentUser))
                        {
                            completedLoadContent.InitialiseAfterShow();
                        }

                        if (this._preloadRequired)
                        {
                            this._preloadRequired = false;
                            this.StartObjectPreload();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }


        #endregion
        #region CONTROL EVENTS

        /// <summary>
        /// Moves the window by the thumb's drag offset: dragging 15 px right and 5 px down adds 15
        /// to Left and 5 to Top.
        /// </summary>
        private void Thumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            this.Top += e.VerticalChange;
            this.Left += e.HorizontalChange;
        }

        #region Logout

        /// <summary>
        /// Enabled only while a user is logged in.
        /// </summary>
        private void Logout_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if(CurrentSession?.CurrentUser != null)
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// The window closes even when logout throws, and closing then runs Window_Closing.
        /// </summary>
        private void Logout_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ServiceBase.Logout();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            this.Close();
        }

        #endregion

        /// <summary>
        /// Handles single-item changes only. The tab being left loses focus and tool windows close.
        /// The newly selected page gets OnFocus once the dispatcher has finished the selection
        /// change.
        /// </summary>
        private void mainTabControl_SelectionChanged(object sender, RadSelectionChangedEventArgs e)
        {
            try
            {
                if (e.RemovedItems.Count == 1 && e.RemovedItems[0] is RadTabItem removedTab)
                {
                    // there should be one removed item
                    Frame removedFrame = removedTab.Content as Frame;
                    if (removedFrame?.Content is IClientPage oldClientPage)
                    {
                        oldClientPage.AfterPageLostFocus();
                    }

                    CloseOpenFileToolWindows();
                }

                if (e.AddedItems.Count == 1 && e.AddedItems[0] is RadTabItem addedTab)
                {
                    var addedFrame = addedTab.Content;
                    if (addedFrame is Frame frame && frame.Content is IClientPage)
                    {
                        this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            if ((frame.Content as IClientPage) is IClientPage newClientPage)
                            {
                                newClientPage.OnFocus();
                            }
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
        #region FORM EVENTS

        #region Close Client and Save User Settings

        /// <summary>
        /// A false result from Control_CloseSession cancels the close, so the window and its
        /// remaining tabs stay open.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!this.Control_CloseSession(false))
                {
                    e.Cancel = true;
                    return;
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
        #endregion
        #region Window State and Size

        /// <summary>
        /// Tells every page, home included, about the state change. The state is stored only when
        /// not minimized, so the setting read by the constructor never comes from a minimized
        /// window.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            try
            {
                if ((this.homePageFrame?.Content as IClientPage) != null)
                {
                    ((IClientPage)this.homePageFrame.Content).AfterWindowStateChanged();
                }    

                //pages
                foreach (RadTabItem tabItem in this.mainTabControl.Items)
                {
                    var tabPage = (tabItem?.Content as Frame)?.Content as IClientPage;
                    tabPage?.AfterWindowStateChanged();
                }

                if (this.WindowState != WindowState.Minimized)
                {
                    //settings
                    CurrentSession.SetLocalUserSetting("System_WindowState", this.WindowState.ToString());
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Refreshes CanExecute for maximize, minimize and restore, which depend on
                // WindowState.
                CommandManager.InvalidateRequerySuggested();
            }
        }
        #endregion
        #endregion
        #region Open or Close Popups
        /// <summary>
        /// Builds a new menu on each click. It always offers the notification list, plus either the
        /// pulses related to the current file or the general pulse browser when no file, or only a
        /// client page, has focus.
        /// </summary>
        private void pulseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PelneRex.Resonance.ClientFramework.Converters.FileTypeToImageSourceConverter fileTypeToIconConverter = new PelneRex.Resonance.ClientFramework.Converters.FileTypeToImageSourceConverter();

                var pulseMenu = new ContextMenu();
                pulseMenu.Items.Add(new MenuItem { Header = Globalization.Shared.ViewPulseNotificationsWithEllipsis, Command = ResonanceCommands.ViewNotificationPulseMessages, Icon = new Image { Height = 20, Source = new BitmapImage(new Uri("/PelneRex.Client;component/images/pulse_64.png", UriKind.RelativeOrAbsolute)) } });


                var context = this.GetCurrentFileContext();
                if (context != null && context.TypeName != "ClientPage")
                {
                    string name = context.Name;
                    // Long names are cut to 20 characters: a 25-character name keeps its first 17
                    // characters and gains "...".
                    if (name.Length > 20)
                    {
                        name = name.Substring(0, 17) + "...";
                    }

                    pulseMenu.Items.Add(new MenuItem { Header = String.Format(Globalization.Shared.ViewPulsesRelatedToWithFormat, name) , Command = ResonanceCommands.OpenPulseMessageBrowser, Icon = new Image { Height = 20, Source = (ImageSource)fileTypeToIconConverter.Convert(context.TypeName, typeof(ImageSource), null, null) } });
                }
                else
                {
                    pulseMenu.Items.Add(new MenuItem { Header = Globalization.Shared.OpenPulseBrowserWithEllipsis, Command = ResonanceCommands.OpenPulseMessageBrowser, Icon = new Image { Height = 20, Source = new BitmapImage(new Uri("/PelneRex.Client;component/images/window_64.png", UriKind.RelativeOrAbsolute)) } });
                }

                pulseMenu.PlacementTarget = pulseButton;
                pulseMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                pulseMenu.IsOpen = true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
        #region QUICK ACCESS SECTION

        /// <summary>
        /// Opens one specific option of a tile and closes the popup. Unlike the primary button, it
        /// does not record a recent navigation.
        /// </summary>
        private void quickNavOptionButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var senderElement = e.OriginalSource as FrameworkElement;
                var selectedFrameworkElement = senderElement?.DataContext as TaskControlOption;
                if (selectedFrameworkElement != null)
                {
                    ClientPluginHelper.OpenTask(this, selectedFrameworkElement);
                    quickAccessPopup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A tile without a primary option does nothing on click. The tile's ID is recorded in
        /// RecentNavigations before the option opens, so it shows in the recent group the next time
        /// the popup opens.
        /// </summary>
        private void quickNavPrimaryOptionButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var senderElement = sender as Button;
                if ((senderElement?.DataContext as TaskControlItem)?.PrimaryOption != null)
                {
                    var selectedFrameworkElement = senderElement.DataContext as TaskControlItem;
                    CurrentSession.RecentNavigations.Add(selectedFrameworkElement.ID);
                    ClientPluginHelper.OpenTask(this, selectedFrameworkElement.PrimaryOption);
                    quickAccessPopup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                QuickAccessSearchText = string.Empty;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion
        #region OTHER BUTTONS

        private void supportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The support URL comes from cluster configuration. A missing URL, or one the
                // browser helper fails to open, is reported as a user error.
                string webUrl = CurrentSession.GetClusterConfigValueOrDefault<string>("ApplicationSupportURL");
                if (!String.IsNullOrEmpty(webUrl))
                {
                    if (!UIHelper.OpenURLInBrowser(webUrl))
                    {
                        throw ClientUserException.ConfiguredURLForApplicationSupport();
                    }
                }
                else
                {
                    throw ClientUserException.NoTechnicalSupportWebPageHasBeenDefined();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void applyLicenseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ResonanceCommands.ShowApplyLicenseWindow.Execute(null, this);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void viewHelpButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ViewHelp();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void aboutButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ResonanceCommands.ShowAboutWindow.Execute(null, this);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelAndQuitButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Hovering the popup pauses its auto-hide, and leaving restarts the full 5 seconds. If
        /// either step fails, the popup is hidden.
        /// </summary>
        private void infoPopupGrid_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.IsInfoPopupVisible)
                {
                    this._infoPopupTimer.Stop();
                }
            }
            catch (Exception ex)
            {
                this.IsInfoPopupVisible = false;
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void infoPopupGrid_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.IsInfoPopupVisible)
                {
                    this._infoPopupTimer.Start();
                }
            }
            catch (Exception ex)
            {
                this.IsInfoPopupVisible = false;
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void copyAllErrorMessagesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.RecentErrorMessages?.Any() == true)
                {
                    // Writes one line per message. The 2048 is only the initial capacity.
                    var sb = new StringBuilder(2048);
                    foreach (var line in RecentErrorMessages)
                    {
                        sb.AppendLine(line.GetClipboardText());
                    }
                    Clipboard.SetText(sb.ToString());
                    SetStatusBarText(Globalization.Shared.MessagesCopiedToClipboard);
                }
                else
                {
                    SetStatusBarText(Globalization.Shared.ThereAreNoMessagesToCopiedToClipboard);

                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Copies the single message whose button was clicked, found through the button's
        /// DataContext.
        /// </summary>
        private void copyErrorMessageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var senderElement = e.OriginalSource as FrameworkElement;
                var viewModel = senderElement?.DataContext as RecentErrorMessage;
                if (viewModel != null)
                {
                    Clipboard.SetText(viewModel.GetClipboardText());
                    SetStatusBarText(Globalization.Shared.MessageCopiedToClipboard);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Toggling a tile's options opens them for that tile and closes them on every other tile,
        /// with no hover delay.
        /// </summary>
        private void optionsToggleButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((e.OriginalSource as FrameworkElement)?.DataContext is TaskControlItem)
                {
                    var selectedFrameworkElement = ((FrameworkElement)e.OriginalSource).DataContext as TaskControlItem;
                    foreach (TaskControlItem taskItem in tasksItemsControl.ItemsSource)
                    {
                        taskItem.AreOptionsOpen = (taskItem == selectedFrameworkElement);
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Right-clicking a tab selects it, so commands from its context menu act on that tab.
        /// </summary>
        private void Wrapper_OnMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var targetInfo = UIHelper.GetParentByType<CloseableRadTabItem>((DependencyObject)e.OriginalSource);
                targetInfo.IsSelected = true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void quickAccessExpander_ExpandedChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                Expander expander = sender as Expander;
                if (expander != null)
                {
                    string expanderHeader = expander.Header as string;
                    if (expanderHeader != null)
                    {
                        // Accepts both the literal "Recent" and the localized label as the recent
                        // group.
                        if (String.Equals(expanderHeader, "Recent", StringComparison.InvariantCultureIgnoreCase) || String.Equals(expanderHeader, Globalization.Shared.Recent, StringComparison.InvariantCultureIgnoreCase))
                        {
                            IsQuickAccessRecentItemsExpanded = expander.IsExpanded;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
        #region MAIN TAB IMPLEMENTATION

        private void mainTabControl_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Only dragged tab items are accepted; any other data shows no drop effect.
                if (!e.Data.GetDataPresent(typeof(CloseableRadTabItem))) e.Effects = DragDropEffects.None;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        private void quickAccessPopup_Opened(object sender, EventArgs e)
        {
            try
            {
                // The tile list leaves 235 px for the rest of the popup, counting the window as at
                // least 400 px tall. A 900 px window gives 665, and a 300 px window gives 165.
                var actualHeight = Math.Max(this.ActualHeight, 400);
                this.tasksItemsControl.MaxHeight = actualHeight - 235;
                // Each opening starts with an empty search, which clears the filter and collapses
                // every category except the recent group.
                this.QuickAccessSearchText = string.Empty;

                // Focus is queued at Input priority so it is set after the popup has opened, and
                // typing goes straight into the search box.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.quickAccessSearchTextBox.Focus();
                }), DispatcherPriority.Input);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void navigateToLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement element)
                {
                    if (element.DataContext is FeedItem item && !String.IsNullOrEmpty(item.Link))
                    {
                        // Opens only links starting with "http:" or "https:". The check is
                        // case-sensitive, so "HTTPS:" is ignored. UseShellExecute hands the link
                        // to the system's default handler.
                        if (item.Link.StartsWith("http:") || item.Link.StartsWith("https:"))
                        {
                            ProcessStartInfo start = new ProcessStartInfo
                            {
                                FileName = item.Link,
                                UseShellExecute = true
                            };

                            Process.Start(start);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ContextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is ContextMenu menu && (bool)e.NewValue)
                {
                    // Move the property focus onto the target so bindings can resolve on top command execution.
                    menu.PlacementTarget.Focus();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs the inactivity logout at once, without waiting for the timer.
        /// </summary>
        private void forceInactivityTimeout_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_InactivityLogout();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
