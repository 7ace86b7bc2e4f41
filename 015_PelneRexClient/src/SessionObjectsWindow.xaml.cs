/*
 * Shows a client session's in-memory objects alongside the process's paged memory use. A
 * two-second dispatcher timer, started in the constructor and stopped on close, keeps three memory
 * dependency properties current. The clear and garbage-collection actions also re-read those
 * counters. The object list is filled only when the user asks for a refresh, which copies the
 * session's objects into SessionObjects; selecting one row then shows its XML and storage
 * metadata. Clicking a column header sorts the default collection view, command routing is
 * forwarded to the owner window, and every event handler reports failures through the shared UI
 * exception handler.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace PelneRex.Client;

public partial class SessionObjectsWindow : Window
{
    /// <summary>
    /// Backing store for the object list; it defaults to null, so nothing is listed until a refresh
    /// copies the session's objects in.
    /// </summary>
    public static readonly DependencyProperty SessionObjectsProperty =
                       DependencyProperty.Register("SessionObjects", typeof(List<ISerializor>), typeof(SessionObjectsWindow),
                         new UIPropertyMetadata(null));

    /// <summary>
    /// Nullable because Window_Closed stops and drops it; the tick handler assumes it is still set
    /// when a tick arrives.
    /// </summary>
    private System.Windows.Threading.DispatcherTimer? _refreshTimer;

    public List<ISerializor> SessionObjects
    {
        get { return (List<ISerializor>)GetValue(SessionObjectsProperty); }
        set { SetValue(SessionObjectsProperty, value); }
    }

    /// <summary>
    /// The memory properties default to 0L rather than 0, because WPF rejects a default whose type
    /// differs from the registered long type.
    /// </summary>
    public static readonly DependencyProperty PagedMemorySize64Property =
                   DependencyProperty.Register("PagedMemorySize64", typeof(long), typeof(SessionObjectsWindow),
                     new UIPropertyMetadata(0L));

    public long PagedMemorySize64
    {
        get { return (long)GetValue(PagedMemorySize64Property); }
        set { SetValue(PagedMemorySize64Property, value); }
    }

    public static readonly DependencyProperty PagedSystemMemorySize64Property =
                   DependencyProperty.Register("PagedSystemMemorySize64", typeof(long), typeof(SessionObjectsWindow),
                     new UIPropertyMetadata(0L));

    public long PagedSystemMemorySize64
    {
        get { return (long)GetValue(PagedSystemMemorySize64Property); }
        set { SetValue(PagedSystemMemorySize64Property, value); }
    }

    public static readonly DependencyProperty PeakPagedMemorySize64Property =
               DependencyProperty.Register("PeakPagedMemorySize64", typeof(long), typeof(SessionObjectsWindow),
                 new UIPropertyMetadata(0L));

    public long PeakPagedMemorySize64
    {
        get { return (long)GetValue(PeakPagedMemorySize64Property); }
        set { SetValue(PeakPagedMemorySize64Property, value); }
    }

    public ClientSession CurrentSession { get; private set; }

    /// <summary>
    /// Counters are read once here so they show before the first tick, then polling starts every
    /// two seconds on the UI dispatcher.
    /// </summary>
    public SessionObjectsWindow(ClientSession session)
    {
        this.InitializeComponent();
        this.CurrentSession = session;

        this.UpdateMemoryCounters();

        this._refreshTimer = new System.Windows.Threading.DispatcherTimer() { Interval = TimeSpan.FromSeconds(2) };
        this._refreshTimer.Tick += this.RefreshTimer_Tick;
        this._refreshTimer.Start();
    }

    /// <summary>
    /// The timer is stopped while counters are read and restarted in finally, so polling resumes
    /// even after an error and the next tick comes a full interval after this one ends.
    /// </summary>
    private void RefreshTimer_Tick(object? sender, EventArgs e)
    {
        try
        {
            this._refreshTimer!.Stop();

            this.UpdateMemoryCounters();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            this._refreshTimer!.Start();
        }
    }

    /// <summary>
    /// Exceptions are reported here, so callers such as the clear and collect actions never see a
    /// failure from this step.
    /// </summary>
    private void UpdateMemoryCounters()
    {
        try
        {
            // GetCurrentProcess is called once per value, so the three numbers come from separate
            // process snapshots.
            this.PagedMemorySize64 = System.Diagnostics.Process.GetCurrentProcess().PagedMemorySize64;
            this.PagedSystemMemorySize64 = System.Diagnostics.Process.GetCurrentProcess().PagedSystemMemorySize64;
            this.PeakPagedMemorySize64 = System.Diagnostics.Process.GetCurrentProcess().PeakPagedMemorySize64;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Both panes are reset to placeholder text first, so a deselection or multi-selection leaves
    /// them showing placeholders.
    /// </summary>
    private void objectsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            this.storageItemDetails.Text = Globalization.Shared.NoStorageItemDetailsToShow;
            this.objectXML.Text = Globalization.Shared.NoXmlToShow;

            var addedItems = e.AddedItems;

            // Only a single newly added item is shown; with zero added items, as when the
            // selection is cleared, the placeholders stay.
            if (addedItems.Count == 1)
            {
                ISerializor? addedItem = addedItems[0] as ISerializor;
                if (addedItem != null)
                {
                    // The XML pane is filled even when the object has no storage item.
                    this.objectXML.Text = addedItem.GetXML().ToString();

                    if (addedItem.StorageItem != null)
                    {
                        // One line per storage-item field, each formatted through a localized
                        // template; 1024 is only the builder's starting capacity.
                        var storageItemBuilder = new StringBuilder(1024);
                        storageItemBuilder.AppendFormat(Globalization.Shared.IdWithFormat, addedItem.StorageItem.ID).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.NameWithFormat, addedItem.StorageItem.Name).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.TypeWithFormat, addedItem.StorageItem.TypeName).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.VersionWithFormat, addedItem.StorageItem.Version).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.FolderWithFormat, addedItem.StorageItem.FullPath).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.CreatedByWithFormat, addedItem.StorageItem.CreatedBy).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.CreatedWithFormat, addedItem.StorageItem.DateCreated).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.ModifiedByWithFormat, addedItem.StorageItem.ModifiedBy).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.ModifiedWithFormat, addedItem.StorageItem.DateModified).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.IsCheckedOutWithFormat, addedItem.StorageItem.IsCheckedOut).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.CurrentModifierWithFormat, addedItem.StorageItem.CurrentModifier).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.IsInEditStateWithFormat, addedItem.StorageItem.IsEditRow).AppendLine();
                        storageItemBuilder.AppendFormat(Globalization.Shared.VersionControlIdWithFormat, addedItem.StorageItem.VersionControlID.ToString()).AppendLine();
                        this.storageItemDetails.Text = storageItemBuilder.ToString();
                    }
                    else
                    {
                        this.storageItemDetails.Text = Globalization.Shared.NoStorageItemFoundForThisObject;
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
    /// ToList takes a snapshot, so the shown list does not follow later changes to the session's
    /// collection until the next refresh; assigning a new list also changes the property value so
    /// the view picks it up.
    /// </summary>
    private void Control_RefreshSessionObjects()
    {
        try
        {
            // The wait cursor is restored in finally even when the refresh fails.
            Mouse.OverrideCursor = Cursors.Wait;

            this.SessionObjects = this.CurrentSession.SessionObjects.Objects.ToList();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// Clearing and then refreshing keeps the list in step with the emptied session. Failures are
    /// wrapped as a client user exception and rethrown to clearSessionObjects_Click, which reports
    /// them.
    /// </summary>
    private void Control_ClearSessionObjects()
    {
        try
        {
            Mouse.OverrideCursor = Cursors.Wait;

            this.CurrentSession.SessionObjects.Clear();

            this.Control_RefreshSessionObjects();

            this.UpdateMemoryCounters();

            // Status text is set only after every prior step has succeeded.
            UIHelper.SetStatusBarText(Globalization.Shared.ClientSessionObjectsHaveBeenCleared);
        }
        catch (Exception ex)
        {
            throw ClientUserException.FailedToClearSessionObjects(ex);
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// Empties the storage cache and sets HasAllRootFolders to false in the same step; unlike
    /// session clearing, the object list is not refreshed here. Failures are wrapped and rethrown
    /// to clearStorageObjects_Click.
    /// </summary>
    private void Control_ClearStorageObjects()
    {
        try
        {
            Mouse.OverrideCursor = Cursors.Wait;

            this.CurrentSession.SessionObjects.StorageObjects.Clear();

            this.CurrentSession.SessionObjects.HasAllRootFolders = false;

            this.UpdateMemoryCounters();

            UIHelper.SetStatusBarText(Globalization.Shared.ClientStorageObjectsHaveBeenCleared);
        }
        catch (Exception ex)
        {
            throw ClientUserException.FailedToClearStorageObjects(ex);
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// Forces a blocking collection of generations 0 through the given one, then re-reads counters
    /// so the effect shows at once.
    /// </summary>
    private void CollectGarbage(int generation)
    {
        try
        {
            Mouse.OverrideCursor = Cursors.Wait;

            GC.Collect(generation, GCCollectionMode.Forced);

            this.UpdateMemoryCounters();

            UIHelper.SetStatusBarText(string.Format(Globalization.Shared.GarbageForGenerationHasBeenCollectedWithFormat, generation));
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// The last sorted header and its direction are kept so that a repeat click on the same header
    /// toggles the order.
    /// </summary>
    private GridViewColumnHeader? _lastHeaderClicked = null;
    private ListSortDirection _lastDirection = ListSortDirection.Ascending;

    private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
    {
        try
        {
            var headerClicked = (e as RoutedEventArgs)?.OriginalSource as GridViewColumnHeader;

            // The Padding header is the filler past the last column; it has no column to sort.
            if (headerClicked != null &&
                headerClicked.Role != GridViewColumnHeaderRole.Padding)
            {
                ListSortDirection direction;
                // A new header starts ascending; clicking the same header again flips the last
                // direction, e.g. Ascending, then Descending, then Ascending.
                if (headerClicked != _lastHeaderClicked)
                {
                    direction = ListSortDirection.Ascending;
                }
                else if (_lastDirection == ListSortDirection.Ascending)
                {
                    direction = ListSortDirection.Descending;
                }
                else
                {
                    direction = ListSortDirection.Ascending;
                }

                // The header text becomes the sort property name; Sort strips its spaces, so a
                // header "Type Name" sorts by TypeName, and a non-string header falls back to an
                // empty name there.
                string? header = headerClicked.Column.Header as string;
                // The handler must be attached to a ListView, since sender is cast directly.
                this.Sort((ListView)sender, header!, direction);

                _lastHeaderClicked = headerClicked;
                _lastDirection = direction;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void Sort(ListView listView, string sortBy, ListSortDirection direction)
    {
        // Sorting works on the default view over the items source; GetDefaultView returns null
        // when there is no source, and nothing is sorted then.
        var dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(listView.ItemsSource);

        if (dataView == null)
        {
            return;
        }

        // Clearing first keeps a single sort key instead of stacking one per click.
        dataView.SortDescriptions.Clear();

        sortBy = sortBy?.Replace(" ", string.Empty) ?? string.Empty;

        dataView.SortDescriptions.Add(new SortDescription(sortBy, direction));

        dataView.Refresh();
    }

    private void gcCollectAll_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // GC.MaxGeneration makes this a full collection of every generation.
            this.CollectGarbage(GC.MaxGeneration);
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void clearSessionObjects_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            this.Control_ClearSessionObjects();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Stopping and dropping the timer ends polling after close; clearing Owner detaches this
    /// window from its owner.
    /// </summary>
    private void Window_Closed(object sender, EventArgs e)
    {
        try
        {
            this._refreshTimer?.Stop();
            this._refreshTimer = null;

            this.Owner = null;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void refreshMemory_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            this.UpdateMemoryCounters();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void refreshObjects_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            this.Control_RefreshSessionObjects();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void clearStorageObjects_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            this.Control_ClearStorageObjects();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Command queries reaching this window are re-raised on the owner, so the owner's command
    /// bindings decide CanExecute here too.
    /// </summary>
    private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        try
        {
            if (this.Owner != null)
            {
                this.Owner.RaiseEvent(e);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Executed commands are forwarded to the owner in the same way, so they run there.
    /// </summary>
    private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        try
        {
            if (this.Owner != null)
            {
                this.Owner.RaiseEvent(e);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
}
