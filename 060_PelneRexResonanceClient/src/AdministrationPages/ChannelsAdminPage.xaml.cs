/*
 * A WPF administration page that edits the tenant's channels. When shown it loads the channel
 * designer plugins into a list and an add menu, then binds a sorted copy of the session's Channels
 * collection to the list. Selecting one channel hosts its type's designer in the plugin tab.
 * Toolbar and menu commands reach CommandBinding_CanExecute and CommandBinding_Executed, which
 * dispatch to add, delete, save, reload and the sign-in browser. Edits stay on the copy until
 * SaveChanges validates them and writes them through the session, after which a fresh copy
 * replaces the list. The sign-in browser's loading and visible states live in two dependency
 * properties that the navigation handlers toggle while the current designer watches each
 * navigation.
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
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.ClientJobs.Administration;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Client.AdministrationPages
{
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// The channels configuration page: the tenant's channels (the Channels collection) in a list and
    /// the selected channel in the designer of its type, the "ChannelAdminDesigner" plugin whose
    /// ObjectType is the channel's type (IChannelAdminDesigner, with the channel as its DataContext).
    /// New channels come from those designers; the page also tests a channel's connectivity and hosts
    /// the sign-in browser the designers ask for (AdministrationCommands.ShowAuthBrowser), as the web
    /// adapters page does for its designers.
    /// </summary>
    [ResonancePlugin(
        "cf373599-9dee-4d86-b229-37f42b405b35",
        Type = "AdminPage",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/AdministrationPages/ChannelsAdminPage.xaml",
        Icon = "/PelneRex.Client;component/images/speech_balloon_64.png",
        TitleKey = "PelneRex.Client.Globalization.Shared.Channels")]
    public partial class ChannelsAdminPage : AdministrationBasePage
    {
        /// <summary>
        /// True while the sign-in browser is loading a page; set on Navigating and cleared on
        /// Navigated or on an error.
        /// </summary>
        public bool IsAuthBrowserLoading
        {
            get { return (bool)GetValue(IsAuthBrowserLoadingProperty); }
            set { SetValue(IsAuthBrowserLoadingProperty, value); }
        }

        /// <summary>
        /// A dependency property, so XAML bindings update when the navigation handlers change it;
        /// it defaults to false.
        /// </summary>
        public static readonly DependencyProperty IsAuthBrowserLoadingProperty = DependencyProperty.Register(
            "IsAuthBrowserLoading", typeof(bool), typeof(ChannelsAdminPage), new PropertyMetadata(false));

        /// <summary>
        /// True while the sign-in browser may be shown; it is false during loading and after a
        /// designer asks for the browser to close.
        /// </summary>
        public bool IsAuthBrowserVisible
        {
            get { return (bool)GetValue(IsAuthBrowserVisibleProperty); }
            set { SetValue(IsAuthBrowserVisibleProperty, value); }
        }

        /// <summary>
        /// Defaults to false, so the browser stays hidden until a first navigation completes.
        /// </summary>
        public static readonly DependencyProperty IsAuthBrowserVisibleProperty = DependencyProperty.Register(
            "IsAuthBrowserVisible", typeof(bool), typeof(ChannelsAdminPage), new PropertyMetadata(false));

        public ChannelsAdminPage()
        {
            InitializeComponent();
            // NaN sets the info panel and sign-in grid to automatic size, so they size to their
            // content.
            infoPanel.Height = Double.NaN;
            infoPanel.Width = Double.NaN;
            authGrid.Height = Double.NaN;
            authGrid.Width = Double.NaN;
        }

        /// <summary>The channels being configured, sorted by name; null until loaded.</summary>
        public Channels CurrentChannels
        {
            get
            {
                // The getter applies the name sort on every read, so a collection assigned through
                // the setter is sorted before it is used.
                if (this.SourceCollection is Channels channels)
                {
                    CollectionViewHelper.ApplySorting(channels, "Name", ListSortDirection.Ascending);
                    return channels;
                }
                return null;
            }
            set
            {
                // The change is raised only when a different collection instance is assigned;
                // assigning the same instance again is ignored.
                if (this.SourceCollection != value)
                {
                    this.SourceCollection = value;
                    RaisePropertyChanged("CurrentChannels");
                }
            }
        }

        /// <summary>
        /// Refilled by InitialisePlugins each time the page is shown; it is looked up by exact
        /// ObjectType for adding and for selection.
        /// </summary>
        private List<IChannelAdminDesigner> ChannelDesigners { get; } = new List<IChannelAdminDesigner>();

        /// <summary>The designer shown in the plugin tab.</summary>
        private IChannelAdminDesigner CurrentDesigner => this.pluginTabItem?.Content as IChannelAdminDesigner;

        public override string AddNewItemButtonToolTip => Shared.CreateNewChannel;

        public override string DeleteItemsButtonToolTip => Shared.DeleteSelectedChannels;

        public override string SaveChangesButtonToolTip => Shared.SaveChangesToChannels;

        /// <summary>
        /// The specific permission a user needs for this page.
        /// </summary>
        public static List<string> RequiredSpecificPermissions => new List<string> { "Configuration - Channels" };

        public static string Category => Shared.Orchestration;

        /// <summary>
        /// Each showing resets to the empty tab, reloads the plugins and restores the splitter.
        /// Channels are fetched only the first time; afterwards the list is rebound to the copy it
        /// already has, so unsaved edits survive.
        /// </summary>
        public override void InitialiseAfterShown()
        {
            try
            {
                this.noneTabItem.IsSelected = true;
                this.InitialisePlugins();
                ApplyGridSplitterPosition("Channels", topRowDefinition, bottomRowDefinition);
                if (this.CurrentChannels == null)
                {
                    this.Refresh();
                }
                else
                {
                    this.channelsList.ItemsSource = this.CurrentChannels;
                }
            }
            catch (Exception ex)
            {
                // Any failure here is wrapped in an exception specific to initializing this page.
                throw AdministrationPagePelneRexException.FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown(ex);
            }
        }

        /// <summary>
        /// The current designer receives the page's closing flag. The splitter position is stored,
        /// and the WebView2 behind the sign-in browser is disposed.
        /// </summary>
        protected override void OnIsClosingChanged()
        {
            try
            {
                if (this.CurrentDesigner != null)
                {
                    this.CurrentDesigner.IsClosing = this.IsClosing;
                }
                SaveGridSplitterPosition("Channels", mainGrid, topRowDefinition, bottomRowDefinition);
                authWebBrowser.DisposeWebView2();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Validation runs before any write. Issues are shown in one dialog and the method returns
        /// false without contacting the session. The finally block resets the wait cursor on every
        /// return path, including the early returns.
        /// </summary>
        public override bool SaveChanges()
        {
            try
            {
                var issues = this.CurrentSession.SessionObjects.CollectionValidationIssues(this.CurrentChannels).ToList();
                if (issues.Count > 0)
                {
                    RPDialog.Show(Shared.ValidationIssues, Shared.OneOrMoreOfChannelsCannotBeSavedDueToFollowingIssuesWithColon, issues,
                        Shared.PleaseCorrectTheseIssuesBeforeTryingAgain, MessageBoxButton.OK, MessageBoxImage.Information);
                    return false;
                }

                var currentItem = this.channelsList.SelectedItem as IChannel;
                Mouse.OverrideCursor = Cursors.Wait;
                // A null result means the update did not go through: the edited copy stays bound
                // so the user can keep working on it.
                if (this.CurrentSession.UpdateObjectCollection(this.CurrentChannels) == null)
                {
                    return false;
                }

                // A fresh copy shows the saved state; the selection is found again by ID.
                this.CurrentChannels = (Channels)this.CurrentSession.GetObjectCollectionCopy(typeof(Channels));
                this.channelsList.ItemsSource = this.CurrentChannels;
                // The fresh copy holds new instances, so the earlier selection is found again by
                // ID; if that channel is gone, the selection is cleared.
                var matchedItem = currentItem == null ? null : this.CurrentChannels.FirstOrDefault(channel => channel.ID == currentItem.ID);
                if (matchedItem != null)
                {
                    CollectionViewSource.GetDefaultView(this.CurrentChannels)?.MoveCurrentTo(matchedItem);
                }
                else
                {
                    this.channelsList.SelectedItem = null;
                }

                UIHelper.SetStatusBarText(Shared.ChangesToChannelsHaveBeenSaved);
                return true;
            }
            catch (UserException)
            {
                // User exceptions are rethrown as they are so their message reaches the user; any
                // other exception is wrapped as a save failure.
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToSaveChanges(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Reloads a new copy from the session, drops the selection and so shows the empty tab;
        /// when CheckForChanges returns false, nothing is reloaded.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (!this.CheckForChanges())
                {
                    return;
                }

                Mouse.OverrideCursor = Cursors.Wait;
                this.CurrentChannels = (Channels)this.CurrentSession.GetObjectCollectionCopy(typeof(Channels));
                this.channelsList.ItemsSource = this.CurrentChannels;
                this.channelsList.SelectedItem = null;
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
        /// Loads every ChannelAdminDesigner plugin, hands it the page host and lists it in the add menu by display name.
        /// </summary>
        private void InitialisePlugins()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                this.ChannelDesigners.Clear();
                // A null plugin list counts as empty, and plugins that LoadPlugin returns as null
                // are skipped.
                foreach (var info in ClientPluginHelper.GetPlugins(this.CurrentSession, "ChannelAdminDesigner") ?? new List<PluginInfo>())
                {
                    var designer = ClientPluginHelper.LoadPlugin<IChannelAdminDesigner>(info);
                    if (designer != null)
                    {
                        // Each designer gets the page host before it is used.
                        designer.PageHost = this.PageHost;
                        this.ChannelDesigners.Add(designer);
                    }
                }

                // The menu is rebuilt from scratch, sorted by display name. Each item carries the
                // designer's ObjectType as the AddNewItem parameter, which Control_AddNewItem uses
                // to pick the designer. Targeting the channel list routes the command to this
                // page's bindings.
                var addContextMenu = (ContextMenu)Resources["addContextMenu"];
                addContextMenu.Items.Clear();
                foreach (var designer in this.ChannelDesigners.OrderBy(designer => designer.DisplayName))
                {
                    addContextMenu.Items.Add(new MenuItem
                    {
                        Icon = new Image { Source = new BitmapImage(new Uri(designer.Icon, UriKind.RelativeOrAbsolute)), Height = 20 },
                        Header = String.Format(Shared.AddNewChannelWithFormat, designer.DisplayName),
                        Command = AdministrationCommands.AddNewItem,
                        CommandParameter = designer.ObjectType,
                        CommandTarget = channelsList,
                    });
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToLoadChannelAdministrationDesignerPlugins(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// With no parameter (the toolbar) the menu of channel types opens at the mouse; a Type parameter (a menu
        /// item) creates a channel through that type's designer, under a unique name, and selects it.
        /// </summary>
        private void Control_AddNewItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Parameter == null)
                {
                    var addContextMenu = (ContextMenu)Resources["addContextMenu"];
                    // Opened from the toolbar, the menu appears at the mouse position over the
                    // element that raised the command.
                    addContextMenu.PlacementTarget = (UIElement)e.Source;
                    addContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                    addContextMenu.IsOpen = true;
                }
                else if (e.Parameter is Type selectedType)
                {
                    // Only a designer whose ObjectType equals the chosen type can create the
                    // channel; with none, a user exception is raised.
                    var designer = this.ChannelDesigners.FirstOrDefault(d => d.ObjectType == selectedType)
                        ?? throw AdministrationPageUserException.NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated();
                    var channel = designer.CreateNewObjectInstance() as IChannel
                        ?? throw AdministrationPageUserException.SelectedChannelTypeCouldntBeCreated();
                    // The name comes from the designer's display name and is made unique against
                    // the current channels by CollectionHelper.GetUniqueName.
                    channel.Name = CollectionHelper.GetUniqueName(String.Format(Shared.NewChannelWithFormat, designer.DisplayName), this.CurrentChannels, true);
                    this.CurrentChannels.Add(channel);
                    // Moving the default view's current item selects the new channel, which raises
                    // SelectionChanged and opens its designer.
                    CollectionViewSource.GetDefaultView(this.CurrentChannels)?.MoveCurrentTo(channel);
                    this.channelsList.ScrollIntoView(channel);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToCreateNewChannel(ex);
            }
        }

        /// <summary>Removes unsaved channels and marks saved ones for deletion at the next save.</summary>
        private void Control_DeleteItems()
        {
            try
            {
                // The selection is copied first, because removing channels changes SelectedItems
                // during the loop.
                foreach (var channel in this.channelsList.SelectedItems.Cast<IChannel>().ToList())
                {
                    // A channel still in the Added state is simply dropped from the collection. A
                    // stored one is only marked Deleted, so it is removed by the next save and
                    // Refresh can still bring it back.
                    if (channel.PersistanceState == ePersistanceState.Added)
                    {
                        this.CurrentChannels.Objects.Remove(channel);
                    }
                    else
                    {
                        channel.PersistanceState = ePersistanceState.Deleted;
                    }
                }
                // Clearing the selection closes the designer of the deleted channels.
                this.channelsList.SelectedItem = null;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToDeleteSelectedChannels(ex);
            }
        }

        /// <summary>Submits the connectivity test job of the channel, as the web adapters page does for an adapter.</summary>
        private void Control_TestChannel(IChannel channel)
        {
            try
            {
                // The job identifies the channel by ID and by the Channels collection type; its
                // name and description are filled in with the channel name.
                var testDefinition = new ConnectivityTestDefinition
                {
                    Name = String.Format(Shared.TestChannelConnectivityWithFormat, channel.Name),
                    Description = String.Format(Shared.TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForChannelWithFormat, channel.Name),
                    ObjectID = channel.ID,
                    ObjectType = CollectionType.Channels
                };
                // The job is submitted under the channel collection's VersionControlID.
                this.CurrentSession.ClientJobService.SubmitJob(this.CurrentChannels.VersionControlID.Value, testDefinition, true, true, null, false, true);
            }
            catch (Exception ex)
            {
                throw AdministrationPageUserException.FailedToStartConnectivityTestForSelectedChannel(ex);
            }
        }

        private void Control_ShowAuthBrowser(string url)
        {
            try
            {
                // An empty URL does nothing. Cookies are cleared first only when the current
                // designer asks for a clean cache.
                if (!String.IsNullOrEmpty(url))
                {
                    if (this.CurrentDesigner?.CleanAuthWebBrowserCache == true)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        DeleteCacheHelper.DeleteIECookies();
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

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Add, save and reload are always allowed, and delete only with a selection.
                // ShowAuthBrowser needs a string parameter, and any other command is left at its
                // default.
                if (e.Command == AdministrationCommands.AddNewItem ||
                    e.Command == AdministrationCommands.CommitChanges ||
                    e.Command == AdministrationCommands.ReloadItems)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    e.CanExecute = this.channelsList.SelectedItems.Count > 0;
                }
                else if (e.Command == AdministrationCommands.ShowAuthBrowser && e.Parameter is string)
                {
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
                    // The cast holds because CanExecute enables ShowAuthBrowser only for a string
                    // parameter.
                    this.Control_ShowAuthBrowser((string)e.Parameter);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>Shows a notice above the designer when the selected channel's plugin is no longer loaded.</summary>
        private void UpdateSelectedItemDeprecation(IChannel channel)
        {
            // A null channel always counts as not deprecated, which hides the notice.
            bool isDeprecated = channel != null && ClientPluginHelper.IsItemPluginDeprecated(this.CurrentSession, channel.GetType());
            this.deprecatedPluginBorder.Child = isDeprecated
                ? new TextBlock { Text = $"The plugin of {channel.Name} is no longer supported.", Margin = new Thickness(4) }
                : null;
            this.deprecatedPluginBorder.Visibility = isDeprecated ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// A single selected channel is shown in the designer of its exact type, which takes the channel as its
        /// DataContext; anything else shows the empty tab.
        /// </summary>
        private void channelsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The notice is cleared before anything else, so an old channel's notice does not stay
            // if a later step throws.
            this.UpdateSelectedItemDeprecation(null);
            try
            {
                if (this.channelsList.SelectedItems.Count == 1 && this.channelsList.SelectedItem is IChannel channel)
                {
                    // The designer is matched on the channel's exact runtime type. The deprecation
                    // notice is still updated when no designer matches, and the empty tab is
                    // shown.
                    var designer = this.ChannelDesigners.FirstOrDefault(d => d.ObjectType == channel.GetType());
                    this.UpdateSelectedItemDeprecation(channel);
                    // Only a designer that is also a FrameworkElement can be placed in the tab; it
                    // gets the channel as its DataContext.
                    if (designer is FrameworkElement element)
                    {
                        element.DataContext = channel;
                        this.pluginTabItem.Content = element;
                        this.pluginTabItem.IsSelected = true;
                        return;
                    }
                }

                this.noneTabItem.IsSelected = true;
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
                // When the menu opens, focus moves to its target so the menu's commands route from
                // there.
                if ((bool)e.NewValue)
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
                var channel = this.channelsList.SelectedItem as IChannel
                    ?? throw AdministrationPageUserException.PleaseChooseChannelToTestConnectivity();
                // Only a ChannelBase that reports IsConnectivityTestSupported can be tested;
                // anything else raises a user exception that is shown in the UI.
                if (!(channel is ChannelBase channelBase && channelBase.IsConnectivityTestSupported))
                {
                    throw AdministrationPageUserException.ThisChannelDoesNotSupportTestingConnectivity();
                }
                this.Control_TestChannel(channel);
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
                // Cookies are deleted before the page reloads, so the sign-in starts again without
                // earlier cookies.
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
                // The browser is hidden and cleared before the designer is told it closed.
                this.IsAuthBrowserVisible = false;
                this.authWebBrowser.Clear();
                this.CurrentDesigner?.OnAuthWebBrowserClosed();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Hides the browser while a page loads and lets the designer see (and cancel) each navigation; the
        /// first navigation to about:blank is cancelled.
        /// </summary>
        private void authWebBrowser_Navigating(object sender, WebViewNavigatingCancelEventArgs e)
        {
            try
            {
                // Every navigation to about:blank is cancelled before the designer sees it and
                // before the loading state changes.
                if (e.Url == "about:blank")
                {
                    e.Cancel = true;
                    return;
                }

                // The browser stays hidden while loading. The designer can ask to close the
                // browser or can cancel this navigation; a close request cancels it too and clears
                // the browser.
                this.IsAuthBrowserVisible = false;
                this.IsAuthBrowserLoading = true;
                if (this.CurrentDesigner != null)
                {
                    bool closeBrowser;
                    this.CurrentDesigner.OnAuthWebBrowserNavigating(String.IsNullOrEmpty(e.Url) ? null : new Uri(e.Url, UriKind.RelativeOrAbsolute), out closeBrowser);
                    // An empty URL reaches the designer as null and is never passed to
                    // CancelAuthWebBrowserNavigating.
                    e.Cancel = closeBrowser || (!String.IsNullOrEmpty(e.Url) && this.CurrentDesigner.CancelAuthWebBrowserNavigating(new Uri(e.Url, UriKind.RelativeOrAbsolute)));
                    if (closeBrowser)
                    {
                        this.IsAuthBrowserVisible = false;
                        this.authWebBrowser.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error the browser is shown again and the loading state is dropped, so
                // the page does not stay hidden.
                this.IsAuthBrowserVisible = true;
                this.IsAuthBrowserLoading = false;
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void authWebBrowser_Navigated(object sender, EventArgs e)
        {
            try
            {
                // The finished page is shown, and the designer inspects the browser's current
                // Source and may ask for the browser to close and be cleared.
                this.IsAuthBrowserVisible = true;
                this.IsAuthBrowserLoading = false;
                if (this.CurrentDesigner != null)
                {
                    this.CurrentDesigner.OnAuthWebBrowserNavigated(this.authWebBrowser.Source, out var closeBrowser);
                    if (closeBrowser)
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
