/*
 * Shows one of two lists: the session's recently accessed items, filtered to files the file system
 * dialog can open, or the twenty most recently created files from a storage search. Which list is
 * shown lives in the IsViewingRecentlyCreated dependency property. The part's configuration sets
 * it, two radio buttons change it, and its change callback writes it back to configuration and
 * raises ConfigurationAppliedEvent. The callback and the radio button handlers trigger each other,
 * so _suppressEvents and the two load flags stop them from looping or acting before the part is
 * loaded and configured. Loading, becoming visible and switching to the created view all refresh
 * the created list through UpdateRecentlyCreatedItems, and the IsRefreshing flag stops two
 * refreshes from running at once.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Storage;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.PageParts
{
    /// <summary>
	/// Interaction logic for RecentItemsPagePart.xaml
	/// </summary>
    [ResonancePlugin("ea39f626-a310-4ee8-9d0c-0065b56b4863", Type = "PagePart", TitleKey = "PelneRex.Client.Globalization.Shared.RecentItems", IsAdministrationRequired = false, XAMLFileName = @"/PelneRex.Client;component/PageParts/RecentItemsPagePart.xaml")]
    public partial class RecentItemsPagePart : PagePart
    {
        /// <summary>
        /// The property backing storage for the <see cref="RecentItems"/> property.
        /// </summary>
        public static readonly DependencyProperty RecentItemsProperty = DependencyProperty.Register("RecentItems", typeof(RecentItems), typeof(RecentItemsPagePart), new UIPropertyMetadata(null));

        /// <summary>
        /// The property backing storage for the <see cref="RecentlyCreatedItems"/> property.
        /// </summary>
        public static readonly DependencyProperty RecentlyCreatedItemsProperty = DependencyProperty.Register("RecentlyCreatedItems", typeof(RecentItems), typeof(RecentItemsPagePart), new PropertyMetadata(null));

        /// <summary>
        /// The property backing storage for the <see cref="IsViewingRecentlyCreated"/> property.
        /// </summary>
        public static readonly DependencyProperty IsViewingRecentlyCreatedProperty = DependencyProperty.Register("IsViewingRecentlyCreated", typeof(bool), typeof(RecentItemsPagePart), new PropertyMetadata(false, OnIsViewingRecentlyCreatedChanged));

        /// <summary>
        /// The property backing storage for the <see cref="IsRefreshing"/> property.
        /// </summary>
        public static readonly DependencyProperty IsRefreshingProperty = DependencyProperty.Register("IsRefreshing", typeof(bool), typeof(RecentItemsPagePart), new PropertyMetadata(false));

        /// <summary>
        /// Set while the change callback checks a radio button itself, so the Checked handler that
        /// fires does not write IsViewingRecentlyCreated back.
        /// </summary>
        private bool _suppressEvents = false;

        /// <summary>
        /// Initializes a new RecentItemsPagePart.
        /// </summary>
        public RecentItemsPagePart()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Fires when this page part first loads, under the PageHost context.
        /// </summary>
        protected override void OnPageHostLoaded()
        {
            // The accessed view shows the session's own RecentItems object; the created view gets
            // a new collection built with the plugin file types, which UpdateRecentlyCreatedItems
            // later clears and fills.
            this.RecentItems = PageHost.CurrentSession.RecentItems;
            this.RecentlyCreatedItems = new RecentItems(ClientPlugins.RecentItemsFileTypes);
        }

        /// <summary>
        /// Fires when this page part's configuration has changed.
        /// </summary>
        protected override void OnConfigurationChanged()
        {
            if (this.Configuration != null)
            {
                // Assigning the stored flag runs OnIsViewingRecentlyCreatedChanged whenever it
                // differs from the current value, which saves it straight back and raises
                // ConfigurationAppliedEvent.
                this.IsViewingRecentlyCreated = this.Configuration.GetSimpleValueOrDefault<bool>("isViewingRecentlyCreated");
                // Set after the assignment, so the radio button handlers and the visibility
                // refresh stay inert until a configuration has been read; nothing in this class
                // clears it again.
                _hasloadedConfiguration = true;
            }
        }

        /// <summary>
        /// The recent items.
        /// </summary>
        public RecentItems RecentItems
        {
            get
            {
                return (RecentItems)GetValue(RecentItemsProperty);
            }
            set
            {
                SetValue(RecentItemsProperty, value);
            }
        }

        /// <summary>
        /// The value indicating whether we are looking at the recently modified items.
        /// </summary>
        public bool IsViewingRecentlyCreated
        {
            get
            {
                return (bool)GetValue(IsViewingRecentlyCreatedProperty);
            }
            set
            {
                SetValue(IsViewingRecentlyCreatedProperty, value);
            }
        }

        /// <summary>
        /// Runs on every change of IsViewingRecentlyCreated, whether configuration, a radio button
        /// or other code set it. It checks the matching radio button under _suppressEvents and
        /// fetches created items in the true case, then saves the choice. A failed fetch jumps to
        /// the outer catch, so that choice is not saved.
        /// </summary>
        private static async void OnIsViewingRecentlyCreatedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is RecentItemsPagePart recentItemsPagePart
                    && e.NewValue is bool newValue)
                {
                    try
                    {
                        recentItemsPagePart._suppressEvents = true;

                        if (newValue)
                        {
                            recentItemsPagePart.modifiedRadioButton.IsChecked = true;
                            // Cleared before the await so the user can switch buttons while the
                            // search runs; left set, those clicks would be dropped without a
                            // trace.
                            recentItemsPagePart._suppressEvents = false;
                            await recentItemsPagePart.UpdateRecentlyCreatedItems();
                            // If the user switched back during the search, that later change ran
                            // its own callback and saved its value, so this older one returns
                            // without saving; for example true then false saves only false.
                            if (recentItemsPagePart.IsViewingRecentlyCreated != newValue)
                            {
                                return;
                            }
                        }
                        else
                        {
                            recentItemsPagePart.accessedRadioButton.IsChecked = true;
                        }

                        // Reached at once for false, and for true only after the fetch succeeded
                        // and the value still stands.
                        recentItemsPagePart.Configuration.SetSimpleValue("isViewingRecentlyCreated", newValue);
                        recentItemsPagePart.RaiseEvent(
                            new RoutedEventArgs(PagePart.ConfigurationAppliedEvent));
                    }
                    finally
                    {
                        // Cleared in finally so that a failure cannot leave the radio
                        // buttons ignoring the user for good.
                        recentItemsPagePart._suppressEvents = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The recently created items.
        /// </summary>
        public RecentItems RecentlyCreatedItems
        {
            get
            {
                return (RecentItems)GetValue(RecentlyCreatedItemsProperty);
            }
            set
            {
                SetValue(RecentlyCreatedItemsProperty, value);
            }
        }

        /// <summary>
        /// True if we are currently refreshing the recently created items.
        /// </summary>
        public bool IsRefreshing
        {
            get
            {
                return (bool)GetValue(IsRefreshingProperty);
            }
            set
            {
                SetValue(IsRefreshingProperty, value);
            }
        }

        /// <summary>
        /// Does nothing while a refresh is already running, so a second caller returns at once
        /// without waiting. Otherwise it empties RecentlyCreatedItems, asks for page 1 with 20
        /// files ordered by creation date and appends each result; a null response or result list
        /// leaves the collection empty. Any failure resets IsRefreshing and is rethrown wrapped as
        /// a PagePartUserException for the calling handler to report.
        /// </summary>
        private async Task UpdateRecentlyCreatedItems()
        {
            try
            {
                if (!this.IsRefreshing)
                {
                    this.IsRefreshing = true;
                    this.RecentlyCreatedItems.Clear();

                    var request = new SearchRequest
                    {
                        CurrentPage = 1,
                        PageSizeOverride = 20,
                        ResultsOrder = SearchOrderBy.DateCreated,
                    };

                    var results = await StorageItemService.SearchFilesAsync(request);
                    if (results?.Results != null)
                    {
                        foreach (var item in results.Results)
                        {
                            this.RecentlyCreatedItems.Add(item);
                        }
                    }

                    this.IsRefreshing = false;
                }
            }
            catch (Exception ex)
            {
                this.IsRefreshing = false;
                throw PagePartUserException.FailedToSearchForRecentlyCreatedItems(ex);
            }
        }

        /// <summary>
        /// Only a left double-click on an element whose data context is a RecentItem navigates,
        /// with this part as the command target; clicks on empty space or other data do nothing.
        /// </summary>
        private void recentItemsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left &&
                    (e.OriginalSource as FrameworkElement)?.DataContext is RecentItem item)
                {
                    ResonanceCommands.NavigateToRecentItem.Execute(item, this);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void collectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            try
            {
                // Files that cannot be opened from the file system dialog are hidden as well.
                if (e.Item is FileRecentItem item && item.CanOpenFromFileSystemDialog)
                {
                    e.Accepted = true;
                }
                else
                {
                    // Only display FileRecentItems.
                    e.Accepted = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        /// <summary>
        /// _hasThisPartLoaded makes this run once per load, since WPF can raise Loaded again when
        /// the part re-enters the visual tree. Checking a radio button here fires its Checked
        /// handler with both flags now set, but that handler assigns the value the property already
        /// holds, so the change callback does not run and the fetch below is the only one. Without
        /// a configuration, nothing is selected here.
        /// </summary>
        private async void PagePart_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_hasThisPartLoaded)
                {
                    _hasThisPartLoaded = true;

                    if (_hasloadedConfiguration)
                    {
                        if (IsViewingRecentlyCreated)
                        {
                            this.modifiedRadioButton.IsChecked = true;
                            await UpdateRecentlyCreatedItems();
                        }
                        else
                        {
                            this.accessedRadioButton.IsChecked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void PagePart_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Lets the next Loaded event repeat the setup.
                _hasThisPartLoaded = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Refreshes the created list each time the part becomes visible, but only once it is
        /// loaded and configured and only in the created view; hiding does nothing. If this
        /// overlaps the fetch from Loaded, the IsRefreshing guard skips the second search.
        /// </summary>
        private async void PagePart_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool newValue)
                {
                    if (newValue)
                    {
                        if (_hasThisPartLoaded && _hasloadedConfiguration)
                        {
                            if (this.IsViewingRecentlyCreated)
                            {
                                await this.UpdateRecentlyCreatedItems();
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

        private void accessedRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // While the callback checks this button itself, or before the part is loaded and
                // configured, the click is ignored and the property keeps its value.
                if (!_suppressEvents && _hasThisPartLoaded && _hasloadedConfiguration)
                {
                    this.IsViewingRecentlyCreated = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void modifiedRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same guard as the accessed button; setting true here starts the search through
                // the change callback.
                if (!_suppressEvents && _hasThisPartLoaded && _hasloadedConfiguration)
                {
                    this.IsViewingRecentlyCreated = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// True between Loaded and Unloaded; gates the radio buttons and the visibility refresh.
        /// </summary>
        private bool _hasThisPartLoaded = false;
        /// <summary>
        /// Set once a non-null configuration has been read in OnConfigurationChanged.
        /// </summary>
        private bool _hasloadedConfiguration = false;
    }
}
