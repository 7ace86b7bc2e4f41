/*
 * Edits a subscription group by hosting a plugin-supplied designer control for it. Channels and
 * designer plugin descriptors are loaded in the background. When loading completes, the plugins
 * are instantiated and sorted, search starts, and the page may open or create an item depending on
 * its Parameters. Each time the current item changes, the designer whose object type matches the
 * item is initialised and shown, and the labels and radio buttons are set from the item. To pick
 * an existing external group, the user chooses a channel filtered by the item's delivery method,
 * and a BackgroundWorker fetches that channel's active groups. A request made while a fetch is
 * running is held in _nextChannelID, and a newer request replaces it. Clicking a returned summary
 * copies its ID and name onto the item, together with the linked channel.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.SubscriptionGroupDesigner;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Help;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.ComponentModel.Design;
using PelneRex.Resonance.ClientFramework.Pages;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Client.Pages;

namespace PelneRex.Resonance.Client.Pages
{
    /// <summary>
    /// Interface for editing subscription group.
    /// </summary>
    public partial class SubscriptionGroupDesignerPage : SubscriptionGroupClientPage
    {
        /// <summary>
        /// One row of the create-new chooser list, projected from a designer plugin.
        /// SubscriptionGroupName carries the plugin's SupportedSubscriptionGroupName, which is the
        /// value OnCreateNewItem matches its parameter against.
        /// </summary>
        protected class PluginDesignerInfo
        {
            public string Icon { get; set; }
            public string Name { get; set; }
            public string SubscriptionGroupName { get; set; }
        }

        /// <summary>
        /// Shared by all instances because it is static. CommandBinding_CanExecute enables it only
        /// while the fetch worker is idle, and CommandBinding_Executed runs
        /// StartUpdatingExternalSubGroupListBox for it.
        /// </summary>
        public static RoutedCommand RefreshExternalGroups = new RoutedCommand();

        /// <summary>
        /// Plugin descriptors filled off the UI thread in OnBackgroundInitialisation and turned
        /// into designer objects by InitialisePlugins once initialisation completes.
        /// </summary>
        private List<PluginInfo> _plugins;
        /// <summary>
        /// Designer instances sorted by DisplayName. It stays null until InitialisePlugins runs.
        /// OnCreateNewItem searches it by group name and OnCurrentItemChanged searches it by object
        /// type.
        /// </summary>
        private List<ISubscriptionGroupDesigner> _pluginDesigners;
        /// <summary>
        /// A single worker, so at most one fetch of external groups runs at a time; overlapping
        /// requests go through _nextChannelID instead.
        /// </summary>
        private readonly BackgroundWorker _loadExternalSubGroupsWorker;
        /// <summary>
        /// Channel ID requested while the worker was busy. Only the latest request is kept. While
        /// it is non-null, the completion handler ignores the result it is handed, because that
        /// result belongs to an older channel.
        /// </summary>
        private Guid? _nextChannelID;
        /// <summary>
        /// All channels, loaded in the background; UpdateChannels filters them by the current
        /// item's delivery method.
        /// </summary>
        private Channels _currentChannels;

        private bool _isUsingNewSupported;
        private bool _isUseExistingSupported;
        /// <summary>
        /// Copied from the active designer in OnCurrentItemChanged. When it is false, the item is
        /// forced onto an external group. The setter raises PropertyChanged only when the value
        /// actually changes.
        /// </summary>
        public bool IsUsingNewSupported 
        {
            get
            {
                return _isUsingNewSupported;
            }
            set
            {
                if (_isUsingNewSupported == value)
                {
                    return;
                }
                _isUsingNewSupported = value;
                RaisePropertyChanged("IsUsingNewSupported");
            }
        }
        /// <summary>
        /// Copied from the active designer in OnCurrentItemChanged; the setter raises
        /// PropertyChanged only when the value actually changes.
        /// </summary>
        public bool IsUseExistingSupported 
        {
            get
            {
                return _isUseExistingSupported;
            }
            set
            {
                if (_isUseExistingSupported == value)
                {
                    return;
                }
                _isUseExistingSupported = value;
                RaisePropertyChanged("IsUseExistingSupported");
            }
        }

        public SubscriptionGroupDesignerPage()
        {
            this.InitializeComponent();

            // No item is open yet, so the helper panel shows and the builder stays hidden until
            // OnCurrentItemChanged finds a designer.
            this.IsHelperPanelVisible = true;
            this.builderGrid.Visibility = Visibility.Collapsed;

            this.PageTitle = PelneRex.Client.Globalization.Shared.SubscriptionGroupDesigner;
            this.ItemName = PelneRex.Client.Globalization.Shared.SubscriptionGroup;
            this.ItemTypeName = "Subscription Group";

            // No fetch is pending at start.
            this._nextChannelID = null;
            this._loadExternalSubGroupsWorker = new BackgroundWorker();
            // The handlers are wired once here. DoWork runs on a pool thread, and
            // RunWorkerCompleted returns to the UI thread that started the worker, which is why it
            // may touch controls.
            this._loadExternalSubGroupsWorker.DoWork += LoadExternalSubGroupsWorker_DoWork;
            this._loadExternalSubGroupsWorker.RunWorkerCompleted += LoadExternalSubGroupsWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Fetches the active groups for the channel ID passed as the argument. A non-Guid argument
        /// leaves Result null, which the completion handler reports as a failure.
        /// </summary>
        private void LoadExternalSubGroupsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is Guid)
            {
                e.Result = ConfigurationService.GetActiveSubscriptionGroups((Guid)e.Argument);
            }
        }

        /// <summary>
        /// Shows the fetched list, or starts the queued fetch. Trace: the user picks channel A,
        /// then B while A is loading. B's ID is queued, A's result or error is skipped because
        /// _nextChannelID is set, and the finally block clears the queue and starts B.
        /// </summary>
        private void LoadExternalSubGroupsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (_nextChannelID == null)
                {
                    if (e.Error != null)
                    {
                        // Rethrown so that the catch below shows the failure text on the overlay
                        // and reports it.
                        throw e.Error;
                    }
                    // Any result other than a summary list, including the null left by a non-Guid
                    // argument, is treated as a failure.
                    if (e.Result is List<SubscriptionGroupSummary> list)
                    {
                        this.externalSubGroupWaitOverlay.IsWaiting = false;
                        externalSubGroupListBox.ItemsSource = list;
                        // Sorting is applied to the view of the list after it is assigned,
                        // ordering by Name ascending.
                        CollectionViewHelper.ApplySorting(externalSubGroupListBox.ItemsSource, nameof(SubscriptionGroupSummary.Name), ListSortDirection.Ascending);
                    }
                    else
                    {
                        throw PagePelneRexException.FailedToRetrieveAnyActiveSubscriptionGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                externalSubGroupWaitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.Failed);
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Handling the queued ID is in finally, so the next fetch starts even if showing
                // the previous result threw.
                if (_nextChannelID != null)
                {
                    // The ID is captured and the field cleared before scheduling, so a later
                    // request can queue again while this one runs.
                    var next = _nextChannelID;
                    _nextChannelID = null;
                    // Deferred to ContextIdle and guarded by IsBusy, because RunWorkerAsync throws
                    // if a run has already been started meanwhile. If the worker is busy at that
                    // point, this captured ID is not queued again.
                    base.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
                    {
                        if (!_loadExternalSubGroupsWorker.IsBusy)
                        {
                            // A non-null Guid? boxes to a plain Guid, so the `is Guid` test in
                            // DoWork accepts it.
                            _loadExternalSubGroupsWorker.RunWorkerAsync(next);
                        }
                    }));
                }

                // Makes WPF re-query CanExecute so that RefreshExternalGroups becomes enabled now
                // that the worker has finished.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// The URL for the Icon to use in the tab manager for this sub-page.
        /// </summary>
        public override string IconImage
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/altimages/subscription_groups_128.png";
            }
        }

        /// <summary>
        /// The brush to use in the tab manager for this sub-page when it becomes
        /// the selected tab. It often will make sense for all tabs of the same type
        /// to have the same tab highlight brush (for example, all data transform
        /// tabs having a BlueBrush)
        /// </summary>
        public override System.Windows.Media.Brush SelectedTabBrush
        {
            get
            {
                return (System.Windows.Media.Brush)FindResource("OrchestrationCategoryBrush");
            }
        }

        public override string XamlFilename
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/Pages/SubscriptionGroupDesignerPage.xaml";
            }
        }

        /// <summary>
        /// Access depends on this exact permission string.
        /// </summary>
        public override bool CanUserAccess(PelneRex.Shared.Security.User user)
        {
            return user.HasPermission("Subscription Group - Design");
        }

        public override string ContextualHelpPageName
        {
            get { return HelpUrls.SubscriptionGroupDesigner; }
        }

        /// <summary>
        /// Toolbars are disabled and the overlay shown until OnInitialisationCompleted re-enables
        /// them, or OnInitialisationFailed shows an error.
        /// </summary>
        protected override void OnBeforeInitialisation()
        {
            searchToolbox.IsEnabled = false;
            mainToolbar.IsEnabled = false;
            this.waitOverlay.IsWaiting = true;
        }

        /// <summary>
        /// Status text is posted through the Dispatcher because this runs off the UI thread and the
        /// overlay belongs to the UI thread. Only data is loaded here; controls are set up later in
        /// OnInitialisationCompleted.
        /// </summary>
        protected override void OnBackgroundInitialisation()
        {
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                this.OnInitialisationStatusUpdated(PelneRex.Client.Globalization.Shared.Initializing + " (" + PelneRex.Client.Globalization.Shared.Channels + ")");
            }));
            _currentChannels = (Channels) CurrentSession.GetObjectCollection(typeof(Channels), false);
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                this.OnInitialisationStatusUpdated(PelneRex.Client.Globalization.Shared.Initializing + " (" + PelneRex.Client.Globalization.Shared.Plugins + ")");
            }));
            _plugins = ClientPluginHelper.GetPlugins(CurrentSession, "SubscriptionGroupDesigner");
            // Preloaded here; OnInitialisationCompleted reads it and OnBeforePageClosed writes it
            // back under the same key.
            CurrentSession.PreloadUserSetting("SubscriptionGroupDesignerPage_IsDynamicValidationOn");
        }

        /// <summary>
        /// Routes initialisation progress text to the main wait overlay.
        /// </summary>
        protected override void OnInitialisationStatusUpdated(string newStatus)
        {
            this.waitOverlay.Text = newStatus;
        }

        /// <summary>
        /// Runs after background loading. Plugins are loaded first because the open and create
        /// paths further down rely on _pluginDesigners.
        /// </summary>
        protected override void OnInitialisationCompleted()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                InitialisePlugins();

                // Search results are limited to the "Attribute" and "Selection Rule" types.
                this.searchToolbox.Initialise(CurrentSession, XamlFilename, RootFolders, new List<string> { "Attribute", "Selection Rule" });
                this.searchToolbox.StartSearch();
                this.searchToolbox.IsEnabled = true;

                // Dynamic validation defaults to on when the user has no stored value.
                if (CurrentSession.DoesUserSettingHaveValue("SubscriptionGroupDesignerPage_IsDynamicValidationOn"))
                {
                    this.valIssuesButton.IsUpdatedDynamically = CurrentSession.GetUserSettingValue<bool>("SubscriptionGroupDesignerPage_IsDynamicValidationOn");
                }
                else
                {
                    this.valIssuesButton.IsUpdatedDynamically = true;
                }

                this.waitOverlay.IsWaiting = false;
                this.mainToolbar.IsEnabled = true;

                // Only the first matching parameter is acted on, checked in this order: openItem,
                // createNewItem, openStorageItem.
                if (Parameters.ContainsKey("openItem"))
                {
                    Mouse.OverrideCursor = null;

                    this.Control_OpenItem();
                }
                else if (Parameters.ContainsKey("createNewItem"))
                {
                    Control_ShowCreateNewItemPopup();
                }
                else if (Parameters.ContainsKey("openStorageItem") && Parameters["openStorageItem"] is FileStorageItem)
                {
                    var openItem = Parameters["openStorageItem"] as FileStorageItem;
                    // A loaded object that is not an ISubscriptionGroup makes this cast throw, and
                    // that failure is wrapped as FailedToInitializePage below.
                    var item = (ISubscriptionGroup)CurrentSession.LoadObject(openItem.ID);
                    if (item != null)
                    {
                        this.CurrentItem = item;
                    }
                    else
                    {
                        throw PageUserException.SubscriptionGroupCouldntBeOpened();
                    }
                }
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToInitializePage(ex);
            }
        }

        /// <summary>
        /// The failure text depends on the exception type: a UserException shows its own message,
        /// anything else a generic page-initialisation failure.
        /// </summary>
        protected override void OnInitialisationFailed(Exception ex)
        {
            if (this.waitOverlay != null)
            {
                if (ex is PelneRex.Shared.Exceptions.UserException)
                {
                    this.waitOverlay.ShowFailureMessage(ex.Message);
                }
                else
                {
                    this.waitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.FailedToInitializePage);
                }
            }
        }

        /// <summary>
        /// Builds a new group from the designer whose SupportedSubscriptionGroupName equals the
        /// parameter, ignoring case; the first match wins. saveAfterCreate is always false. If
        /// _pluginDesigners is null, the Where call throws, and that is wrapped like any other
        /// failure.
        /// </summary>
        protected override ISubscriptionGroup OnCreateNewItem(string parameter, out bool saveAfterCreate)
        {
            try
            {
                saveAfterCreate = false;

                if (!string.IsNullOrEmpty(parameter))
                {
                    var pluginDesigner = this._pluginDesigners.Where(pd => pd.SupportedSubscriptionGroupName.Equals(parameter, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                    if (pluginDesigner != null)
                    {
                        var newGroup = pluginDesigner.CreateNewObjectInstance();

                        if (newGroup is ISubscriptionGroup)
                        {
                            // For example, DisplayName "Email" produces the name "New Email
                            // Subscription Group".
                            newGroup.Name = "New " + pluginDesigner.DisplayName + " Subscription Group";

                            return newGroup as ISubscriptionGroup;
                        }
                        else
                        {
                            throw PagePelneRexException.SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly();
                        }
                    }
                    else
                    {
                        throw PageUserException.SubscriptionGroupDesignerPluginCouldNotBeLoaded();
                    }
                }
                else
                {
                    throw PagePelneRexException.NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate();
                }
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToCreateNewSubscriptionGroup(ex);
            }
        }

        /// <summary>
        /// Swaps the hosted designer for the new item. The designer is chosen by exact runtime
        /// type, since Type equality does not match subclasses. Every exception, including user
        /// ones, is wrapped in FailedToHandleCurrentItemChanging.
        /// </summary>
        protected override void OnCurrentItemChanged()
        {
            try
            {
                if (this.CurrentItem != null)
                {
                    var designer = this._pluginDesigners.Where(pd => pd.ObjectType == this.CurrentItem.GetType()).FirstOrDefault();

                    if(designer != null)
                    {
                        // We can't create a new entities unless there is
                        // a current item, so hide the create new entity
                        // stuff once a subscription group has been opened.
                        this.createNewGrid.Visibility = Visibility.Collapsed;

                        // PageHost is assigned before OnInitialise, and the support flags are read
                        // after it, so the designer has initialised before they are copied.
                        designer.PageHost = this.PageHost;
                        designer.OnInitialise(this.CurrentItem);
                        IsUsingNewSupported = designer.IsUsingNewSupported;
                        IsUseExistingSupported = designer.IsUseExistingSupported;

                        this.subGroupUIContentControl.Content = designer;
                        if (!string.IsNullOrEmpty(designer.DisplayName))
                        {
                            this.titleLabel.Content = string.Format(PelneRex.Client.Globalization.Shared.SubscriptionGroupWithFormat, designer.DisplayName);
                        }
                        else
                        {
                            this.titleLabel.Content = PelneRex.Client.Globalization.Shared.SubscriptionGroup;
                        }

                        // A designer-specific SubscriptionGroupLabel replaces the generic
                        // "external subscription group" wording throughout the chooser UI.
                        if (!string.IsNullOrEmpty(CurrentItem.SubscriptionGroupLabel))
                        {
                            useExternalGroupTextBlock.Text = string.Format(PelneRex.Client.Globalization.Shared.UseExistingWithFormat, this.CurrentItem.SubscriptionGroupLabel);
                            externalGroupTextBlock.Text = this.CurrentItem.SubscriptionGroupLabel + ":";
                            chooseSubGroupIDButton.ToolTip = string.Format(PelneRex.Client.Globalization.Shared.ChooseWithFormatAndEllipsis, CurrentItem.SubscriptionGroupLabel);
                            this.chooseGroupTitleTextBlock.Content = string.Format(PelneRex.Client.Globalization.Shared.ChooseWithFormat, this.CurrentItem.SubscriptionGroupLabel);
                            this.chooseGroupSubTitleTextBlock.Text = string.Format(PelneRex.Client.Globalization.Shared.ChooseWithColon, this.CurrentItem.SubscriptionGroupLabel);
                            this.refreshGroupButton.ToolTip = PelneRex.Client.Globalization.Shared.Refresh;
                            useNewGroupTextBlock.Text = string.Format(PelneRex.Client.Globalization.Shared.UseNewConfigurationWithFormat, this.CurrentItem.SubscriptionGroupLabel);
                        }
                        else
                        {
                            useExternalGroupTextBlock.Text = PelneRex.Client.Globalization.Shared.UseExistingExternalSubscriptionGroup;
                            externalGroupTextBlock.Text = PelneRex.Client.Globalization.Shared.UseExistingExternalSubscriptionGroup;
                            chooseSubGroupIDButton.ToolTip = PelneRex.Client.Globalization.Shared.ChooseExternalSubscriptionGroupWithEllipsis;
                            this.chooseGroupTitleTextBlock.Content = PelneRex.Client.Globalization.Shared.ChooseExternalSubscriptionGroup;
                            this.chooseGroupSubTitleTextBlock.Text = PelneRex.Client.Globalization.Shared.ChooseAnExternalSubscriptionGroupWithColon;
                            this.refreshGroupButton.ToolTip = PelneRex.Client.Globalization.Shared.RefreshExternalSubscriptionGroups;
                            useNewGroupTextBlock.Text = PelneRex.Client.Globalization.Shared.UseNewSubscriptionGroupConfiguration;
                        }

                        // Setting IsChecked raises the radio buttons' Checked handlers, which
                        // write IsUsingExternalSubscriberGroup back; the values set here agree
                        // with the item, so the flag is unchanged.
                        if (IsUsingNewSupported)
                        {
                            this.useExternalGroupRadioButton.IsChecked = this.CurrentItem.IsUsingExternalSubscriberGroup;
                            this.useNewGroupRadioButton.IsChecked = !this.CurrentItem.IsUsingExternalSubscriberGroup;
                        }
                        else
                        {
                            // Without "use new" support, only the external group option is
                            // possible, so the item's flag is forced to true.
                            this.CurrentItem.IsUsingExternalSubscriberGroup = true;
                            this.useExternalGroupRadioButton.IsChecked = true;
                        }

                        this.IsHelperPanelVisible = false;
                        this.builderGrid.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // The helper panel is restored before throwing so the page does not show
                        // an empty builder.
                        this.IsHelperPanelVisible = true;
                        this.builderGrid.Visibility = Visibility.Collapsed;

                        throw PageUserException.FailedToLoadDesignerForSubscriptionGroup();
                    }
                }
                else
                {
                    this.IsHelperPanelVisible = true;
                    this.builderGrid.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToHandleCurrentItemChanging(ex);
            }
        }

        /// <summary>
        /// Persists the dynamic validation toggle locally under the key preloaded during
        /// initialisation.
        /// </summary>
        protected override void OnBeforePageClosed(CancelEventArgs e, bool useRecoveryStorage)
        {
            this.CurrentSession.SetLocalUserSetting("SubscriptionGroupDesignerPage_IsDynamicValidationOn",
                this.valIssuesButton.IsUpdatedDynamically);
        }

        /// <summary>
        /// Instantiates designer objects from the descriptors and sorts them by DisplayName. A null
        /// or empty result is left as it is. Any load failure is wrapped in a single plugin-load
        /// exception.
        /// </summary>
        private void InitialisePlugins()
        {
            try
            {

                _pluginDesigners = ClientPluginHelper.LoadPluginObjects<ISubscriptionGroupDesigner>(_plugins);
                if (_pluginDesigners != null && _pluginDesigners.Any())
                {
                    _pluginDesigners = this._pluginDesigners.OrderBy(plugin => plugin.DisplayName).ToList();
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToLoadOneOfSubscriptionGroupDesignerPlugins(ex);
            }
        }

        /// <summary>
        /// Fills the channel combo with the channels for the current item's DeliveryMethod, sorted
        /// by Name. The combo is cleared when there is no item, no channel collection, or no
        /// matching channel.
        /// </summary>
        private void UpdateChannels()
        {
            try
            {
                if (this.CurrentItem != null && this._currentChannels != null)
                {
                    var channels = this._currentChannels.GetChannelsForDeliveryMethod(this.CurrentItem.DeliveryMethod, false);
                    if(channels != null && channels.Any())
                    {
                        CollectionViewHelper.ApplySorting(channels, nameof(IChannel.Name), ListSortDirection.Ascending);
                        this.externalSubGroupChannelComboBox.ItemsSource = channels;
                    }
                    else
                    {
                        this.externalSubGroupChannelComboBox.ItemsSource = null;
                    }
                }
                else
                {
                    this.externalSubGroupChannelComboBox.ItemsSource = null;
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToUpdateListOfSubscriptionChannels(ex);
            }
        }

        /// <summary>
        /// Starts a fetch for the selected channel, or queues its ID when a fetch is already
        /// running; the completion handler then starts the queued fetch. A selection that is not an
        /// IChannelSubscription clears the list.
        /// </summary>
        private void StartUpdatingExternalSubGroupListBox()
        {
            try
            {
                if (this.externalSubGroupChannelComboBox.SelectedItem is IChannelSubscription channel)
                {
                    if (!_loadExternalSubGroupsWorker.IsBusy)
                    {
                        externalSubGroupWaitOverlay.IsWaiting = true;
                        _loadExternalSubGroupsWorker.RunWorkerAsync(channel.ID);
                    }
                    else
                    {
                        _nextChannelID = channel.ID;
                    }
                }
                else
                {
                    this.externalSubGroupListBox.ItemsSource = null;
                }                
            }
            catch (Exception ex)
            {
                externalSubGroupWaitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.Failed);
                throw PagePelneRexException.FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries(ex);
            }
        }

        /// <summary>
        /// Shows the chooser of designer plugins for a new group. It returns without showing
        /// anything when CheckForDirtyItem(false) returns false.
        /// </summary>
        private void Control_ShowCreateNewItemPopup()
        {
            try
            {
                if (!CheckForDirtyItem(false))
                    return;

                // The projection is deferred, so it is evaluated when the list box enumerates its
                // ItemsSource.
                var list = _pluginDesigners.Select(pluginDesigner => new PluginDesignerInfo
                {
                    Icon = pluginDesigner.Icon,
                    Name = pluginDesigner.DisplayName,
                    SubscriptionGroupName = pluginDesigner.SupportedSubscriptionGroupName
                });

                this.groupPluginsListBox.ItemsSource = list;
                this.createNewGrid.Visibility = Visibility.Visible;
                this.IsHelperPanelVisible = false;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToShowCreateNewItemDialog(ex);
            }
        }

        /// <summary>
        /// A CreateNewItem command with no parameter is handled here and always enabled; with a
        /// parameter it goes to the base class. RefreshExternalGroups stays disabled while the
        /// worker is busy, because CanExecute keeps its default of false. Errors are reported, not
        /// rethrown.
        /// </summary>
        protected override void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == PelneRex.Resonance.ClientFramework.ResonanceCommands.CreateNewItem && e.Parameter == null)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == RefreshExternalGroups)
                {
                    if (this._loadExternalSubGroupsWorker != null && !this._loadExternalSubGroupsWorker.IsBusy)
                    {
                        e.CanExecute = true;
                    }
                }
                else
                {
                    base.CommandBinding_CanExecute(sender, e);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// With no parameter, CreateNewItem opens the plugin chooser instead of creating an item;
        /// with a parameter it goes to the base class.
        /// </summary>
        protected override void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == PelneRex.Resonance.ClientFramework.ResonanceCommands.CreateNewItem && e.Parameter == null)
                {
                    this.Control_ShowCreateNewItemPopup();
                }
                else if (e.Command == RefreshExternalGroups)
                {
                    this.StartUpdatingExternalSubGroupListBox();
                }
                else
                {
                    base.CommandBinding_Executed(sender, e);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Hides the chooser. The helper panel comes back only when no item is open, since an open
        /// item keeps the builder shown.
        /// </summary>
        private void cancelCreateItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.createNewGrid.Visibility = Visibility.Collapsed;
                if(this.CurrentItem == null)
                {
                    this.IsHelperPanelVisible = true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Acts only when the click lands on an element whose DataContext is a chooser row, so
        /// clicks on empty list space do nothing.
        /// </summary>
        private void groupPluginsListBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var dataSource = (e.OriginalSource as FrameworkElement)?.DataContext;

                if (dataSource is PluginDesignerInfo)
                {
                    this.createNewGrid.Visibility = Visibility.Collapsed;
                    var group = (PluginDesignerInfo)(e.OriginalSource as FrameworkElement).DataContext;
                    Control_CreateNewItem(group.SubscriptionGroupName, true);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The channel list is rebuilt each time the popup opens, so it follows the current
        /// delivery method.
        /// </summary>
        private void chooseSubGroupIDButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UpdateChannels();

                if (this.externalSubGroupChannelComboBox != null && this.externalSubGroupChannelComboBox.HasItems && this.externalSubGroupChannelComboBox.SelectedItem == null)
                {
                    //Select the first item on the combo-box in order to populate the list
                    this.externalSubGroupChannelComboBox.SelectedIndex = 0;
                }

                this.chooseSubGroupIDPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void externalSubGroupChannelComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                StartUpdatingExternalSubGroupListBox();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Applies the clicked group summary to the current item and closes the popup. The left
        /// button must be pressed, the click must land on a summary element, and an item must be
        /// open.
        /// </summary>
        private void externalSubGroupGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed
                    && e.OriginalSource is FrameworkElement
                    && (e.OriginalSource as FrameworkElement).DataContext is SubscriptionGroupSummary
                    && this.CurrentItem != null)
                {
                    this.CurrentItem.IsUsingExternalSubscriberGroup = true;
                    // Checking the radio button also runs useExternalGroupRadioButton_Checked,
                    // which sets the same flag.
                    this.useExternalGroupRadioButton.IsChecked = true;
                    this.CurrentItem.ExternalSubscriberGroupID = ((e.OriginalSource as FrameworkElement).DataContext as SubscriptionGroupSummary).SubscriptionGroupID;
                    this.CurrentItem.ExternalSubscriberGroupName = ((e.OriginalSource as FrameworkElement).DataContext as SubscriptionGroupSummary).Name;
                    // The linked channel is the one selected in the combo when the summary is
                    // clicked.
                    this.CurrentItem.LinkedChannelID = (this.externalSubGroupChannelComboBox.SelectedItem as IChannel).ID;
                    this.chooseSubGroupIDPopup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Keeps the item's flag in sync with the radio choice. It also runs when code sets
        /// IsChecked, as OnCurrentItemChanged does.
        /// </summary>
        private void useNewGroupRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentItem != null)
                {
                    this.CurrentItem.IsUsingExternalSubscriberGroup = false;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Mirror of useNewGroupRadioButton_Checked for the external option.
        /// </summary>
        private void useExternalGroupRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentItem != null)
                {
                    this.CurrentItem.IsUsingExternalSubscriberGroup = true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Gives the layout grid keyboard focus once the page has loaded.
        /// </summary>
        private void thisPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.mainLayoutGrid.Focus();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
