/*
 * Hosts the administration area. A background worker loads the session's configuration collections
 * while the wait overlay names each step. On completion, each admin-page plugin type is checked
 * through its public static properties (enablement, database mode, permissions, cluster access),
 * and the plugins that pass fill a grouped, sorted navigation list. Selecting a node asks the open
 * sub-page whether it may be left, then navigates the inner frame. The frame's Navigated handler
 * sets up the toolbar and calls the sub-page's InitialiseBeforeShown, and LoadCompleted then calls
 * InitialiseAfterShown. Session, user and permission change events re-check access, and closing
 * the page warns about configuration collections with unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.TenantTemplate;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Security;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Interaction logic for AdministrationPage.xaml
    /// </summary>
    [ResonancePlugin(
    "595a4aaf-471d-49d8-b1d8-0251b74fabf4",
    IsAdministrationRequired = true,
    XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Pages/AdministrationPage.xaml",
    Type = "ClientPage")]
    public partial class AdministrationPage : ClientPage
    {
        #region Page Properties

        /// <summary>
        /// Filled on the worker thread by StorageItemHelper.GetRootFolders and handed to the search
        /// toolbox once the worker completes.
        /// </summary>
        private ObservableCollection<FolderStorageItem> RootFolders { get; set; }
        private DatabaseTableCollection DatabaseTables { get; set; }
        /// <summary>
        /// Obtained through GetObjectCollectionCopy instead of GetObjectCollection; only this
        /// collection and the managed lists are loaded that way in DoWork.
        /// </summary>
        private DataflowTemplateDefinitions OutputDefinitionsCopy { get; set; }
        private DatabaseKeys DatabaseKeys { get; set; }
        private ResolutionLevels ResolutionLevels { get; set; }

        /// <summary>
        /// Filled at the end of DoWork and read once in the completion handler, whose finally block
        /// clears it and sets it to null. A later run therefore starts with no stale plugin list,
        /// and a null value means DoWork never reached its last step.
        /// </summary>
        private List<PluginInfo> AdminPagePlugins { get; set; }

        #endregion

        /// <summary>
        /// Created and wired in InitialiseBeforeShow and started in InitialiseAfterShow.
        /// AfterNavigateTo checks its IsBusy flag to decide whether it can select a node now or
        /// must leave that to the completion handler.
        /// </summary>
        private BackgroundWorker _mInitialisationWorker;
        /// <summary>
        /// Set when the user declines to leave a sub-page with unsaved changes. The posted
        /// reselection of the old node raises one more SelectionChanged, and the handler swallows
        /// that event and clears this flag.
        /// </summary>
        private bool _mIgnoreNextItemChange = false;
        /// <summary>
        /// Shared by InitialiseAfterShow, ClientPage_Loaded and ClientPage_Unloaded. The session,
        /// user and permission handlers are attached only while this is false, and detached only
        /// while it is true, so they are never doubled.
        /// </summary>
        private bool _eventsRegistered = false;

        public AdministrationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the worker thread. Before each load, the overlay text is set through
        /// Dispatcher.Invoke at Send priority because waitOverlay belongs to the UI thread. Invoke
        /// blocks until the text is set, so the message is in place before the matching load
        /// starts. Only some results are kept in fields; the other calls are made for the session
        /// and their return values are ignored. An exception here skips the remaining steps and
        /// reaches the completion handler as e.Error.
        /// </summary>
        void initialisationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingDatabaseTablescolumns;
            }));
            DatabaseTables = (DatabaseTableCollection)CurrentSession.GetObjectCollection(typeof(DatabaseTableCollection), false);

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingDatabaseKeys;
            }));
            DatabaseKeys = (DatabaseKeys)CurrentSession.GetObjectCollection(typeof(DatabaseKeys), false);

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingJoins;
            }));
            CurrentSession.GetObjectCollection(typeof(TableJoinList), false);

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingResolutionLevels;
            }));
            ResolutionLevels = (ResolutionLevels)CurrentSession.GetObjectCollection(typeof(ResolutionLevels), false);

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingFtpLocations;
            }));
            CurrentSession.GetObjectCollection(typeof(FTPLocations), false);

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingFolders;
            }));
            RootFolders = StorageItemHelper.GetRootFolders(CurrentSession);

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingChannels;
            }));
            CurrentSession.GetObjectCollection(typeof(Channels), false);

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingWebAdapters;
            }));
            CurrentSession.GetObjectCollection(typeof(WebAnalyticsAdaptors), false);

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingAudienceDefinitions;
            }));
            OutputDefinitionsCopy = (DataflowTemplateDefinitions)CurrentSession.GetObjectCollectionCopy(typeof(DataflowTemplateDefinitions));

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingValueLists;
            }));
            CurrentSession.GetObjectCollectionCopy(typeof(ManagedLists));

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingDocumentDefinitions;
            }));
            CurrentSession.GetObjectCollection(typeof(DocumentOfferHistoryDefinitions), false);

            waitOverlay.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                waitOverlay.Text = Client.Globalization.Shared.InitializingDocumentDatabaseDefinitions;
            }));
            CurrentSession.GetObjectCollection(typeof(DocumentDatabaseDefinitions), false);

            // Asks the session for plugins of the "AdminPage" type only. Each entry carries the
            // assembly name, qualified type name, title, icon and XAML file used to build a
            // navigation node.
            AdminPagePlugins = CurrentSession.SessionObjects
                .GetPlugins(new List<string>() { "AdminPage" });
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so
        /// controls can be touched directly. The finally block always restores the cursor and hides
        /// the overlay, including on the early return for a worker error.
        /// </summary>
        void initialisationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // A failure anywhere in DoWork lands here. It is reported as a configuration-page
                // initialisation failure, and no navigation list or search toolbox is set up.
                if (e.Error != null)
                {
                    PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ClientPelneRexException.FailedToInitializeConfigurationPage(e.Error), "UI Policy");
                    return;
                }

                ObservableCollection<AdminTreeViewItem> navNodes = new ObservableCollection<AdminTreeViewItem>();

                // AdminPagePlugins is null when GetPlugins was never reached. In that case the
                // list is still bound, just empty.
                if (AdminPagePlugins != null)
                {
                    foreach (var adminPagePlugin in AdminPagePlugins)
                    {
                        // Each plugin is evaluated inside its own try, so a plugin whose type or
                        // properties fail is reported by name and the remaining plugins still
                        // load.
                        try
                        {
                            bool add = false;
                            // Type.GetType returns null when the assembly-qualified name cannot be
                            // resolved. In that case add stays false and the plugin is skipped
                            // without any message.
                            Type type = Type.GetType(Assembly.CreateQualifiedName(adminPagePlugin.AssemblyName, adminPagePlugin.QualifiedName));
                            if (type != null)
                            {
                                // DeclaredOnly restricts this to public static properties declared
                                // on the plugin type itself, so a property defined only on a base
                                // class is not found and its default applies.
                                var staticProperties = type.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);
                                if (staticProperties != null)
                                {
                                    // Evaluate whether client has enough permissions to see this page.
                                    bool pageEnabled = true;
                                    // A plugin with no IsPageEnabled property is treated as
                                    // enabled. When the property exists, its value is cast to
                                    // bool, and a non-bool value throws into the per-plugin catch.
                                    var pageEnabledProperty = staticProperties.Where(property => property.Name.Equals("IsPageEnabled")).FirstOrDefault();
                                    if (pageEnabledProperty != null)
                                    {
                                        pageEnabled = (bool)(pageEnabledProperty.GetValue(type, null));
                                    }
                                    else
                                    {
                                        pageEnabled = true;
                                    }

                                    if (pageEnabled)
                                    {
                                        bool supportedDatabaseMode = false;
                                        var databaseModePageProperty = staticProperties.Where(property => property.Name.Equals("SupportedDatabaseModes")).FirstOrDefault();

                                        if (databaseModePageProperty != null)
                                        {
                                            // The value must be a List<ClientDatabaseMode>; a
                                            // different type or a null list throws and is reported
                                            // by the per-plugin catch.
                                            List<ClientDatabaseMode> supportedModes = (List<ClientDatabaseMode>)(databaseModePageProperty.GetValue(type, null));
                                            if (supportedModes.Contains(CurrentSession.ClientSummary.DatabaseMode))
                                            {
                                                supportedDatabaseMode = true;
                                            }
                                        }
                                        else
                                        {
                                            // If the plugin has no SupportedDatabaseModes property it will still display.
                                            supportedDatabaseMode = true;
                                        }

                                        if (supportedDatabaseMode)
                                        {
                                            // Holding the Administration permission admits the
                                            // page without looking at RequiredSpecificPermissions
                                            // or RequiresAllPermissions. The cluster check below
                                            // still applies.
                                            if (CurrentUser.HasPermission(PulsePermissions.Administration))
                                            {
                                                add = true;
                                            }
                                            else
                                            {
                                                // For a user without the Administration permission,
                                                // a plugin that does not declare
                                                // RequiredSpecificPermissions is never added.
                                                PropertyInfo requiredPermissions = staticProperties.Where(property => property.Name.Equals("RequiredSpecificPermissions")).FirstOrDefault();
                                                PropertyInfo requiresAll = staticProperties.Where(property => property.Name.Equals("RequiresAllPermissions")).FirstOrDefault();
                                                if (requiredPermissions != null)
                                                {
                                                    List<string> permissionsToCheck = (List<string>)(requiredPermissions.GetValue(type, null));
                                                    // When RequiresAllPermissions is absent, every
                                                    // listed permission is required.
                                                    bool All = true;
                                                    if (requiresAll != null)
                                                    {
                                                        All = (bool)(requiresAll.GetValue(type, null));
                                                    }

                                                    // Example: the list is [A, B] and the user holds
                                                    // only A. With All true, HasAllPermissions fails and
                                                    // the else-if is blocked by !All, so the page is
                                                    // hidden. With RequiresAllPermissions false,
                                                    // HasAnyPermissions succeeds and the page is added.
                                                    if (CurrentUser.HasAllPermissions(permissionsToCheck) && All)
                                                    {
                                                        add = true;
                                                    }
                                                    else if (CurrentUser.HasAnyPermissions(permissionsToCheck) && !All)
                                                    {
                                                        add = true;
                                                    }
                                                }
                                            }

                                            if (add == true)
                                            {
                                                // Check if cluster access is needed.
                                                PropertyInfo clusterAccess = staticProperties.Where(property => property.Name.Equals("IsClusterAdmin")).FirstOrDefault();
                                                // A plugin marked IsClusterAdmin true replaces the
                                                // earlier result with the user's cluster-admin flag,
                                                // even for users holding the Administration
                                                // permission.
                                                if (clusterAccess != null && (bool)(clusterAccess.GetValue(type, null)) == true)
                                                {
                                                    add = CurrentUser.IsClusterAdmin;
                                                }
                                            }
                                        }
                                    }
                                }
                                // add reaches true only when the type resolved and every check
                                // above passed.
                                if (add)
                                {
                                    string pluginCategory = null;
                                    // A missing, null or empty Category puts the node in the
                                    // localised General group.
                                    var pluginCategoryProperty = staticProperties.Where(property => property != null && (property.Name?.Equals("Category") ?? false)).FirstOrDefault();
                                    if (pluginCategoryProperty != null)
                                    {
                                        pluginCategory = (string)pluginCategoryProperty.GetValue(type, null);
                                    }
                                    if (string.IsNullOrEmpty(pluginCategory))
                                    {
                                        pluginCategory = Client.Globalization.Shared.General;
                                    }

                                    // Destination holds the plugin's XAML pack URI. The selection
                                    // handler later passes it to the frame as a Uri, and
                                    // NavigateToAdminNodeFromParams matches against its ending.
                                    navNodes.Add(new AdminTreeViewItem() { Title = adminPagePlugin.Title, Destination = adminPagePlugin.XAMLFileName, Icon = adminPagePlugin.Icon, Category = pluginCategory });
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            var failedToLoad = PagePelneRexException.FailedToLoadTheConfigurationPagePlugin(ex, adminPagePlugin.QualifiedName);
                            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(failedToLoad, "UI Policy");
                        }
                    }
                }

                // Configure the category on the UI.
                ICollectionView navView = CollectionViewSource.GetDefaultView(navNodes);
                // Grouping is set on the collection's default view. The list binds to that same
                // view once navNodes becomes its ItemsSource, so the Category headers appear
                // there.
                if (navView.CanGroup)
                {
                    navView.GroupDescriptions.Clear();
                    navView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                }

                // Sort the list by category, then by title.
                CollectionViewHelper.ApplySorting(navNodes, new List<System.ComponentModel.SortDescription>()
                {
                    new System.ComponentModel.SortDescription("Category", ListSortDirection.Ascending),
                    new System.ComponentModel.SortDescription("Title", ListSortDirection.Ascending)
                });
                // Assigned only after grouping and sorting are configured.
                // NavigateToAdminNodeFromParams depends on this assignment, because it does
                // nothing unless ItemsSource is an ObservableCollection of nodes.
                navigationList.ItemsSource = navNodes;

                // Limits the folder search to these item type names, using the root folders loaded
                // by the worker.
                searchToolbox.Initialise(CurrentSession, XamlFilename, RootFolders, new List<string>()
                {
                   "Attribute",
                   "Selection Rule",
                   "Export Template",
                   "Metric",
                   "Audience",
                   "Wiki Page",
                   "Asset",
                   "Smart Asset",
                   "Dashboard"
                });
                searchToolbox.StartSearch();

                //
                // Check if there are any parameters requesting a specific node be opened.
                //
                NavigateToAdminNodeFromParams(Parameters);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Runs whether the list was built or not, so the plugin list is released after
                // every run.
                if (AdminPagePlugins != null)
                {
                    AdminPagePlugins.Clear();
                    AdminPagePlugins = null;
                }

                Mouse.OverrideCursor = null;
                HideLoadingScreen();
            }
        }

        #region Events

        /// <summary>
        /// Recognises only the "selectAdminNode" argument with the string value
        /// "outputConfiguration". It selects the first node whose Destination ends with
        /// DataflowDefinitionsAdminPage.xaml by setting IsSelected. Other values, a missing node or
        /// a list that is not yet bound are ignored. Errors are wrapped and rethrown for the caller
        /// to report.
        /// </summary>
        private void NavigateToAdminNodeFromParams(Dictionary<string, object> arguments)
        {
            try
            {
                // Before the worker has finished, ItemsSource is not yet the node collection, so
                // this test fails quietly. The completion handler repeats the call with Parameters
                // after binding the list.
                if (arguments.ContainsKey("selectAdminNode") && arguments["selectAdminNode"] is string && navigationList.ItemsSource is ObservableCollection<AdminTreeViewItem>)
                {
                    ObservableCollection<AdminTreeViewItem> oldNodes = (ObservableCollection<AdminTreeViewItem>)navigationList.ItemsSource;
                    string toSelect = (string)arguments["selectAdminNode"];
                    if (toSelect == "outputConfiguration")
                    {
                        var configNode = oldNodes.Where(node => node.Destination.EndsWith("DataflowDefinitionsAdminPage.xaml")).FirstOrDefault();
                        if (configNode != null)
                        {
                            configNode.IsSelected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToNavigateToTheSpecifiedAdministrationNode(ex);
            }
        }

        public override string IconImage
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/altimages/config_128.png";
            }
        }

        public override Brush SelectedTabBrush
        {
            get
            {
                return (Brush)FindResource("ManagementCategoryBrush");
            }
        }

        public override string XamlFilename
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/Pages/AdministrationPage.xaml";
            }
        }

        public override string ContextualHelpPageName
        {
            get
            {
                return PelneRex.Shared.Help.HelpUrls.Configuration;
            }
        }

        /// <summary>
        /// Also called by CheckCurrentUserAccess whenever the session, the user or the user's
        /// permissions change.
        /// </summary>
        public override bool CanUserAccess(User user)
        {
            return PermissionHelper.HasUserAnyAdminAccess(user);
        }

        /// <summary>
        /// Must run before InitialiseAfterShow, which starts the worker created here. Both toolbar
        /// buttons are revealed by the same FileSystemImportAndExport permission, and neither is
        /// hidden again here when the permission is absent.
        /// </summary>
        protected override void InitialiseBeforeShow()
        {
            // Determine user rights.
            if (CurrentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport) == true)
            {
                importExportButton.Visibility = Visibility.Visible;
            }
            if (CurrentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport) == true)
            {
                tenantTemplateButton.Visibility = Visibility.Visible;
            }

            // A new worker is created on each call, with the completion handler attached before
            // DoWork.
            _mInitialisationWorker = new BackgroundWorker();
            _mInitialisationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(initialisationWorker_RunWorkerCompleted);
            _mInitialisationWorker.DoWork += new DoWorkEventHandler(initialisationWorker_DoWork);
        }

        /// <summary>
        /// Attaches the change handlers unless Loaded already did, then shows the overlay and
        /// starts loading. If starting fails, the overlay is hidden again before the wrapped
        /// exception propagates, so the page is not left blocked.
        /// </summary>
        public override void InitialiseAfterShow()
        {
            try
            {
                if (!_eventsRegistered)
                {
                    CurrentSession.PropertyChanged += new PropertyChangedEventHandler(CurrentSession_PropertyChanged);
                    CurrentSession.CurrentUser.PropertyChanged += new PropertyChangedEventHandler(CurrentSession_PropertyChanged);
                    CurrentSession.CurrentUser.Permissions.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(CurrentUserPermissions_CollectionChanged);
                    _eventsRegistered = true;
                }

                //
                // Initialise the Folder Search Toolbox.
                //
                searchToolbox.CurrentSession = CurrentSession;

                ShowLoadingScreen();
                // RunWorkerAsync throws if this worker is already running; that path goes through
                // the catch below.
                _mInitialisationWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                HideLoadingScreen();
                throw ClientPelneRexException.FailedToInitializeConfigurationPage(ex);
            }
        }

        /// <summary>
        /// Uses the arguments passed with this navigation. While the worker is still busy, node
        /// selection is left to the completion handler, which reads Parameters instead.
        /// </summary>
        public override void AfterNavigateTo(string sourcePageTitle, string fullPath, Dictionary<string, object> arguments)
        {
            try
            {
                //
                // Check if there are any parameters requesting a specific node be opened.
                //
                if (_mInitialisationWorker.IsBusy == false)
                {
                    NavigateToAdminNodeFromParams(arguments);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reacts only to the setting that shows all file types in the search toolbox. The flag is
        /// reapplied, the search is restarted and the folder tree is reset in that order.
        /// </summary>
        public override void OnUserSettingChanged(string settingName)
        {
            try
            {
                base.OnUserSettingChanged(settingName);

                if (settingName == "System_SearchToolBoxShowAllFileTypes")
                {
                    searchToolbox.AreAllFileTypesVisible = CurrentSession.GetUserSettingValue<bool>("System_SearchToolBoxShowAllFileTypes");
                    searchToolbox.StartSearch();
                    searchToolbox.ResetFolderTree();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Parameters are forwarded only when the frame currently holds an IAdministrationPage.
        /// </summary>
        public override void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
            try
            {
                var subControl = (adminPageFrame.Content as IAdministrationPage);
                if (subControl != null)
                {
                    subControl.OnBroadcastParameters(parameters);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// When the current user no longer passes CanUserAccess, the current tab is replaced with
        /// the access-denied page. Failures are wrapped and rethrown to the event handlers below,
        /// which report them.
        /// </summary>
        private void CheckCurrentUserAccess()
        {
            try
            {
                if (this.CanUserAccess(this.CurrentUser) == false)
                {
                    this.PageHost.NavigateToPage("pack://application:,,,/PelneRex.Client;component/Pages/AccessDeniedPage.xaml", PageNavigationMode.OpenInCurrentTab);
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCheckIfTheCurrentUserCanStillAccessConfiguration(ex);
            }
        }

        /// <summary>
        /// Any change to the user's permission collection triggers an access re-check, whatever the
        /// change was.
        /// </summary>
        void CurrentUserPermissions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                this.CheckCurrentUserAccess();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Shared by the session and the current user, so a change to any property of either
        /// triggers an access re-check.
        /// </summary>
        private void CurrentSession_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                this.CheckCurrentUserAccess();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Returns whether the page may close. With recovery storage it closes at once without any
        /// checks. Otherwise the open sub-page can veto through CheckForChanges. Every node whose
        /// InnerCollection is not Unchanged is then listed in an OK/Cancel prompt. Example: two
        /// changed nodes, "Lists" and "Channels", produce two indented lines in the message, and
        /// choosing Cancel returns false.
        /// </summary>
        public override bool BeforePageClosed(bool useRecoveryStorage)
        {
            try
            {
                if (useRecoveryStorage)
                {
                    return true;
                }
                
                var currentPage = (this.adminPageFrame.Content as IAdministrationPage);
                // Sub-pages with RetainsChanges set skip this check and are judged only by their
                // node's collection state below.
                if (currentPage != null && currentPage.RetainsChanges == false)
                {
                    if (currentPage.CheckForChanges() == false)
                    {
                        return false;
                    }
                }

                bool proceed = true;

                StringBuilder changedPages = new StringBuilder(128);
                var navNodes = navigationList.ItemsSource as ObservableCollection<AdminTreeViewItem>;
                if (navNodes != null)
                {
                    foreach (var node in navNodes)
                    {
                        bool hasChanges = false;

                        // Nodes without an InnerCollection never count as changed.
                        if (node.InnerCollection != null && node.InnerCollection.PersistanceState != ePersistanceState.Unchanged)
                        {
                            hasChanges = true;
                        }

                        if (hasChanges)
                        {
                            changedPages.AppendLine($"  {node.Title}");
                        }
                    }
                }

                if (changedPages.Length > 0)
                {
                    if (RPDialog.Show(
                        Client.Globalization.Shared.DiscardChanges,
                        string.Format(Client.Globalization.Shared.ThereAreUnsavedChangesInFollowingConfigurationPages0ifYouContinueYouWillLoseTheseChangesWithFormat, changedPages),
                        MessageBoxButton.OKCancel, false, null, MessageBoxImage.Information, null) == MessageBoxResult.Cancel)
                    {
                        // Don't navigate away from the page if they cancel.
                        proceed = false;
                    }
                }

                // BeforeClosed runs only when closing goes ahead. Its errors are reported but do
                // not stop the close.
                if (proceed)
                {
                    var currentFrame = (this.adminPageFrame.Content as IAdministrationPage);
                    if (currentFrame != null)
                    {
                        try
                        {
                            currentFrame.BeforeClosed();
                        }
                        catch (Exception ex)
                        {
                            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }
                    }
                }

                return proceed;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved(ex);
            }
        }

        /// <summary>
        /// Errors are reported instead of thrown, so callers such as InitialiseAfterShow can keep
        /// running.
        /// </summary>
        private void ShowLoadingScreen()
        {
            try
            {
                waitOverlay.IsWaiting = true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void HideLoadingScreen()
        {
            try
            {
                waitOverlay.IsWaiting = false;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the file info window on its history tab, owned by the main window.
        /// </summary>
        private void Control_ViewStorageItemHistory(FileStorageItem file)
        {
            try
            {
                ViewFileInfoWindowParameter parameter = new ViewFileInfoWindowParameter()
                {
                    File = file,
                    ViewTabName = "history"
                };
                ResonanceCommands.ViewFileInfoWindow.Execute(parameter, Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Null when the frame is missing or holds something other than an IAdministrationPage. The
        /// dialog handlers use this to refresh the open sub-page.
        /// </summary>
        private IAdministrationPage CurrentPage
        {
            get
            {
                var page = this.adminPageFrame?.Content as IAdministrationPage;
                if (page != null)
                {
                    return page;
                }
                return null;
            }
        }

        /// <summary>
        /// Order matters. The open sub-page may first refuse to be left. Only then are the info
        /// grid hidden, the previous sub-page's extra toolbar buttons removed and BeforeClosed
        /// called, and the frame navigates last. A node without a Destination only hides the info
        /// grid and clears the extra buttons.
        /// </summary>
        void navigationList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                if (_mIgnoreNextItemChange)
                {
                    // This was triggered when the user navigated in a way that promtped them
                    // with saving changes, and they said 'no'. Change back the selected item
                    // in the tree and then stop changing if.
                    _mIgnoreNextItemChange = false;
                    return;
                }

                object oldItem = null;
                // Only the first removed and the first added item are used.
                if (e.RemovedItems.Count > 0)
                {
                    oldItem = e.RemovedItems[0];
                }

                object newItem = null;
                if (e.AddedItems.Count > 0)
                {
                    newItem = e.AddedItems[0];
                }

                var currentPage = (this.adminPageFrame.Content as IAdministrationPage);
                if (currentPage != null && currentPage.RetainsChanges == false)
                {
                    if (currentPage.CheckForChanges() == false)
                    {
                        _mIgnoreNextItemChange = true;
                        // Reselecting the old node is posted at Normal priority so it runs after
                        // the current selection change finishes. The SelectionChanged it raises is
                        // swallowed through _mIgnoreNextItemChange.
                        this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                            () =>
                            {
                                var selectedItem = oldItem as AdminTreeViewItem;
                                if (selectedItem != null)
                                {
                                    selectedItem.IsSelected = true;
                                }
                            }));
                        return;
                    }
                }

                infoGrid.Visibility = Visibility.Collapsed;

                // Buttons added by adminPageFrame_Navigated are recognised by their
                // "additionalButton" name prefix. ToList copies them first so the toolbar's items
                // are not changed while being enumerated.
                var buttonFaders = mainToolbar.Items
                    .Cast<object>().Where(button => button as Button != null && ((Button)button).Name.StartsWith("additionalButton"))
                    .Select(button => (Button)button).ToList();
                foreach (var b in buttonFaders)
                {
                    mainToolbar.Items.Remove(b);
                }

                var tv = newItem as AdminTreeViewItem;

                if (tv?.Destination != null)
                {
                    // Save the "parent" of the tree view so we can navigate to it.
                    AdminFrameExtraData extraData = new AdminFrameExtraData()
                    {
                        ParentTreeViewItem = tv,
                        SourceCollection = tv.InnerCollection
                    };

                    // Notify current editing page that it needs to exit somehow.
                    var currentFrame = (this.adminPageFrame.Content as IAdministrationPage);
                    if (currentFrame != null)
                    {
                        try
                        {
                            currentFrame.BeforeClosed();
                        }
                        catch (Exception ex)
                        {
                            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }
                    }

                    adminPageFrame.Navigate(new Uri(tv.Destination), extraData);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void adminPageFrame_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            try
            {
                // Removes the newest journal entry on every navigation, so the frame does not
                // build up back history of previous sub-pages.
                adminPageFrame.NavigationService.RemoveBackEntry();

                var newPage = e.Content as IAdministrationPage;
                if (newPage != null)
                {
                    // Show the admintool bar buttons that are appropriate for this page.
                    if (newPage.SupportsBulkSave == true)
                    {
                        saveChangesButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        saveChangesButton.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    addNewItemButton.Visibility = newPage.IsAddVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    deleteItemsButton.Visibility = newPage.IsDeleteVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    reloadItemsButton.Visibility = newPage.IsReloadVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    fileHistoryButton.Visibility = newPage.IsFileHistoryVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    // The separator is shown when either the add button or the delete button is
                    // shown.
                    toolbarSeparator.Visibility = newPage.IsAddVisible || newPage.IsDeleteVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    exportItemButton.Visibility = newPage.IsExportItemVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    addNewItemButton.ToolTip = newPage.AddNewItemButtonToolTip;
                    deleteItemsButton.ToolTip = newPage.DeleteItemsButtonToolTip;
                    saveChangesButton.ToolTip = newPage.SaveChangesButtonToolTip;
                    reloadItemsButton.ToolTip = newPage.ReloadButtonToolTip;

                    var customButtons = newPage.AdditionalButtons;
                    if (customButtons != null && customButtons.Count > 0)
                    {
                        int index = 0;
                        foreach (var b in customButtons)
                        {
                            // The "additionalButton" prefix is what lets
                            // navigationList_SelectionChanged find and remove these buttons on the
                            // next navigation.
                            b.Name = $"additionalButton{index}";
                            b.Style = (Style)FindResource("ToolbarButton");
                            mainToolbar.Items.Add(b);
                        }
                    }

                    // The extra data is present when navigation came from the list. Without it,
                    // the sub-page is initialised with no source collection or parent node.
                    var extraData = e.ExtraData as AdminFrameExtraData;
                    if (extraData != null)
                    {
                        newPage.InitialiseBeforeShown(this.PageHost, extraData.SourceCollection, extraData.ParentTreeViewItem);
                    }
                    else
                    {
                        newPage.InitialiseBeforeShown(this.PageHost, null);
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Raised after Navigated, so a sub-page always gets InitialiseBeforeShown before
        /// InitialiseAfterShown.
        /// </summary>
        private void adminPageFrame_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            try
            {
                // Notify new page it can now display its contents.
                var newPage = e.Content as IAdministrationPage;
                if (newPage != null)
                {
                    // Enable layout rounding on the admin pages.
                    var newPageElement = newPage as FrameworkElement;
                    if (newPageElement != null)
                    {
                        newPageElement.UseLayoutRounding = true;
                    }

                    newPage.InitialiseAfterShown();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Each time a tree node expands, its children are sorted by Name in ascending order.
        /// </summary>
        private void navigationTree_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                var treeViewItem = e.OriginalSource as TreeViewItem;
                if (treeViewItem != null)
                {
                    CollectionViewHelper.ApplySorting(treeViewItem.ItemsSource, "Name", ListSortDirection.Ascending);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        /// <summary>
        /// CanExecute stays at its default of false unless the command is ViewStorageItemHistory
        /// and its parameter is a FileStorageItem whose TypeName is not "Databases", compared
        /// case-insensitively.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.ViewStorageItemHistory)
                {
                    var file = e.Parameter as FileStorageItem;
                    if (file != null && !file.TypeName.Equals("Databases", StringComparison.InvariantCultureIgnoreCase))
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The cast relies on CanExecute, which enables this command only for
                // FileStorageItem parameters.
                if (e.Command == ResonanceCommands.ViewStorageItemHistory)
                {
                    this.Control_ViewStorageItemHistory((FileStorageItem)e.Parameter);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The dialog is modal and opens on the administration folder. The open sub-page is
        /// refreshed however the dialog was closed, since collections may have been imported.
        /// </summary>
        private void importExportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dialog = new PelneRex.Resonance.ClientFramework.Storage.StorageItemDialog(CurrentSession, Storage.StorageItemDialog.StorageItemDialogMode.ManageFileSystem)
                {
                    IsInAdminMode = true,
                    InitialFolderID = PelneRex.Shared.SessionStorage.CollectionPersistence.AdministrationFolderID,
                    Owner = Application.Current.MainWindow,
                    Title = Client.Globalization.Shared.ImportAndExportConfigurationCollections
                };
                dialog.ShowDialog();

                CurrentPage?.Refresh();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Like the import/export dialog, this is modal, and the open sub-page is refreshed after
        /// it closes.
        /// </summary>
        private void tenantTemplatesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dialog = new TenantTemplateDialog(CurrentSession)
                {
                    Owner = Application.Current.MainWindow,
                    Title = Client.Globalization.Shared.TenantTemplate
                };
                dialog.ShowDialog();

                CurrentPage?.Refresh();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Attaches the same three handlers as InitialiseAfterShow, guarded by _eventsRegistered so
        /// that only one of the two attaches them.
        /// </summary>
        private void ClientPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Necessary as Loaded can be invoked multiple times during the page lifecycle.
                if (!_eventsRegistered && CurrentSession != null)
                {
                    CurrentSession.PropertyChanged += new PropertyChangedEventHandler(CurrentSession_PropertyChanged);
                    CurrentSession.CurrentUser.PropertyChanged += new PropertyChangedEventHandler(CurrentSession_PropertyChanged);
                    CurrentSession.CurrentUser.Permissions.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(CurrentUserPermissions_CollectionChanged);
                    _eventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ClientPage_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Necessary as Unloaded can be invoked multiple times during the page lifecycle.
                if (_eventsRegistered && CurrentSession != null)
                {
                    // Removing a new delegate instance works because delegates for the same method
                    // on the same target compare equal. This detaches the handlers attached
                    // earlier.
                    CurrentSession.PropertyChanged -= new PropertyChangedEventHandler(CurrentSession_PropertyChanged);
                    CurrentSession.CurrentUser.PropertyChanged -= new PropertyChangedEventHandler(CurrentSession_PropertyChanged);
                    CurrentSession.CurrentUser.Permissions.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(CurrentUserPermissions_CollectionChanged);
                    _eventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
