/*
 * Hosts the administration page that lists the session's Web analytics adaptors and lets a user
 * add, delete, save, reload, test and export them. Designer plugins are loaded once per showing
 * into AdaptorDesigners; they fill the add menu and are matched by exact runtime type to the
 * selected adaptor, which puts that designer into pluginTabItem. Routed commands are enabled in
 * CommandBinding_CanExecute and dispatched in CommandBinding_Executed, while the list works on
 * SourceCollection, a copy fetched from the session and written back by SaveChanges. An embedded
 * authentication browser forwards each navigation to the current designer, which can cancel it
 * through an out flag. The dependency properties track that browser's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.AdaptorDesigner;
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs.Administration;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Client.Administration
{
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// Administration page for configuring connections to Web analytics adapters.
    /// </summary>
    [ResonancePlugin(
        "abf9ac30-bced-49de-b3ca-4f9b84e7f8b8",
        Type = "AdminPage",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/AdministrationPages/WebAnalyticsAdminPage.xaml",
        Icon = "/PelneRex.Client;component/images/webstats_64.png",
        TitleKey = "PelneRex.Client.Globalization.Shared.WebAdapters")]
    public partial class WebAnalyticsAdminPage : AdministrationBasePage
    {
        /// <summary>
        /// True while the auth browser is between starting a navigation and finishing it.
        /// authWebBrowser_Navigating sets it, and it is reset by authWebBrowser_Navigated, by a
        /// cancelled navigation, or when the navigating handler throws.
        /// </summary>
        public bool IsAuthBrowserLoading
        {
            get { return (bool)GetValue(IsAuthBrowserLoadingProperty); }
            set { SetValue(IsAuthBrowserLoadingProperty, value); }
        }
        /// <summary>
        /// Backing store for IsAuthBrowserLoading, with a default of false. WPF resolves it by the
        /// registered name, so the string must stay equal to the wrapper property's name.
        /// </summary>
        public static readonly DependencyProperty IsAuthBrowserLoadingProperty = DependencyProperty.Register(
        "IsAuthBrowserLoading", typeof(bool), typeof(WebAnalyticsAdminPage), new PropertyMetadata(false));

        /// <summary>
        /// False at the start of every navigation, on a designer cancel and when the close button
        /// is clicked. It becomes true after a navigation completes without being cancelled, or
        /// when the navigating handler throws, so the browser is not left hidden.
        /// </summary>
        public bool IsAuthBrowserVisible
        {
            get { return (bool)GetValue(IsAuthBrowserVisibleProperty); }
            set { SetValue(IsAuthBrowserVisibleProperty, value); }
        }
        public static readonly DependencyProperty IsAuthBrowserVisibleProperty = DependencyProperty.Register(
        "IsAuthBrowserVisible", typeof(bool), typeof(WebAnalyticsAdminPage), new PropertyMetadata(false));

        /// <summary>
        /// Double.NaN is WPF's Auto value, so after InitializeComponent the info panel and auth
        /// grid size to their layout slot instead of keeping an explicit size.
        /// </summary>
        public WebAnalyticsAdminPage()
        {
            InitializeComponent();
            infoPanel.Height = Double.NaN;
            infoPanel.Width = Double.NaN;
            authGrid.Height = Double.NaN;
            authGrid.Width = Double.NaN;
        }

        /// <summary>
        /// The current adaptors being administrated.
        /// </summary>
        public WebAnalyticsAdaptors CurrentAdaptors
        {
            get
            {
                // Every read re-applies an ascending sort on Name to SourceCollection's view
                // before returning it. If SourceCollection is null or any other collection type,
                // the property returns null.
                if (this.SourceCollection != null &&
                    this.SourceCollection is WebAnalyticsAdaptors)
                {
                    CollectionViewHelper.ApplySorting(this.SourceCollection, "Name", ListSortDirection.Ascending);
                    return (WebAnalyticsAdaptors)this.SourceCollection;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Only a different reference is stored and announced, so assigning the same
                // instance raises no PropertyChanged.
                if (this.SourceCollection != value)
                {
                    this.SourceCollection = value;
                    RaisePropertyChanged("CurrentAdaptors");
                }
            }
        }

        /// <summary>
        /// Filled by InitialisePlugins with one instance per loaded plugin.
        /// adaptorsList_SelectionChanged reuses that single instance for every adaptor of its
        /// ObjectType.
        /// </summary>
        private List<IWebAdaptorDesigner> AdaptorDesigners { get; set; }

        private IWebAdaptor CurrentAdaptor
        {
            get
            {
                if (this.adaptorsList != null && 
                    this.adaptorsList.SelectedItem != null &&
                    this.adaptorsList.SelectedItem is IWebAdaptor)
                {
                    return (IWebAdaptor)this.adaptorsList.SelectedItem;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Selecting noneTabItem does not clear pluginTabItem.Content. This property can therefore
        /// return the last designer shown even while no adaptor is selected, and the auth browser
        /// handlers then still talk to that designer.
        /// </summary>
        private IWebAdaptorDesigner CurrentDesigner
        {
            get
            {
                if (this.pluginTabItem != null && this.pluginTabItem.Content is IWebAdaptorDesigner)
                {
                    return (IWebAdaptorDesigner)this.pluginTabItem.Content;
                }
                else
                {
                    return null;
                }
            }
        }

        public override string AddNewItemButtonToolTip
        {
            get
            {
                return Shared.CreateNewAdapter;
            }
        }

        public override string DeleteItemsButtonToolTip
        {
            get
            {
                return Shared.DeleteSelectedAdapters;
            }
        }

        public override string SaveChangesButtonToolTip
        {
            get
            {
                return Shared.SaveChangesToAdapters;
            }
        }

        /// <summary>
        /// The base page is told that export is available. Whether ExportItem can actually run is
        /// decided in CommandBinding_CanExecute, which needs exactly one selected adaptor.
        /// </summary>
        public override bool IsExportItemVisible => true;

        public static List<string> RequiredSpecificPermissions
        {
            get
            {
                // A new list is built on every read, so a caller changing it does not affect later
                // callers.
                return new List<string>()
                {
                    "Configuration - Web adapters"
                };
            }
        }

        public static string Category
        {
            get
            {
                return Shared.Connectors;
            }
        }

        public override void InitialiseAfterShown()
        {
            try
            {
                // The empty tab is shown first so that no designer is displayed until a selection
                // picks one.
                this.noneTabItem.IsSelected = true;
                // Plugins are loaded before the collection is bound, so the add menu and the
                // designer lookup in adaptorsList_SelectionChanged are ready before any selection
                // happens.
                this.InitialisePlugins();

                // Restores the splitter under the key "WebAnalytics", the same key
                // OnIsClosingChanged saves it under.
                ApplyGridSplitterPosition("WebAnalytics", topRowDefinition, bottomRowDefinition);

                // Grab collection.
                if (this.CurrentAdaptors == null)
                {
                    this.Refresh();
                }
                else
                {
                    // An existing collection is rebound as it stands rather than fetched again, so
                    // edits not yet saved are kept.
                    this.adaptorsList.ItemsSource = this.CurrentAdaptors;
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped in a page-specific exception and thrown to the caller. The
                // UI event handlers below instead report errors through HandleUIException.
                throw AdministrationPagePelneRexException.FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown(ex);
            }
        }
        protected override void OnIsClosingChanged()
        {
            try
            {
                // The hosted designer learns of the closing state before the page saves its layout
                // and releases the browser.
                if (this.pluginTabItem != null && this.pluginTabItem.Content is IWebAdaptorDesigner)
                {
                    (this.pluginTabItem.Content as IWebAdaptorDesigner).IsClosing = this.IsClosing;
                }
                SaveGridSplitterPosition("WebAnalytics", mainGrid, topRowDefinition, bottomRowDefinition);
                // Releases the WebView2 control behind the auth browser once closing is signalled.
                authWebBrowser.DisposeWebView2();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
        public override bool SaveChanges()
        {
            try
            {
                // The session validates the whole collection. Any single issue blocks the save and
                // is listed in the dialog below.
                var issues = new List<string>();

                issues.AddRange(
                    this.CurrentSession.SessionObjects.CollectionValidationIssues(this.CurrentAdaptors));

                if (issues.Count == 0)
                {
                    // Captured before saving because the collection is replaced by a new copy
                    // afterwards. The selection is restored by matching ID, not by reference.
                    var currentItem = this.adaptorsList.SelectedItem as IWebAdaptor;

                    Mouse.OverrideCursor = Cursors.Wait;
                    // A null result means nothing was committed, so false is returned and the
                    // collection and selection stay as they were.
                    var result = this.CurrentSession.UpdateObjectCollection(this.CurrentAdaptors);

                    // Did we commit?
                    if (result != null)
                    {                        
                        // After a commit the page switches to a fresh copy from the session, so it
                        // holds the persisted state rather than the edited instances.
                        this.CurrentAdaptors = (WebAnalyticsAdaptors)this.CurrentSession.GetObjectCollectionCopy(typeof(WebAnalyticsAdaptors));
                        this.adaptorsList.ItemsSource = this.CurrentAdaptors;

                        var collectionView = CollectionViewSource.GetDefaultView(this.CurrentAdaptors);
                        // Example: if the adaptor with ID 7 was selected, the adaptor with ID 7 in
                        // the new copy becomes the view's current item. With no default view or no
                        // previous selection, the selection is cleared instead.
                        if (collectionView != null && currentItem != null)
                        {
                            var matchedItem = this.CurrentAdaptors.Where(adaptor => adaptor.ID == currentItem.ID).FirstOrDefault();
                            if (matchedItem != null)
                            {
                                collectionView.MoveCurrentTo(matchedItem);
                            }
                        }
                        else
                        {
                            this.adaptorsList.SelectedItem = null;
                        }

                        UIHelper.SetStatusBarText(Shared.ChangesToAdaptersHaveBeenSaved);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    RPDialog.Show(
                        Shared.ValidationIssues,
                        Shared.OneOrMoreOfAdaptersCannotBeSavedDueToFollowingIssuesWithColon,
                        issues,
                        Shared.PleaseCorrectTheseIssuesBeforeTryingAgain,
                        MessageBoxButton.OK, 
                        false,
                        null,
                        MessageBoxImage.Information,
                        null);

                    return false;
                }
            }
            catch(UserException)
            {
                // A UserException is rethrown unchanged so its message reaches the user. Anything
                // else is wrapped as a save failure.
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToSaveChangesToAdapters(ex);
            }
            finally
            {
                // Runs on every path, including the validation path where the wait cursor was
                // never set.
                Mouse.OverrideCursor = null;
            }
        }

        public override void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
            try
            {
                // Only the "fileRollForwardComplete" key holding a Guid is acted on. Every other
                // parameter is ignored.
                if (parameters != null &&
                    parameters.ContainsKey("fileRollForwardComplete") &&
                parameters["fileRollForwardComplete"] is Guid)
                {
                    // If the updated version is the same ID as our version control ID, then do a refresh:
                    var fileRollForwardComplete = (Guid)parameters["fileRollForwardComplete"];
                    // With no collection loaded, the null-conditional gives a null Guid?, the
                    // comparison is false, and no refresh happens.
                    if (fileRollForwardComplete == this.CurrentAdaptors?.VersionControlID)
                    {
                        this.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToHandleBroadcastedParameters(ex);
            }
        }

        /// <summary>
        /// Gives a designer-created adaptor a name not already used in the collection, adds it, and
        /// makes it current. Example: a designer whose DisplayName is "X" produces a name based on
        /// "New X adapter".
        /// </summary>
        private void AddNewAdaptor(string adaptorName, IWebAdaptor newAdaptor)
        {
            try
            {
                if (newAdaptor != null)
                {
                    // Get a unique name:
                    var uniqueName = CollectionHelper.GetUniqueName(
                        String.Format("New {0} adapter", adaptorName),
                        this.CurrentAdaptors,
                        true);

                    newAdaptor.Name = uniqueName;

                    // Becomes the current item of the collection's default view, the same view
                    // SaveChanges uses to restore the selection.
                    this.CurrentAdaptors.Add(newAdaptor);
                    var collectionView = CollectionViewSource.GetDefaultView(this.CurrentAdaptors);
                    if (collectionView != null)
                    {
                        collectionView.MoveCurrentTo(newAdaptor);
                    }

                    this.adaptorsList.ScrollIntoView(newAdaptor);
                }
                else
                {
                    throw AdministrationPagePelneRexException.AdapterProvidedIsNull();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToAddNewAdapter(ex);
            }
        }

        private void InitialisePlugins()
        {
            try
            {
                // The list is created once and cleared on each call, so every showing of the page
                // replaces the designers instead of adding duplicates.
                if (this.AdaptorDesigners == null)
                {
                    this.AdaptorDesigners = new List<IWebAdaptorDesigner>();
                }

                Mouse.OverrideCursor = Cursors.Wait;
                this.AdaptorDesigners.Clear();

                // Get the plugins for this page.
                var plugins = ClientPluginHelper.GetPlugins(
                    this.CurrentSession,
                    "WebAdaptorDesigner");

                // Load the plugins
                foreach (var info in plugins)
                {
                    // A plugin that loads as null is skipped and gets no menu entry.
                    var designer = ClientPluginHelper.LoadPlugin<IWebAdaptorDesigner>(info);
                    if (designer != null)
                    {
                        designer.PageHost = this.PageHost;
                        AdaptorDesigners.Add(designer);
                    }
                }

                // The shared menu resource is emptied and rebuilt, so entries from an earlier call
                // are not repeated.
                var addNewAdaptorContextMenu = (ContextMenu)Resources["addContextMenu"];
                addNewAdaptorContextMenu.Items.Clear();

                // Fill in the menu
                var designers = AdaptorDesigners.OrderBy(designer => designer.DisplayName);
                foreach (var designer in designers)
                {
                    MenuItem menuItem = new MenuItem();
                    menuItem.Icon = new Image { Source = new BitmapImage(new Uri(designer.Icon, UriKind.RelativeOrAbsolute)), Height = 20 };
                    menuItem.Header = String.Format(Shared.AddNewAdapterWithFormat, designer.DisplayName);
                    menuItem.Command = AdministrationCommands.AddNewItem;
                    menuItem.CommandParameter = designer.ObjectType;
                    // AddNewItem is routed to the list, so the page's command bindings handle
                    // clicks on menu entries.
                    menuItem.CommandTarget = adaptorsList;

                    addNewAdaptorContextMenu.Items.Add(menuItem);
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToLoadWebAdaptersDesignerPlugins(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
        public override void Refresh()
        {
            try
            {
                // When CheckForChanges returns false, nothing is reloaded and the current edits
                // remain. The finally block still resets the cursor.
                if (!this.CheckForChanges())
                {
                    return;
                }

                Mouse.OverrideCursor = Cursors.Wait;
                // Replaces the collection with a fresh session copy, so any unsaved edits are
                // dropped. Clearing the selection then shows the empty tab.
                this.CurrentAdaptors = (WebAnalyticsAdaptors)this.CurrentSession.GetObjectCollectionCopy(typeof(WebAnalyticsAdaptors));
                this.adaptorsList.ItemsSource = this.CurrentAdaptors;
                this.adaptorsList.SelectedItem = null;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToRefreshPage(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// The command runs in two stages. With no parameter, as from the toolbar button, the add
        /// menu opens at the mouse. Each menu entry then re-issues the command with a designer's
        /// Type.
        /// </summary>
        public void Control_AddNewItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Parameter == null)
                {
                    var addNewAdaptorContextMenu = (ContextMenu)Resources["addContextMenu"];
                    if (addNewAdaptorContextMenu != null)
                    {
                        // Show context menu now.
                        addNewAdaptorContextMenu.PlacementTarget = (UIElement)e.Source;
                        addNewAdaptorContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                        addNewAdaptorContextMenu.IsOpen = true;
                    }
                }
                else
                {
                    var item = e.Parameter;

                    // A parameter that is not a Type is ignored.
                    if (item is Type)
                    {
                        var selectedType = item as Type;
                        // The first designer whose ObjectType equals the chosen Type builds the
                        // new object.
                        var selectedDesigner = this.AdaptorDesigners.Where(designer => designer.ObjectType == selectedType).FirstOrDefault();
                        if (selectedDesigner != null)
                        {
                            var newObject = selectedDesigner.CreateNewObjectInstance();

                            var newObjectAsAdapter = newObject as IWebAdaptor;
                            if (newObjectAsAdapter != null)
                            {
                                this.AddNewAdaptor(selectedDesigner.DisplayName, newObjectAsAdapter);
                            }
                            else
                            {
                                throw AdministrationPageUserException.SelectedAdapterTypeCouldntBeCreated();
                            }
                        }
                        else
                        {
                            throw AdministrationPageUserException.NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated();
                        }
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPageUserException.FailedToCreateNewAdapter(ex);
            }
        }

        private void Control_DeleteItems()
        {
            try
            {
                // The selection is copied first because removing items from Objects changes
                // SelectedItems while the loop is running.
                var adaptersToDelete = this.adaptorsList.SelectedItems
                    .Cast<IWebAdaptor>()
                    .Select(adaptor => adaptor)
                    .ToList();
                foreach (var adapter in adaptersToDelete)
                {
                    // An adaptor added since the last load has never been persisted, so it is
                    // simply dropped. Others are only marked Deleted, so UpdateObjectCollection
                    // receives them at the next save.
                    if (adapter.PersistanceState == ePersistanceState.Added)
                    {
                        this.CurrentAdaptors.Objects.Remove(adapter);
                    }
                    else
                    {
                        adapter.PersistanceState = ePersistanceState.Deleted;
                    }
                }

                this.adaptorsList.SelectedItem = null;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException
                    .FailedToDeleteSelectedAdapters(ex);
            }
        }

        private void Control_TestAdapter(IWebAdaptor adapter)
        {
            try
            {
                // The test is described by the adaptor's ID and the WebAdapters collection type.
                var testDefinition = new ConnectivityTestDefinition
                {
                    Name = String.Format(Shared.TestAdapterConnectivityWithFormat, adapter.Name),
                    Description = String.Format(Shared.TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForAdapterWithFormat, adapter.Name),
                    ObjectID = adapter.ID,
                    ObjectType = CollectionType.WebAdapters
                };
                // The job is submitted under the collection's VersionControlID. If that ID has no
                // value, .Value throws, and the error is wrapped as a failure to start the test.
                this.CurrentSession.ClientJobService.SubmitJob(this.CurrentAdaptors.VersionControlID.Value,
                    testDefinition, true, true, null, false, true);
            }
            catch (Exception ex)
            {
                throw AdministrationPageUserException.FailedToStartConnectivityTestForSelectedAdapter(ex);
            }
        }

        private void Control_ShowAuthBrowser(string url)
        {
            try
            {
                // A null or empty URL does nothing. Otherwise Navigate starts the navigating and
                // navigated handlers below.
                if (String.IsNullOrEmpty(url) == false)
                {
                    // We may need to clean the browser cache before showing this.
                    if (this.CurrentDesigner != null)
                    {
                        // Cookies are deleted before navigating only when the hosted designer asks
                        // for a clean cache.
                        if (this.CurrentDesigner.CleanAuthWebBrowserCache)
                        {
                            Mouse.OverrideCursor = Cursors.Wait;
                            DeleteCacheHelper.DeleteIECookies();
                        }
                    }

                    authWebBrowser.Navigate(url);
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPageUserException.FailedToShowBrowserForAuthentication(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void Control_ExportConfigurationItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog msgBox = new System.Windows.Forms.FolderBrowserDialog();
                msgBox.UseDescriptionForTitle = true;
                msgBox.Description = "Choose the folder to which to save the exported file";
                // The using block disposes the dialog. Nothing happens unless the user confirms
                // with OK and a non-empty folder is chosen.
                using (var folderBrowserDialog = msgBox)
                {
                    var dialogResult = folderBrowserDialog.ShowDialog();

                    if (dialogResult == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
                    {
                        var webAdapter = this.adaptorsList.SelectedItem as IWebAdaptor;

                        // The export covers only the selected item and only when it is an
                        // IWebAdaptor.
                        if (webAdapter != null) {
                            var folderPath = folderBrowserDialog.SelectedPath;

                            var definition = new ConfigurationItemExportDefinition<WebAnalyticsAdaptors>
                            {
                                Name = "Export Web adapter",
                                Description = "Export Web adapter to selected folder: [" + folderPath + "]",
                                ItemID = webAdapter.ID,
                                ItemName = webAdapter.Name,
                                ItemType = "Web adapter",
                                Folder = folderPath
                            };

                            // An invalid definition is not submitted. The dialog lists its
                            // validation lines, or shows a generic message when there are none.
                            if (!definition.IsValid)
                            {
                                var lines = UIHelper.GetAsLines(definition.ValidationIssues);
                                if (lines.Length > 0)
                                {
                                    RPDialog.Show(
                                        Shared.ExportValidation,
                                        String.Format(Shared.ExportCannotBeCreatedDueToFollowingWithFormat, lines),
                                        MessageBoxButton.OK,
                                        false,
                                        null,
                                        MessageBoxImage.Information,
                                        null);
                                }
                                else
                                {
                                    RPDialog.Show(
                                        Shared.ExportValidation,
                                        Shared.ExportCannotBeCreatedAsItIsNotValid,
                                        MessageBoxButton.OK,
                                        false,
                                        null,
                                        MessageBoxImage.Information,
                                        null);
                                }
                            }
                            else
                            {
                                // The job's view model is cast to set the folder it reports. The
                                // audit entry is recorded only after submission succeeds.
                                var jobViewModel = (ConfigurationItemExportJobViewModel)this.CurrentSession.ClientJobService.SubmitJob(definition.ID,
                                    definition, true, true, null, false, true);
                                jobViewModel.ExportFolderPath = definition.Folder;

                                this.CurrentSession.AddAuditItem(new AuditItemObjectExecution(definition, "Export", definition.JobType));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike SaveChanges, export errors are shown to the user and never thrown to the
                // caller.
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // CanExecute starts as false, so any command not matched here stays disabled. Add,
                // commit and reload are always allowed.
                if (e.Command == AdministrationCommands.AddNewItem ||
                    e.Command == AdministrationCommands.CommitChanges ||
                    e.Command == AdministrationCommands.ReloadItems)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    // Delete is enabled as soon as at least one adaptor is selected.
                    if (this.adaptorsList.SelectedItems.Count > 0)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == AdministrationCommands.ShowAuthBrowser &&
                    e.Parameter is string)
                {
                    // Requiring a string parameter matches the (string) cast in
                    // CommandBinding_Executed.
                    e.CanExecute = true;
                }
                else if (e.Command == AdministrationCommands.ExportItem &&
                    this.adaptorsList.SelectedItems.Count == 1)
                {
                    // Export is allowed only for exactly one selected adaptor, matching the single
                    // SelectedItem that export uses.
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem)
                {
                    this.Control_AddNewItem(e);
                }
                else if (e.Command == AdministrationCommands.CommitChanges)
                {
                    // The bool result of SaveChanges is not used here. Failures, including
                    // rethrown UserExceptions, go to HandleUIException below.
                    this.SaveChanges();
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {                    
                    this.Refresh();
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    this.Control_DeleteItems();
                }
                else if (e.Command == AdministrationCommands.ShowAuthBrowser)
                {
                    this.Control_ShowAuthBrowser((string)e.Parameter);
                }
                else if (e.Command == AdministrationCommands.ExportItem)
                {
                    this.Control_ExportConfigurationItem(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Shows above the designer that the selected adaptor comes from a plugin that is no longer loaded
        /// (ClientPluginHelper.IsItemPluginDeprecated); null clears the notice.
        /// </summary>
        private void UpdateSelectedItemDeprecation(IWebAdaptor adaptor)
        {
            bool isDeprecated = adaptor != null && ClientPluginHelper.IsItemPluginDeprecated(this.CurrentSession, adaptor.GetType());
            this.deprecatedPluginBorder.Child = isDeprecated
                ? new TextBlock { Text = $"The plugin of {adaptor.Name} is no longer supported.", Margin = new Thickness(4) }
                : null;
            // Collapsed, not Hidden, so the border takes no layout space when there is no notice.
            this.deprecatedPluginBorder.Visibility = isDeprecated ? Visibility.Visible : Visibility.Collapsed;
        }

        private void adaptorsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The notice is cleared before the try block, so a multi-selection or a failing lookup
            // never leaves the previous adaptor's notice on screen.
            this.UpdateSelectedItemDeprecation(null);
            try
            {
                // A designer is shown only for exactly one selected adaptor. No selection or
                // several selections show the empty tab.
                if (adaptorsList.SelectedItems.Count == 1 &&
                    this.adaptorsList.SelectedItem is IWebAdaptor)
                {
                    var currentAdapter = (IWebAdaptor)this.adaptorsList.SelectedItem;
                    // The match is by exact runtime type, so an adaptor whose type is only derived
                    // from a designer's ObjectType gets no designer.
                    var designer = this.AdaptorDesigners.Where(d => d.ObjectType == currentAdapter.GetType()).FirstOrDefault();
                    this.UpdateSelectedItemDeprecation(currentAdapter);
                    if (designer != null)
                    {
                        // The shared designer instance becomes the tab's content and replaces
                        // whatever designer was there before.
                        this.pluginTabItem.Content = designer;
                        this.pluginTabItem.IsSelected = true;
                    }
                    else
                    {
                        this.noneTabItem.IsSelected = true;
                    }
                }
                else
                {
                    this.noneTabItem.IsSelected = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }


        }

        private void ContextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // When the add menu opens, keyboard focus moves to the element it was opened from.
                if ((Boolean)e.NewValue == true)
                {
                    ((ContextMenu)sender).PlacementTarget.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void testButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the single selected item is tested. A missing selection or an adaptor
                // without test support raises a user message instead.
                var currentAdapter = this.adaptorsList.SelectedItem as IWebAdaptor;
                if (currentAdapter != null)
                {
                    if (currentAdapter.IsConnectivityTestSupported)
                    {
                        Control_TestAdapter(currentAdapter);
                    }
                    else
                    {
                        throw AdministrationPageUserException.ThisAdapterDoesNotSupportTestingConnectivity();
                    }
                }
                else
                {
                    throw AdministrationPageUserException.PleaseChooseAdapterToTestConnectivity();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void clearRefreshAuthBrowser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // Deletes the cookies and then reloads the current page, so the site is asked for
                // authentication again.
                DeleteCacheHelper.DeleteIECookies();
                authWebBrowser.Refresh(false);
                UIHelper.SetStatusBarText(Shared.WebBrowserCacheHasBeenCleared);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void closeAuthBrowser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The browser is hidden and emptied before the designer is told it closed.
                this.IsAuthBrowserVisible = false;
                this.authWebBrowser.Clear();

                if (this.CurrentDesigner != null)
                {
                    this.CurrentDesigner.OnAuthWebBrowserClosed();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void authWebBrowser_Navigating(object sender, WebViewNavigatingCancelEventArgs e)
        {
            try
            {
                // The automatic about:blank step is cancelled and changes no state, so the loading
                // and visible flags stay as they are.
                if (e.Url != null && e.Url == "about:blank")
                {
                    // When you start browsing you are automatically navigated
                    // to about:blank. There's no need to process this here.
                    e.Cancel = true;
                }
                else
                {
                    // Each real navigation hides the browser and shows loading until the navigated
                    // handler runs.
                    this.IsAuthBrowserVisible = false;
                    this.IsAuthBrowserLoading = true;

                    if (this.CurrentDesigner != null)
                    {
                        Boolean navigationCancelled = false;
                        if (!String.IsNullOrEmpty(e.Url))
                        {
                            // The designer is given the target as a Uri, or null when the URL is
                            // empty, and can cancel through the out flag.
                            this.CurrentDesigner.OnAuthWebBrowserNavigating(new Uri(e.Url, UriKind.RelativeOrAbsolute), out navigationCancelled);
                        }
                        else
                        {
                            this.CurrentDesigner.OnAuthWebBrowserNavigating(null, out navigationCancelled);
                        }
                        e.Cancel = navigationCancelled;
                        // A cancelled navigation never reaches the navigated handler, so both
                        // flags are reset here and the browser is emptied.
                        if (navigationCancelled)
                        {
                            this.IsAuthBrowserVisible = false;
                            this.IsAuthBrowserLoading = false;
                            this.authWebBrowser.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the browser is shown and loading stops, so the page is not left in a
                // loading state.
                this.IsAuthBrowserVisible = true;
                this.IsAuthBrowserLoading = false;
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void authWebBrowser_Navigated(object sender, EventArgs e)
        {
            try
            {
                this.IsAuthBrowserVisible = true;
                this.IsAuthBrowserLoading = false;

                if (this.CurrentDesigner != null)
                {
                    Boolean navigationCancelled = false;
                    // The designer receives the browser's current Source and can still reject it.
                    // A rejection hides and empties the browser, while loading stays false.
                    this.CurrentDesigner.OnAuthWebBrowserNavigated(
                        this.authWebBrowser.Source,
                        out navigationCancelled);
                    if (navigationCancelled)
                    {
                        this.IsAuthBrowserVisible = false;
                        this.authWebBrowser.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
