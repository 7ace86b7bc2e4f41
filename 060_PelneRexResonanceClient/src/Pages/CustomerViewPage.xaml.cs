/*
 * Shows one customer's data through a chosen customer view. After the page is shown, a background
 * worker loads the view collection and records the default view; on completion that view is
 * selected and the search popup opens so the user can pick a customer key. Picking a key, or
 * running the refresh command, fetches a CustomerViewResult through ClientJobHelper for the
 * current view and key and stores it in LatestResult. The copy command turns LatestResult into
 * tab-separated clipboard text. ApplyCustomerView loads the view's attributes into the page's
 * viewAttributeNameConverter resource, which turns attribute IDs into names and data types for the
 * clipboard export. Selecting an event loads its stored file and previews the chosen content item.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Help;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PelneRex.Resonance.Client.Pages
{
    /// <summary>
    /// Interaction logic for CustomerViewPage.xaml
    /// </summary>
    public partial class CustomerViewPage : ClientPage
    {
        /// <summary>
        /// Backing store for IsSearchPopupVisible. It defaults to false and is set to true only
        /// when initialisation completes without an error.
        /// </summary>
        public static readonly DependencyProperty IsSearchPopupVisibleProperty = DependencyProperty.Register(
            "IsSearchPopupVisible",
            typeof(bool),
            typeof(CustomerViewPage),
            new PropertyMetadata(false));

        /// <summary>
        /// Runs InitialisationWorker_DoWork off the UI thread. Its completion handler is raised
        /// back on the thread that started it, so that handler can touch controls directly.
        /// </summary>
        private readonly BackgroundWorker _initialisationWorker;
        /// <summary>
        /// Set when a refresh is requested while one is already running. The running loop in
        /// ControlAsync_Refresh then goes round again and discards the result it just fetched,
        /// because that result is now out of date.
        /// </summary>
        private bool _isRefreshPending;
        /// <summary>
        /// ID of the collection's default view, captured by the worker and matched against
        /// CustomerViews on completion. It stays null when the collection has no default.
        /// </summary>
        private Guid? _defaultCustomerViewID;
        private bool _isRefreshing = false;
        private List<CustomerView>? _customerViews;
        private CustomerView? _currentCustomerView;
        private CustomerViewResult? _latestResult;
        private string? _currentCustomerKey;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CustomerViewPage()
        {
            this.InitializeComponent();
            this._initialisationWorker = new BackgroundWorker();
            this._initialisationWorker.DoWork += this.InitialisationWorker_DoWork;
            this._initialisationWorker.RunWorkerCompleted += this.InitialisationWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// True while ControlAsync_Refresh is fetching. Both commands are disabled during that
        /// time. A change raises a notification, so bindings can show progress.
        /// </summary>
        public bool IsRefreshing
        {
            get
            {
                return this._isRefreshing;
            }
            set
            {
                if (this._isRefreshing == value)
                {
                    return;
                }
                this._isRefreshing = value;
                this.RaisePropertyChanged("IsRefreshing");
            }
        }

        /// <summary>
        /// Assigning the same list reference does nothing. A non-null list gets ascending Name
        /// sorting applied through CollectionViewHelper before the change is announced; a null list
        /// is stored without sorting.
        /// </summary>
        public List<CustomerView>? CustomerViews
        {
            get
            {
                return this._customerViews;
            }
            set
            {
                if (this._customerViews == value)
                {
                    return;
                }
                this._customerViews = value;
                if (this._customerViews != null)
                {
                    CollectionViewHelper.ApplySorting(
                        this.CustomerViews,
                        nameof(CustomerView.Name),
                        ListSortDirection.Ascending);
                }
                this.RaisePropertyChanged("CustomerViews");
            }
        }

        /// <summary>
        /// Setting a different view at once rebuilds the name converter's attribute list through
        /// ApplyCustomerView, and only then notifies bindings. Anything re-rendered because of the
        /// notification therefore resolves names against the new view.
        /// </summary>
        public CustomerView? CurrentCustomerView
        {
            get
            {
                return this._currentCustomerView;
            }
            set
            {
                if (this._currentCustomerView == value)
                {
                    return;
                }
                this._currentCustomerView = value;
                this.ApplyCustomerView(this._currentCustomerView);
                this.RaisePropertyChanged("CurrentCustomerView");
            }
        }

        /// <summary>
        /// Result of the last completed refresh. The copy command is enabled only while this is
        /// non-null.
        /// </summary>
        public CustomerViewResult? LatestResult
        {
            get
            {
                return this._latestResult;
            }
            set
            {
                if (this._latestResult == value)
                {
                    return;
                }
                this._latestResult = value;
                this.RaisePropertyChanged("LatestResult");
            }
        }

        /// <summary>
        /// Key of the customer being viewed, copied from the search panel. Refresh is enabled only
        /// while it is non-empty.
        /// </summary>
        public string? CurrentCustomerKey
        {
            get
            {
                return this._currentCustomerKey;
            }
            set
            {
                if (this._currentCustomerKey == value)
                {
                    return;
                }
                this._currentCustomerKey = value;
                this.RaisePropertyChanged("CurrentCustomerKey");
            }
        }

        /// <summary>
        /// CLR wrapper over the dependency property, so the popup state can be bound and set from
        /// XAML.
        /// </summary>
        public bool IsSearchPopupVisible
        {
            get
            { 
                return (bool)this.GetValue(IsSearchPopupVisibleProperty); 
            }
            set
            { 
                this.SetValue(IsSearchPopupVisibleProperty, value);
            }
        }

        public override string IconImage
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/altimages/scv_nav_128.png";
            }
        }

        public override Brush SelectedTabBrush
        {
            get
            {
                return (Brush)this.FindResource("ReportingCategoryBrush");
            }
        }

        public override string XamlFilename
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/Pages/CustomerViewPage.xaml";
            }
        }

        public override string? ContextualHelpPageName
        {
            get
            {
                return HelpUrls.SingleCustomerView;
            }
        }

        /// <summary>
        /// Shows the wait overlay and starts the background load. RunWorkerAsync throws if the
        /// worker is already busy, and that exception is handled by the catch below.
        /// </summary>
        public override void InitialiseAfterShow()
        {
            try
            {
                this.waitOverlay.IsWaiting = true;
                this._initialisationWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Only users holding the named permission can open this page.
        /// </summary>
        public override bool CanUserAccess(User user)
        {
            return user.HasPermission("Single Customer View");
        }

        /// <summary>
        /// Runs on the worker thread, so the overlay text is set through the overlay's dispatcher.
        /// Any exception thrown here reaches the completion handler as e.Error rather than
        /// propagating.
        /// </summary>
        private void InitialisationWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            this.waitOverlay.Dispatcher.Invoke(() =>
            {
                this.waitOverlay.Text = PelneRex.Client.Globalization.Shared.InitializingCustomerViews;
            });

            // Loads the CustomerViews collection from the current session and casts it to its
            // concrete type.
            var customerViews = (CustomerViews)this.CurrentSession.GetObjectCollection(
                typeof(CustomerViews),
                false);
            // Stores a copy ordered by Name. The CustomerViews setter then also applies Name
            // sorting to the list's collection view.
            this.CustomerViews = customerViews.OrderBy(view => view.Name).ToList();
            // Only the default view's ID is kept. The completion handler looks the view up again
            // in the stored list.
            var defaultView = customerViews.GetDefault();
            if (defaultView != null)
            {
                this._defaultCustomerViewID = defaultView.ID;
            }
        }

        private void InitialisationWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // On success it hides the overlay, selects the default view if one is found, and
                // opens the search popup. SetCurrentValue changes the value without removing any
                // binding on the property.
                if (e.Error == null)
                {
                    this.waitOverlay.IsWaiting = false;
                    if (this._defaultCustomerViewID != null)
                    {
                        // CustomerViews is non-null here because DoWork finished without an error.
                        // If no view has the default ID, CurrentCustomerView stays null.
                        var viewToShow = this
                            .CustomerViews!
                            .Where(view => view.ID == this._defaultCustomerViewID.Value)
                            .FirstOrDefault();
                        if (viewToShow != null)
                        {
                            this.CurrentCustomerView = viewToShow;
                        }
                    }
                    this.SetCurrentValue(IsSearchPopupVisibleProperty, true);
                }
                else
                {
                    // Throwing the wrapped worker error sends it into the catch below, so both
                    // failure paths share the same overlay message and handler.
                    throw PageUserException.FailedToInitializeSingleCustomerViewPage(e.Error);
                }
            }
            catch (Exception ex)
            {
                // UserException messages are shown in the overlay as they are. Any other exception
                // gets the generic failed-to-initialise text.
                if (this.waitOverlay != null)
                {
                    if (ex is UserException)
                    {
                        this.waitOverlay.ShowFailureMessage(ex.Message);
                    }
                    else
                    {
                        this.waitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.FailedToInitializePage);
                    }
                }
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                // Clears any cursor override, whichever branch ran.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// CanExecute stays false unless a case matches. Refresh needs a customer key and no
        /// refresh in progress. Copy needs a result and no refresh in progress.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshItems
                    && !string.IsNullOrEmpty(this.CurrentCustomerKey)
                    && !this.IsRefreshing)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.CopyResultsToClipboard
                    && !this.IsRefreshing
                    && this.LatestResult != null)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Declared async void because it is an event handler. The awaits sit inside the try, so
        /// exceptions from the refresh or the copy are caught here and shown rather than lost.
        /// </summary>
        private async void CommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    await this.ControlAsync_Refresh();
                }
                else if (e.Command == ResonanceCommands.CopyResultsToClipboard)
                {
                    this.Control_CopyResultsToClipboard();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Fetches the result for the current view and key. If a refresh is already running, or no
        /// key is set, the call only raises _isRefreshPending. Example: key A is refreshing and the
        /// user picks key B. The call for B sets the flag and returns. When A's fetch returns, its
        /// result is dropped and the loop runs again with key B, storing B's result.
        /// </summary>
        private async Task ControlAsync_Refresh()
        {
            try
            {
                if (!this.IsRefreshing && !string.IsNullOrEmpty(this.CurrentCustomerKey))
                {
                    this.IsRefreshing = true;
                    do
                    {
                        // Cleared before each fetch, so only requests that arrive during this
                        // fetch cause another pass.
                        this._isRefreshPending = false;
                        // Reapplied on each pass so the name converter matches the view used for
                        // this fetch.
                        this.ApplyCustomerView(this.CurrentCustomerView);
                        var result = await ClientJobHelper.GetCustomerViewResultAsync(
                            this.CurrentCustomerView!,
                            this.CurrentCustomerKey!);
                        // A newer request arrived during the await, so this result is stale and is
                        // not published.
                        if (!this._isRefreshPending)
                        {
                            this.LatestResult = result;
                        }
                    }
                    while (this._isRefreshPending);
                    // Reached only after a pass finishes with no new request pending.
                    this.IsRefreshing = false;
                }
                else
                {
                    this._isRefreshPending = true;
                }
            }
            catch (Exception ex)
            {
                // Clears the busy flag so the commands can enable again, then wraps the error.
                // Callers pass the wrapped error to the UI exception handler.
                this.IsRefreshing = false;
                throw PageUserException.FailedToRefreshCustomerView(ex);
            }
            finally
            {
                // Makes WPF query CanExecute again, so the buttons reflect the new IsRefreshing
                // and LatestResult values.
                System.Windows.Input.CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Builds a tab-separated text report of LatestResult for the clipboard. It writes a header
        /// with the view name, the key and the current local time, then each attribute group, then
        /// the events table. Nothing is copied when the result or its attribute groups are null.
        /// </summary>
        private void Control_CopyResultsToClipboard()
        {
            try
            {
                if (this.LatestResult?.AttributeGroups != null)
                {
                    // Both converters come from the page's resources. The name converter's
                    // attribute list was last set by ApplyCustomerView, so IDs resolve against the
                    // current view.
                    var viewAttributeNameConverter = (ViewAttributeNameConverter)this.Resources["viewAttributeNameConverter"];
                    var displayValueConverter = (ValueToDisplayValueMultiConverter)this.Resources["valueToDisplayValueMultiConverter"];

                    // Gather clipboard text.
                    StringBuilder stringBuilder = new StringBuilder(128);
                    stringBuilder.AppendLine(PelneRex.Client.Globalization.Shared.SingleCustomerView);
                    stringBuilder.AppendLine();
                    // CurrentCustomerView is taken as set whenever a result exists, because
                    // results only come from refreshes that passed this view.
                    stringBuilder.AppendLine($"{PelneRex.Client.Globalization.Shared.View}\t{this.CurrentCustomerView!.Name}");
                    stringBuilder.AppendLine($"{PelneRex.Client.Globalization.Shared.Key}\t{this.CurrentCustomerKey}");
                    stringBuilder.AppendLine($"{PelneRex.Client.Globalization.Shared.Date}\t{DateTime.Now}");
                    stringBuilder.AppendLine();
                    foreach (var customerViewAttributeGroup in this.LatestResult.AttributeGroups)
                    {
                        stringBuilder.AppendLine(customerViewAttributeGroup.Name);
                        stringBuilder.AppendLine();
                        // A properties group is written as name/value lines taken from the first
                        // result row only. A group with no rows writes just the blank separator
                        // line.
                        if (customerViewAttributeGroup.ViewType == AttributeGroupViewType.PropertiesView)
                        {
                            // Stack
                            if (customerViewAttributeGroup.ResultRows.Any())
                            {
                                foreach (var customerViewAttributeGroupValue in customerViewAttributeGroup.ResultRows.First().Values)
                                {
                                    var displayName =
                                        (string)viewAttributeNameConverter.Convert(
                                            customerViewAttributeGroupValue.ViewAttributeID,
                                            typeof(string),
                                            null,
                                            null)!;
                                    // Called with the parameter "datatype", the same converter
                                    // returns the attribute's column data type instead of its
                                    // name. That type is passed to the display converter together
                                    // with the raw value.
                                    var dataType =
                                        (DatabaseObjects.ColumnDataType)viewAttributeNameConverter.Convert(
                                            customerViewAttributeGroupValue.ViewAttributeID,
                                            typeof(string),
                                            "datatype",
                                            null)!;
                                    var displayValue =
                                        (string)displayValueConverter.Convert(
                                            new object?[]
                                            {
                                                customerViewAttributeGroupValue.Value,
                                                dataType
                                            },
                                            typeof(string),
                                            null,
                                            null)!;

                                    stringBuilder.Append(displayName).Append('\t').Append(displayValue);
                                    stringBuilder.AppendLine();
                                }
                            }
                            stringBuilder.AppendLine();
                        }
                        else if (customerViewAttributeGroup.ViewType == AttributeGroupViewType.TableView)
                        {
                            // A table group writes a header row of display names in ViewAttributes
                            // order, then one line per result row. Columns line up only while each
                            // row's Values follow that same order. A group with no rows writes
                            // only the blank separator.
                            if (customerViewAttributeGroup.ResultRows.Any())
                            {
                                // Table
                                var first = true;
                                foreach (var customerViewAttribute in customerViewAttributeGroup.ViewAttributes)
                                {
                                    var displayName =
                                        (string)viewAttributeNameConverter.Convert(
                                            customerViewAttribute.ID,
                                            typeof(string),
                                            null,
                                            null)!;

                                    // The first flag avoids a leading tab, so each line has
                                    // exactly one tab between columns. For example, names A, B and
                                    // C give "A\tB\tC".
                                    if (first)
                                    {
                                        stringBuilder.Append(displayName);
                                        first = false;
                                    }
                                    else
                                    {
                                        stringBuilder.Append('\t').Append(displayName);
                                    }
                                }
                                stringBuilder.AppendLine();

                                foreach (var resultRow in customerViewAttributeGroup.ResultRows)
                                {
                                    // Reset for each row so every data line also starts without a
                                    // tab.
                                    first = true;
                                    foreach (var customerViewAttributeGroupValue in resultRow.Values)
                                    {
                                        var dataType =
                                            (DatabaseObjects.ColumnDataType)viewAttributeNameConverter.Convert(
                                                customerViewAttributeGroupValue.ViewAttributeID,
                                                typeof(string),
                                                "datatype",
                                                null)!;
                                        var displayValue =
                                            (string)displayValueConverter.Convert(
                                                new object?[]
                                                {
                                                    customerViewAttributeGroupValue.Value,
                                                    dataType
                                                },
                                                typeof(string),
                                                null,
                                                null)!;

                                        if (first)
                                        {
                                            stringBuilder.Append(displayValue);
                                            first = false;
                                        }
                                        else
                                        {
                                            stringBuilder.Append('\t').Append(displayValue);
                                        }
                                    }
                                    stringBuilder.AppendLine();
                                }
                            }
                            stringBuilder.AppendLine();
                        }
                    }
                    stringBuilder.AppendLine();
                    stringBuilder.AppendLine(PelneRex.Client.Globalization.Shared.Events);
                    stringBuilder.AppendLine();
                    // Fixed English column headers. The fourteen format slots below follow the
                    // same order.
                    stringBuilder.AppendLine("Timestamp\tType\tState Name\tState Detail\tActivity Name\tChannel Name\tChannel Delivery Method\tPublished URL\tPublished Page Name\tRealtime Decision Type\tDecision Index\tDecision Content\tAssociated File ID\tAssociated File Name");
                    // The events section is always written. With no events, only this header line
                    // appears.
                    foreach (var customerViewEvent in this.LatestResult.Events)
                    {
                        // Event types not handled by the switch leave the Type column empty.
                        var typeName = string.Empty;
                        switch (customerViewEvent.EventType)
                        {
                            case CustomerViewEventType.InteractionActivity:
                                typeName = "Fulfillment activity";
                                break;
                            case CustomerViewEventType.InteractionEvent:
                                typeName = "Fulfillment state";
                                break;
                            case CustomerViewEventType.PageVisit:
                                typeName = "Page visit";
                                break;
                            case CustomerViewEventType.RealtimeEvent:
                                typeName = "Realtime decision";
                                break;
                        }
                        // Null arguments format as empty text, so a missing field still keeps its
                        // tab-separated column.
                        stringBuilder.AppendFormat(
                            "{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}",
                            customerViewEvent.EventTimestamp,
                            typeName,
                            customerViewEvent.StateName,
                            customerViewEvent.StateDetail,
                            customerViewEvent.ActivityName,
                            customerViewEvent.ChannelName,
                            customerViewEvent.ChannelDeliveryMethod,
                            customerViewEvent.PublishedURL,
                            customerViewEvent.PageName,
                            customerViewEvent.RealTimeDecisionType,
                            customerViewEvent.DecisionResultIndex,
                            customerViewEvent.DecisionResultContent,
                            customerViewEvent.FileID,
                            customerViewEvent.FileName);
                        stringBuilder.AppendLine();
                    }

                    // Any failure here, including failing to open the clipboard, is wrapped by the
                    // catch below as a copy failure.
                    Clipboard.SetText(stringBuilder.ToString());

                    UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ResultsCopiedToClipboard);
                }
            }
            catch (Exception ex)
            {
                // Rethrown as a page user exception. CommandBinding_Executed passes it to the UI
                // exception handler.
                throw PageUserException.FailedToCopyLatestResultsToClipboard(ex);
            }
        }

        /// <summary>
        /// Replaces the name converter's attribute list with every attribute from every group of
        /// the given view. When the view is null or has no groups, the converter gets an empty
        /// list.
        /// </summary>
        private void ApplyCustomerView(CustomerView? customerView)
        {
            // Build a collection of the view attributes we want to make available for searching.
            var availableAttributeGroups = new List<CustomerViewAttributeGroup>();
            var viewAttributeNameConverter = (ViewAttributeNameConverter)this.Resources["viewAttributeNameConverter"];
            var availableViewAttributes = new List<CustomerViewAttribute>();

            if (customerView?.AttributeGroups != null
                && customerView.AttributeGroups.Any())
            {
                foreach (var originalCustomerViewAttributeGroup in customerView.AttributeGroups)
                {
                    if (originalCustomerViewAttributeGroup.IsEnabledForSearches)
                    {
                        availableAttributeGroups.Add((CustomerViewAttributeGroup)originalCustomerViewAttributeGroup.CopySerializorObject());
                    }
                }

                foreach (var originalCustomerViewAttributeGroup in customerView.AttributeGroups)
                {
                    foreach (var originalViewAttribute in originalCustomerViewAttributeGroup.ViewAttributes)
                    {
                        availableViewAttributes.Add(originalViewAttribute);
                    }
                }
            }
            // Assigned after the loops in every case, so the converter never keeps attributes from
            // a previously applied view.
            viewAttributeNameConverter.ViewAttributes = availableViewAttributes;
        }

        /// <summary>
        /// Previews the content behind the selected event. Anything loads only when the event has
        /// both FileID and DecisionResultIndex. The file is then loaded fully, as a single version.
        /// If it is DynamicContent or GoalDrivenAsset with a content list, the item at that order
        /// position supplies the preview. Index zero, a missing item, any other object type or a
        /// non-event selection clears the preview.
        /// </summary>
        private async void eventsListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedItem = this.eventsListBox.SelectedItem;
                if (selectedItem is CustomerViewEvent thisEvent)
                {
                    ISerializor? loadedDynamicContent = null;
                    if (thisEvent.FileID != null)
                    {
                        if (thisEvent.DecisionResultIndex != null)
                        {
                            // Awaited on the UI thread, so the preview pane can be set directly
                            // after the load returns.
                            var loadedObject = await StorageItemHelper.LoadSerializorObjectAsync(
                                thisEvent.FileID.Value,
                                shallowLoad: false,
                                allVersions: false,
                                disconnectChildSerializorObjects: true);
                            if (loadedObject is DynamicContent dynamic && dynamic.ContentList != null)
                            {
                                if (thisEvent.DecisionResultIndex.Value == 0) // eg. the NIL result
                                {
                                    loadedDynamicContent = null;
                                }
                                else
                                {
                                    // Looks the item up by its order position rather than by list
                                    // index.
                                    var contentItem = dynamic.ContentList.GetItemOnOrder(
                                        thisEvent.DecisionResultIndex.Value);
                                    if (contentItem != null)
                                    {
                                        loadedDynamicContent = contentItem.Content;
                                    }
                                }
                            }
                            else if (loadedObject is GoalDrivenAsset asset && asset.ContentList != null)
                            {
                                if (thisEvent.DecisionResultIndex.Value == 0) // eg. the NIL result
                                {
                                    loadedDynamicContent = null;
                                }
                                else
                                {
                                    var contentItem = asset.ContentList.GetItemOnOrder(
                                        thisEvent.DecisionResultIndex.Value);
                                    if (contentItem != null)
                                    {
                                        loadedDynamicContent = contentItem.Content;
                                    }
                                }
                            }
                        }
                    }
                    // Both branches leave the pane showing exactly the loaded content or nothing,
                    // so a previous event's preview never stays on screen.
                    if (loadedDynamicContent != null)
                    {
                        this.serializorPreviewPane.SerializorObject = loadedDynamicContent;
                    }
                    else
                    {
                        this.serializorPreviewPane.SerializorObject = null;
                    }
                }
                else
                {
                    this.serializorPreviewPane.SerializorObject = null;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Copies the key picked in the search panel, then refreshes. If a refresh is already
        /// running, this only queues another pass, and that pass uses the new key.
        /// </summary>
        private async void customerViewSearchPanel_CustomerKeyChosen(object sender, RoutedEventArgs e)
        {
            try
            {
                this.CurrentCustomerKey = this.customerViewSearchPanel.CurrentCustomerKey;
                await this.ControlAsync_Refresh();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
