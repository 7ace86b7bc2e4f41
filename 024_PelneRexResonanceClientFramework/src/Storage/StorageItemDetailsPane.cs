/*
 * Shows details for whatever is selected in a storage view: one storage item, a multi-selection
 * list, one of several view models, or nothing. Setting DisplayedObject resets the panels, picks a
 * layout by the value's runtime type, and attaches to the item's PropertyChanged. For file items
 * it starts a BackgroundWorker that loads fuller data off the UI thread; requests made while it is
 * busy wait in a queue. A loaded serializor is stored in CurrentSerializorObject, whose change
 * callback merges its details into the asset list and may itself replace DisplayedObject. The wiki
 * buttons, copy command and hyperlink clicks all act on the displayed file.
 */
namespace PelneRex.Resonance.ClientFramework.Storage;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;

/// <summary>
/// Interaction logic for StorageItemDetailsPane.xaml
/// </summary>
public partial class StorageItemDetailsPane : UserControl
{
    /// <summary>
    /// One static RoutedCommand instance identifies the remove-tag action wherever it is bound.
    /// </summary>
    public static RoutedCommand RemoveTagFromItem = new RoutedCommand();

    /// <summary>
    /// Wrapper over AfterTagAddedEvent so handlers can be attached with ordinary event syntax;
    /// AddHandler stores them in the routed event system, not in a delegate field.
    /// </summary>
    public event RoutedEventHandler AfterTagAdded
    {
        add { AddHandler(AfterTagAddedEvent, value); }
        remove { RemoveHandler(AfterTagAddedEvent, value); }
    }

    /// <summary>
    /// Same pattern as AfterTagAdded, backed by AfterTagRemovedEvent.
    /// </summary>
    public event RoutedEventHandler AfterTagRemoved
    {
        add { AddHandler(AfterTagRemovedEvent, value); }
        remove { RemoveHandler(AfterTagRemovedEvent, value); }
    }

    /// <summary>
    /// Bubble routing lets ancestors of the pane handle the notification without holding a
    /// reference to the pane.
    /// </summary>
    public static readonly RoutedEvent AfterTagAddedEvent =
        EventManager.RegisterRoutedEvent("AfterTagAdded",
                                         RoutingStrategy.Bubble,
                                         typeof(RoutedEventHandler),
                                         typeof(StorageItemDetailsPane));

    public static readonly RoutedEvent AfterTagRemovedEvent =
        EventManager.RegisterRoutedEvent("AfterTagRemoved",
                                         RoutingStrategy.Bubble,
                                         typeof(RoutedEventHandler),
                                         typeof(StorageItemDetailsPane));

    /// <summary>
    /// A single worker loads fuller data for the displayed file item off the UI thread; a
    /// BackgroundWorker runs one job at a time, so overlapping requests go to the queue below.
    /// </summary>
    private readonly BackgroundWorker _loadingWorker;
    /// <summary>
    /// Holds displayed objects requested while _loadingWorker is busy;
    /// LoadingWorker_RunWorkerCompleted drains it and loads only the last entry, and a
    /// multi-selection or an empty selection clears it.
    /// </summary>
    private readonly Queue _storageItemLoadQueue;

    public StorageItemDetailsPane()
    {
        // Must run first, since setting IconSize below fires OnIconSizeChanged, which sizes
        // previewImage, a control created from the XAML.
        this.InitializeComponent();

        // Setup the background worker for loading the selected item's full data.
        this._loadingWorker = new BackgroundWorker()
        {
            WorkerSupportsCancellation = true,
        };
        this._loadingWorker.DoWork += this.LoadingWorker_DoWork;
        this._loadingWorker.RunWorkerCompleted += this.LoadingWorker_RunWorkerCompleted;

        // The registered default is 0, so this assignment is a real change and fires the callback
        // that sizes the preview image to 64 by 64.
        this.IconSize = 64;
        this._storageItemLoadQueue = new Queue();
    }

    /// <summary>
    /// Session the worker uses for server lookups; when it is null, every load ends in an exception
    /// instead of a result.
    /// </summary>
    public ClientSession? CurrentSession { get; set; }

    #region Icon Size

    /// <summary>
    /// No default value is given, so a double's default of 0 applies until the constructor sets 64.
    /// </summary>
    public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(
        "IconSize",
        typeof(double),
        typeof(StorageItemDetailsPane),
        new PropertyMetadata(
            new PropertyChangedCallback(OnIconSizeChanged)));

    public double IconSize
    {
        get { return (double)this.GetValue(IconSizeProperty); }
        set { this.SetValue(IconSizeProperty, value); }
    }

    #endregion

    #region DisplayedObject

    /// <summary>
    /// Its change callback drives the whole pane: each new value resets the panels and then chooses
    /// a layout by its runtime type.
    /// </summary>
    public static readonly DependencyProperty DisplayedObjectProperty = DependencyProperty.Register(
        "DisplayedObject",
        typeof(object),
        typeof(StorageItemDetailsPane),
        new PropertyMetadata(
            (object)null,
            OnDisplayedObjectChanged));

    /// <summary>
    /// Text of the no-item label. The change callback overwrites it with SetCurrentValue, which
    /// keeps any binding on it, using either a selection count or NoItemInfoTextOverride.
    /// </summary>
    public string NoItemInfoText
    {
        get { return (string)this.GetValue(NoItemInfoTextProperty); }
        set { this.SetValue(NoItemInfoTextProperty, value); }
    }

    // Using a DependencyProperty as the backing store for NoItemInfoText.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty NoItemInfoTextProperty =
        DependencyProperty.Register("NoItemInfoText", typeof(string), typeof(StorageItemDetailsPane), new PropertyMetadata(Shared.NoItemSelected));

    /// <summary>
    /// Copied into NoItemInfoText when DisplayedObject becomes null; if left at its null default,
    /// the label text becomes null.
    /// </summary>
    public string? NoItemInfoTextOverride
    {
        get { return (string?)this.GetValue(NoItemInfoTextOverrideProperty); }
        set { this.SetValue(NoItemInfoTextOverrideProperty, value); }
    }

    // Using a DependencyProperty as the backing store for NoItemInfoTextOverride.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty NoItemInfoTextOverrideProperty =
        DependencyProperty.Register("NoItemInfoTextOverride", typeof(string), typeof(StorageItemDetailsPane), new UIPropertyMetadata(null));

    public bool ShowAssetDetails
    {
        get { return (bool)this.GetValue(ShowAssetDetailsProperty); }
        set { this.SetValue(ShowAssetDetailsProperty, value); }
    }

    // Using a DependencyProperty as the backing store for ShowAssetDetails.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty ShowAssetDetailsProperty =
        DependencyProperty.Register("ShowAssetDetails", typeof(bool), typeof(StorageItemDetailsPane), new PropertyMetadata(true));

    /// <summary>
    /// Read by the change callback to decide whether nameTextBlock and descriptionTextBlock may be
    /// shown for a single item.
    /// </summary>
    public bool ShowNameDescription
    {
        get { return (bool)this.GetValue(ShowNameDescriptionProperty); }
        set { this.SetValue(ShowNameDescriptionProperty, value); }
    }

    // Using a DependencyProperty as the backing store for ShowNameDescription.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty ShowNameDescriptionProperty =
        DependencyProperty.Register("ShowNameDescription", typeof(bool), typeof(StorageItemDetailsPane), new PropertyMetadata(true));

    public bool ShowFolderName
    {
        get { return (bool)this.GetValue(ShowFolderNameProperty); }
        set { this.SetValue(ShowFolderNameProperty, value); }
    }

    // Using a DependencyProperty as the backing store for ShowFolderName.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty ShowFolderNameProperty =
        DependencyProperty.Register("ShowFolderName", typeof(bool), typeof(StorageItemDetailsPane), new PropertyMetadata(false));

    /// <summary>
    /// Checked by UpdateWikiGrid; when false, the wiki grid stays collapsed whatever the file
    /// holds.
    /// </summary>
    public bool ShowWikiLink
    {
        get { return (bool)this.GetValue(ShowWikiLinkProperty); }
        set { this.SetValue(ShowWikiLinkProperty, value); }
    }

    // Using a DependencyProperty as the backing store for ShowWikiLink.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty ShowWikiLinkProperty =
        DependencyProperty.Register("ShowWikiLink", typeof(bool), typeof(StorageItemDetailsPane), new UIPropertyMetadata(true));


    public bool AllowApplyChanges
    {
        get { return (bool)this.GetValue(AllowApplyChangesProperty); }
        set { this.SetValue(AllowApplyChangesProperty, value); }
    }

    // Using a DependencyProperty as the backing store for AllowApplyChanges.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty AllowApplyChangesProperty =
        DependencyProperty.Register("AllowApplyChanges", typeof(bool), typeof(StorageItemDetailsPane), new PropertyMetadata(true));

    public object DisplayedObject
    {
        get { return this.GetValue(DisplayedObjectProperty); }
        set { this.SetValue(DisplayedObjectProperty, value); }
    }

    /// <summary>
    /// Whether displayedObject_PropertyChanged is attached to the current DisplayedObject. The
    /// change callback and the Loaded and Unloaded handlers all check it, so the handler is never
    /// attached twice or removed when it is absent.
    /// </summary>
    private bool EventsRegistered = false;

    private static void OnDisplayedObjectChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        try
        {
            // The callback is static, so the pane instance comes from sender.
            var @this = (StorageItemDetailsPane)sender;

            // unregister property change on previous object
            var oldSerializible = args.OldValue as IStorageItem;
            // Detaches only when the flag says the handler is attached, and clears the flag so the
            // attach step below can run for the new object.
            if (oldSerializible != null && @this.EventsRegistered)
            {
                oldSerializible.PropertyChanged -= @this.displayedObject_PropertyChanged;
                @this.EventsRegistered = false;
            }

            // Cleared first, so a new value that fills no asset details, such as most view models,
            // shows an empty list instead of the previous item's rows.
            @this.assetDetails.ItemsSource = null;

            @this.nameTextBlock.Visibility = @this.ShowNameDescription ? Visibility.Visible : Visibility.Collapsed;
            @this.typeNameStackPanel.Visibility = Visibility.Visible;

            // ClearValue drops the local value, so visibility falls back to its style or binding;
            // the multi-select branch then sets Collapsed again.
            @this.lockImage.ClearValue(UIElement.VisibilityProperty);

            @this.wikiPageGrid.Visibility = Visibility.Collapsed;

            if (args.NewValue != null)
            {
                // A List<object> is a multi-selection: for three selected items the label shows 3
                // followed by the localized ItemsSelected text, and no item details are shown.
                if (args.NewValue is List<object>)
                {
                    // A load started for an earlier single item is no longer wanted, so it is
                    // cancelled and pending requests are dropped.
                    if (@this._loadingWorker.IsBusy)
                    {
                        @this._loadingWorker.CancelAsync();
                        @this._storageItemLoadQueue.Clear();
                    }

                    @this.SetCurrentValue(StorageItemDetailsPane.NoItemInfoTextProperty, $"{(args.NewValue as List<object>)!.Count} {Shared.ItemsSelected}");

                    @this.lockImage.Visibility = Visibility.Collapsed;

                    @this.noItemLabel.Visibility = Visibility.Visible;
                    @this.descriptionTextBlock.Visibility = Visibility.Collapsed;
                    @this.nameTextBlock.Visibility = Visibility.Collapsed;
                    @this.typeNameStackPanel.Visibility = Visibility.Collapsed;

                    // Setting null fires OnCurrentSerializorObjectChanged only if a serializor was
                    // held; that callback then binds an empty details list.
                    @this.CurrentSerializorObject = null;
                    @this.IsLoadingDetails = false;
                }
                else if (args.NewValue is IStorageItem)
                {
                    IStorageItem newValue = (IStorageItem)args.NewValue;

                    // register property change on new object
                    if (!@this.EventsRegistered)
                    {
                        newValue.PropertyChanged += @this.displayedObject_PropertyChanged;
                        @this.EventsRegistered = true;
                    }

                    // load the serializor unless it is already the one for this item
                    if (@this.CurrentSerializorObject == null || (@this.CurrentSerializorObject != null && @this.CurrentSerializorObject.ID != newValue.ID))
                    {
                        // This call clears CurrentSerializorObject, which can reset
                        // assetDetails.ItemsSource, so it has to run before the asset details are
                        // filled in below.
                        @this.BeginLoadingSerializor();
                    }

                    @this.noItemLabel.Visibility = Visibility.Collapsed;

                    // only show the description when the new object has one
                    if (String.IsNullOrEmpty(newValue.Description))
                    {
                        @this.descriptionTextBlock.Visibility = Visibility.Collapsed;
                    }
                    else if (@this.ShowNameDescription)
                    {
                        @this.descriptionTextBlock.Visibility = Visibility.Visible;
                    }

                    // Update asset details and wiki area.
                    if (newValue is ContentManagementConnectorRoot || newValue is ContentManagementFolderItem || newValue is ContentManagementFileItem)
                    {
                        @this.assetDetails.ItemsSource = StorageItemDetailsHelper.GetStorageItemAssetDetails(
                            newValue,
                            false);
                    }
                    else if (newValue is FileStorageItem)
                    {
                        FileStorageItem newFile = (FileStorageItem)newValue;
                        @this.assetDetails.ItemsSource = StorageItemDetailsHelper.GetStorageItemAssetDetails(
                            newValue,
                            false);
                        // Only this branch can make the wiki grid visible.
                        @this.UpdateWikiGrid(newFile);
                    }
                    else if (newValue is FolderStorageItem)
                    {
                        @this.assetDetails.ItemsSource = StorageItemDetailsHelper.GetStorageItemAssetDetails(
                            newValue,
                            false);
                    }
                }
                else
                {
                    // Each view-model selection hides the no-item label and shows the description
                    // block; only a user folder that has a storage item gets asset details.
                    if (args.NewValue is RecentItemsViewModel)
                    {
                        @this.noItemLabel.Visibility = Visibility.Collapsed;
                        @this.descriptionTextBlock.Visibility = Visibility.Visible;
                    }
                    else if (args.NewValue is RecycleBinViewModel)
                    {
                        @this.noItemLabel.Visibility = Visibility.Collapsed;
                        @this.descriptionTextBlock.Visibility = Visibility.Visible;
                    }
                    else if (args.NewValue is SearchResultsTreeViewModel)
                    {
                        @this.noItemLabel.Visibility = Visibility.Collapsed;
                        @this.descriptionTextBlock.Visibility = Visibility.Visible;
                    }
                    else if (args.NewValue is UserFolderViewModel userFolderViewModel)
                    {
                        @this.noItemLabel.Visibility = Visibility.Collapsed;
                        @this.descriptionTextBlock.Visibility = Visibility.Visible;

                        // A user folder view model without a storage item leaves the asset list
                        // empty.
                        if (userFolderViewModel.StorageItem != null)
                        {
                            @this.assetDetails.ItemsSource = StorageItemDetailsHelper.GetStorageItemAssetDetails(
                                userFolderViewModel.StorageItem,
                                false);
                        }
                    }
                    else if (args.NewValue is FavouriteItemsViewModel)
                    {
                        @this.noItemLabel.Visibility = Visibility.Collapsed;
                        @this.descriptionTextBlock.Visibility = Visibility.Visible;
                    }
                }
            }
            else
            {
                // A null selection cancels any running load and drops queued requests, as in the
                // multi-select case.
                if (@this._loadingWorker.IsBusy)
                {
                    @this._loadingWorker.CancelAsync();
                    @this._storageItemLoadQueue.Clear();
                }

                // SetCurrentValue keeps any binding on NoItemInfoText while showing the override
                // text.
                @this.SetCurrentValue(StorageItemDetailsPane.NoItemInfoTextProperty, @this.NoItemInfoTextOverride);

                @this.noItemLabel.Visibility = Visibility.Visible;
                @this.descriptionTextBlock.Visibility = Visibility.Collapsed;

                // Clearing the serializor here also resets the asset list through its change
                // callback, if a serializor was set.
                @this.CurrentSerializorObject = null;
                @this.IsLoadingDetails = false;
            }
        }
        catch (Exception ex)
        {
            // Exceptions are reported through the shared UI handler rather than thrown out of the
            // property system.
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // Runs on every path, including after an exception, so a wait cursor set elsewhere
            // does not outlive a change of selection.
            Mouse.OverrideCursor = null;
        }
    }

    private void displayedObject_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        try
        {
            if (this.Dispatcher != null)
            {
                // the object we're displaying has changed a property, we might need to update UI
                var file = sender as FileStorageItem;
                // Only file items affect the wiki grid; changes on any other item are ignored.
                if (file != null)
                {
                    // Only these two properties decide which wiki buttons are shown; other
                    // property changes need no UI update here.
                    if (e.PropertyName == "WikiPageID" || e.PropertyName == "ExternalURL")
                    {
                        // The change may be raised off the UI thread, so the update is posted to
                        // this control's dispatcher. The lambda has its own try because the outer
                        // one does not cover code that runs later.
                        this.Dispatcher.BeginInvoke(
                            System.Windows.Threading.DispatcherPriority.Normal,
                            new Action(() =>
                            {
                                try
                                {
                                    this.UpdateWikiGrid(file);
                                }
                                catch (Exception ex)
                                {
                                    AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                }
                            }));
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

    private static void OnIconSizeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        try
        {
            var @this = (StorageItemDetailsPane)sender;

            // apply constraints to icon size
            var newValue = (double)args.NewValue;
            // Clamps the value to the range 16 to 64: 100 becomes 64, 8 becomes 16, and 32 stays
            // 32. The property keeps the unclamped value; only previewImage gets the clamped size.
            newValue = Math.Max(Math.Min(newValue, 64), 16);

            @this.previewImage.Width = newValue;
            @this.previewImage.Height = newValue;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
    #region CurrentSerializorObject

    /// <summary>
    /// Set when a load completes and cleared when the selection changes; its callback rebuilds the
    /// asset-details list.
    /// </summary>
    public static readonly DependencyProperty CurrentSerializorObjectProperty = DependencyProperty.Register(
        "CurrentSerializorObject",
        typeof(ISerializor),
        typeof(StorageItemDetailsPane),
        new PropertyMetadata(
            (object)null,
            OnCurrentSerializorObjectChanged));

    private static void OnCurrentSerializorObjectChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        try
        {
            var @this = (StorageItemDetailsPane)sender;

            // get the properties
            var extraProps = new List<AssetSpecificDetails>();
            if (args.NewValue != null && args.NewValue is ISerializor)
            {
                var serializor = args.NewValue as ISerializor;
                IStorageItem? storageItem = null;

                var gotEmptySerializor = false;
                // When the displayed object is null, or is an item with a different ID, the
                // serializor decides what is displayed. Assigning DisplayedObject re-enters
                // OnDisplayedObjectChanged, whose ID check then avoids starting a second load.
                if (@this.DisplayedObject == null ||
                    (@this.DisplayedObject != null && @this.DisplayedObject is IStorageItem && (@this.DisplayedObject as IStorageItem)!.ID != serializor!.ID))
                {
                    // Update displayed object from the storage item if it was provided.
                    if (serializor!.StorageItem != null)
                    {
                        @this.DisplayedObject = serializor.StorageItem;
                        storageItem = serializor.StorageItem;
                    }
                    else
                    {
                        // No storage item in serializor, probably an ethereal object.
                        gotEmptySerializor = true;
                        var f = new FileStorageItem();
                        f.ID = serializor.ID;
                        f.TypeName = serializor.TypeName;
                        f.SubTypeName = serializor.SubTypeName;
                        f.Name = serializor.Name;
                        f.Description = serializor.Description;
                        f.VersionMajor = 0;
                        f.VersionMinor = 0;
                        f.ModifiedBy = ClientSession.CurrentUsername;
                        f.CreatedBy = ClientSession.CurrentUsername;
                        storageItem = f;
                        @this.DisplayedObject = storageItem;
                    }
                }
                else
                {
                    // The displayed item already matches the serializor's ID, so it is kept as it
                    // is.
                    var c = @this.DisplayedObject as IStorageItem;
                    if (c != null)
                    {
                        storageItem = c;
                    }
                }

                if (!gotEmptySerializor)
                {
                    extraProps.AddRange(StorageItemDetailsHelper.GetDetails(serializor!, false));
                }

                // A null dictionary adds nothing, so the list then holds only the general details.
                var props = serializor!.GetAssetSpecificDetails();
                if (props != null)
                {
                    // Merges the keys into the general details. A key is added only when no row
                    // with the same name, ignoring case, exists yet; the flag named found is true
                    // exactly then. For example, rows Name and Modified plus keys "name" and
                    // "target TABLE" add only "Target table".
                    foreach (var key in props.Keys)
                    {
                        var overrideKey = key;
                        // Any casing of this key is rewritten to one fixed spelling, which is used
                        // both for the duplicate check and as the row name.
                        if (String.Equals(overrideKey, "Target table", StringComparison.CurrentCultureIgnoreCase))
                        {
                            overrideKey = "Target table";
                        }

                        var found = !extraProps.Where((AssetSpecificDetails ad) => ad.Name != null && ad.Name.Equals(overrideKey, StringComparison.CurrentCultureIgnoreCase)).Any();
                        if (found)
                        {
                            if (props[key] != null)
                            {
                                extraProps.Add(new AssetSpecificDetails(overrideKey, props[key]!));
                            }
                            else
                            {
                                // A key with a null value is still listed, with this placeholder
                                // text as its value.
                                extraProps.Add(new AssetSpecificDetails(overrideKey, "[Specified]"));
                            }
                        }
                    }
                }
            }

            // Sorts the rows by Name, ascending, before binding.
            CollectionViewHelper.ApplySorting(extraProps, nameof(AssetSpecificDetails.Name), ListSortDirection.Ascending);

            // Assigned on every path, so it replaces whatever ItemsSource the re-entrant
            // OnDisplayedObjectChanged call set above.
            @this.assetDetails.ItemsSource = extraProps;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    public ISerializor? CurrentSerializorObject
    {
        get { return (ISerializor?)this.GetValue(CurrentSerializorObjectProperty); }
        set { this.SetValue(CurrentSerializorObjectProperty, value); }
    }

    #endregion

    #region IsLoadingDetails

    // Using a DependencyProperty as the backing store for IsLoadingDetails.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty IsLoadingDetailsProperty =
        DependencyProperty.Register("IsLoadingDetails", typeof(bool), typeof(StorageItemDetailsPane), new PropertyMetadata(false));

    /// <summary>
    /// True while the worker runs a load. It is set before each RunWorkerAsync, and cleared on
    /// completion and when the selection becomes empty or multiple.
    /// </summary>
    public bool IsLoadingDetails
    {
        get { return (bool)this.GetValue(IsLoadingDetailsProperty); }
        set { this.SetValue(IsLoadingDetailsProperty, value); }
    }

#endregion

    #region Loading Worker

    /// <summary>
    /// Runs on the worker thread. The result is either an ISerializor or a FileStorageItem, and the
    /// completion handler tells them apart by type.
    /// </summary>
    private void LoadingWorker_DoWork(object? sender, DoWorkEventArgs e)
    {
        try
        {
            if (this.CurrentSession != null)
            {
                // The storage item should already be loaded for the ContentManagementFileItems
                var storageItem = e.Argument as ContentManagementFileItem;
                // Content-management file items are tested first, so they take this path instead
                // of the general file path below.
                if (storageItem != null)
                {
                    // A partly loaded item is completed from the external content source and
                    // merged into the same instance, which becomes the result. If the lookup
                    // returns no storage item, the result stays null and completion only clears
                    // the serializor.
                    if (storageItem.IsPartLoaded)
                    {
                        var result = StorageItemService.GetExternalContentFileDetails(storageItem);

                        if (result is IStorageItem updateItem)
                        {
                            storageItem.UpdateItem(updateItem);

                            e.Result = storageItem;
                        }
                    }
                    else
                    {
                        // A fully loaded item is passed back unchanged, so completion can refresh
                        // its asset details.
                        e.Result = storageItem;
                    }
                }
                else
                {
                    if (e.Argument is FileStorageItem file)
                    {
                        // Only files of type Attribute load a serializor; any other file is passed
                        // back unchanged.
                        if (file.TypeName == "Attribute")
                        {
                            // A deleted item is loaded through
                            // StorageItemHelper.LoadSerializorObject; otherwise the session's
                            // GetObject is used.
                            var lastKnownVersion = file.IsDeleted ? StorageItemHelper.LoadSerializorObject(this.CurrentSession, file.ID, false, false, false, true, false, true) : this.CurrentSession.GetObject(file.ID, false);
                            // When the serializor's storage item has no FullPath, it is replaced
                            // by a freshly loaded file storage item.
                            if (lastKnownVersion != null && lastKnownVersion.StorageItem != null && string.IsNullOrEmpty(lastKnownVersion.StorageItem.FullPath))
                            {
                                lastKnownVersion.StorageItem = StorageItemHelper.LoadFileStorageItem(this.CurrentSession, lastKnownVersion.StorageItem.ID);
                            }
                            e.Result = lastKnownVersion;
                        }
                        else
                        {
                            e.Result = file;
                        }
                    }
                }
            }
            else
            {
                // Thrown inside the try, so it reaches the caller wrapped by the catch below.
                throw StoragePelneRexException.CurrentSessionHasNotBeenInitialisedOnTheDetailsPaneControl();
            }

            // Checked only after the work is done; setting Cancel makes completion see Cancelled
            // and ignore the result.
            if (this._loadingWorker.CancellationPending)
            {
                e.Cancel = true;
            }
        }
        catch (Exception ex)
        {
            // BackgroundWorker passes an exception thrown here to RunWorkerCompleted as e.Error,
            // so failures arrive there and are not raised on the UI.
            throw StoragePelneRexException.FailedToLoadTheObjectFromTheServer(ex);
        }
    }

    private void LoadingWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            // Cleared first, whatever the outcome; it is set again below if a queued item is
            // started.
            this.IsLoadingDetails = false;

            // Cancelled and Error are checked before Result, because reading Result after a
            // cancelled or failed run throws InvalidOperationException. The result is used only if
            // the displayed file still has the same ID, so a load that finishes after the
            // selection moved on is dropped.
            if (!e.Cancelled &&
                e.Error == null &&
                e.Result is ISerializor &&
                this.DisplayedObject != null &&
                this.DisplayedObject is FileStorageItem &&
                ((FileStorageItem)this.DisplayedObject).ID == ((ISerializor)e.Result).ID)
            {
                // we're loading the object properties
                var serializor = (ISerializor)e.Result;
                // If a newer request is queued, the serializor is not applied, because the queued
                // load will supersede it.
                if (this._storageItemLoadQueue.Count == 0)
                {
                    this.CurrentSerializorObject = serializor;
                }
            }
            else if (
                !e.Cancelled &&
                e.Error == null &&
                e.Result is FileStorageItem &&
                this.DisplayedObject != null &&
                this.DisplayedObject is FileStorageItem storageItem &&
                storageItem.ID == ((FileStorageItem)e.Result).ID)
            {
                // we're loading the file's own details
                var storageItemFile = (FileStorageItem)e.Result;
                // Only content-management items refresh the asset details from the loaded data;
                // other files keep the details set when they were selected.
                if (storageItemFile is ContentManagementFileItem)
                {
                    this.assetDetails.ItemsSource = StorageItemDetailsHelper.GetStorageItemAssetDetails(
                        storageItemFile,
                        false);
                }

                if (this._storageItemLoadQueue.Count == 0)
                {
                    // If the property is already null, WPF raises no change callback, so the asset
                    // details set just above are kept.
                    this.CurrentSerializorObject = null;
                }
            }
            else
            {
                // Cancelled, failed, null and stale results all end here; they only clear the
                // serializor, and errors are not shown.
                this.CurrentSerializorObject = null;
            }

            // if anything was queued up in the mean time, load it now
            if (this._storageItemLoadQueue.Count > 0)
            {
                IStorageItem? obj = null;
                // Every queued entry is dequeued, but only the last one survives in obj: queueing
                // A and then B loads only B.
                while (this._storageItemLoadQueue.Count > 0)
                {
                    obj = this._storageItemLoadQueue.Dequeue() as IStorageItem;
                }
                if (obj != null)
                {
                    // The worker is no longer busy inside its completed handler, so it can be
                    // restarted from here.
                    this.IsLoadingDetails = true;
                    this._loadingWorker.RunWorkerAsync(obj);
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

#endregion

    #region Wiki

    /// <summary>
    /// Shows the wiki grid for a file when ShowWikiLink is on. A file with a wiki page ID or an
    /// external URL gets the browse and clear buttons; otherwise it gets only the assign button.
    /// </summary>
    public void UpdateWikiGrid(FileStorageItem? file)
    {
        try
        {
            if (this.ShowWikiLink && file != null)
            {
                if ((file.WikiPageID.HasValue && file.WikiPageID.HasValue) || !String.IsNullOrEmpty(file.ExternalURL))
                {
                    // This item has a valid page.
                    this.wikiPageBrowseButton.Visibility = Visibility.Visible;
                    this.wikiPageAssignButton.Visibility = Visibility.Collapsed;
                    this.wikiPageClearButton.Visibility = Visibility.Visible;
                }
                else
                {
                    // This item has no page.
                    this.wikiPageBrowseButton.Visibility = Visibility.Collapsed;
                    this.wikiPageAssignButton.Visibility = Visibility.Visible;
                    this.wikiPageClearButton.Visibility = Visibility.Collapsed;
                }

                this.wikiPageGrid.Visibility = Visibility.Visible;
            }
            else
            {
                // No wiki controls needed for this displayed item.
                this.wikiPageGrid.Visibility = Visibility.Collapsed;
            }
        }
        catch (Exception ex)
        {
            // Failures are wrapped and rethrown; the callers in this class catch them and report
            // them through HandleUIException.
            throw StoragePelneRexException.FailedToUpdateTheWikiPageEditingAreaUsingTheCurrentFile(ex);
        }
    }

#endregion

    /// <summary>
    /// Starts or queues the loading of fuller data for the displayed object. Only file items are
    /// loaded; for any other value the serializor is just cleared.
    /// </summary>
    private void BeginLoadingSerializor()
    {
        try
        {
            // Cleared first, so the previous item's serializor is never shown while the new load
            // runs.
            this.CurrentSerializorObject = null;
            if (this.DisplayedObject is FileStorageItem)
            {
                if (this._loadingWorker.IsBusy)
                {
                   // RunWorkerAsync throws while the worker is busy, so the request waits in the
                   // queue for the completion handler.
                   this._storageItemLoadQueue.Enqueue(this.DisplayedObject);
                }
                else
                {
                    this.IsLoadingDetails = true;
                    this._loadingWorker.RunWorkerAsync(this.DisplayedObject);
                }
            }
        }
        catch (Exception ex)
        {
            throw StoragePelneRexException.FailedToStartRetrievingTheSerializorObjectForTheStorageItemProvided(ex);
        }
    }
#region Public Methods

    /// <summary>
    /// Refreshes the modified date, modifier and version rows in place after the displayed item is
    /// renamed. It acts only when ItemsSource is a List&lt;AssetSpecificDetails&gt;, which
    /// OnCurrentSerializorObjectChanged always assigns.
    /// </summary>
    public void NameChanged()
    {
        // Update the modified details shown for the object.
        try
        {
            if (this.assetDetails.ItemsSource is List<AssetSpecificDetails> &&
                this.DisplayedObject is IStorageItem)
            {
                var storageItem = this.DisplayedObject as IStorageItem;
                var assetItemList = this.assetDetails.ItemsSource as List<AssetSpecificDetails>;
                foreach (var asset in assetItemList!)
                {
                    // Rows are matched by their exact display name; rows with any other name are
                    // left unchanged.
                    switch (asset.Name)
                    {
                        case "Modified":
                            asset.Value = storageItem!.DateModified;
                            break;
                        case "Modified by":
                            asset.Value = storageItem!.ModifiedBy;
                            break;
                        case "Version":
                            if (storageItem is FileStorageItem)
                            {
                                // Formats a numeric version with one to three decimals: 2 becomes
                                // "2.0", 1.25 stays "1.25", and 1.23456 becomes "1.235".
                                asset.Value = string.Format("{0:0.0##}", (storageItem as FileStorageItem)!.Version);
                            }
                            break;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw StoragePelneRexException.FailedToUpdateThePaneBasedOnANameChange(ex);
        }
    }

#endregion

    /// <summary>
    /// Enables only the copy command, and only with a parameter whose text is not empty; in every
    /// other case CanExecute keeps its default of false.
    /// </summary>
    private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        try
        {
            if (e.Command == ResonanceCommands.CopyToClipboard &&
                e.Parameter != null &&
                !String.IsNullOrEmpty(e.Parameter.ToString()))
            {
                e.CanExecute = true;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        try
        {
            if (e.Command == ResonanceCommands.CopyToClipboard)
            {
                // CanExecute admits this command only with a non-null parameter whose text is not
                // empty.
                Clipboard.SetText(e.Parameter.ToString()!);
                UIHelper.SetStatusBarText(Shared.ValueCopiedToClipboard);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void wikiPageBrowseButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var file = this.DisplayedObject as FileStorageItem;
            if (file != null)
            {
                // Opens the wiki page through the shared command, with this pane as the command
                // target.
                ResonanceCommands.MiniBrowseWikiPage.Execute(file, this);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void wikiPageAssignButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var file = this.DisplayedObject as FileStorageItem;
            if (file != null)
            {
                ResonanceCommands.LinkToWikiPage.Execute(file, this);
                // Refreshes the buttons after the command, since it may have set a page ID or URL
                // on the file.
                this.UpdateWikiGrid(file);
            }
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

    private void wikiPageClearButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var file = this.DisplayedObject as FileStorageItem;
            if (file != null)
            {
                // The wait cursor covers the server save; the finally block resets it.
                Mouse.OverrideCursor = Cursors.Wait;
                // The server is updated first, and the local fields are cleared only if the save
                // did not throw, so the buttons reflect what was saved.
                StorageItemHelper.SaveWikiPageID(this.CurrentSession, file.ID, null, null);
                file.WikiPageID = null;
                file.ExternalURL = null;
                this.UpdateWikiGrid(this.DisplayedObject as FileStorageItem);
            }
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
    /// Opens the value of a hyperlink row in the browser; the row is found through the DataContext
    /// of the clicked element.
    /// </summary>
    private void valueTextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            if (e.OriginalSource is FrameworkElement &&
                (e.OriginalSource as FrameworkElement)!.DataContext is AssetSpecificDetails &&
                ((e.OriginalSource as FrameworkElement)!.DataContext as AssetSpecificDetails)!.IsHyperlink &&
                ((e.OriginalSource as FrameworkElement)!.DataContext as AssetSpecificDetails)!.Value is string &&
                !String.IsNullOrEmpty(((e.OriginalSource as FrameworkElement)!.DataContext as AssetSpecificDetails)!.Value as string))
            {
                // A false return from OpenURLInBrowser becomes a user exception, which is shown
                // through HandleUIException.
                if (!UIHelper.OpenURLInBrowser(((e.OriginalSource as FrameworkElement)!.DataContext as AssetSpecificDetails)!.Value as string ?? string.Empty))
                {
                    throw StorageUserException.TheHyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser();
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Loaded can follow an Unloaded when the pane is moved within the visual tree; reattaching
    /// here restores the updates that Unloaded detached.
    /// </summary>
    private void storageItemDetailsPane_Loaded(object sender, RoutedEventArgs e)
    {
        if (!EventsRegistered && DisplayedObject is IStorageItem)
        {
            (DisplayedObject as IStorageItem)!.PropertyChanged += displayedObject_PropertyChanged;
            EventsRegistered = true;
        }
    }
    /// <summary>
    /// While attached, the displayed item's event list holds a reference to this pane; detaching on
    /// unload stops changes from reaching a pane that is no longer shown.
    /// </summary>
    private void storageItemDetailsPane_Unloaded(object sender, RoutedEventArgs e)
    {
        if (EventsRegistered && DisplayedObject is IStorageItem)
        {
            (DisplayedObject as IStorageItem)!.PropertyChanged -= displayedObject_PropertyChanged;
            EventsRegistered = false;
        }
    }
}
