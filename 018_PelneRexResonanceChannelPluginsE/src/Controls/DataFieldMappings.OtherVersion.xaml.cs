/*
 * WPF control logic that fetches the channel's contact fields and shows them as field maps, each
 * of which can be bound to an attribute. A refresh command starts a background worker. The worker
 * pages through an offline configuration job 1000 fields at a time and filters out system fields.
 * Its completion handler turns the fields into FieldMap items and carries earlier attribute
 * choices across by field name. A clear command drops the chosen attributes after asking for
 * confirmation. SetPageHost must be called before a refresh, because the worker reads the client
 * session from the page host.
 */
namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
    using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.Services;
    using PelneRex.Resonance.ChannelPlugins.Eloqua.Commands;
    using PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping;
    using PelneRex.Resonance.ChannelPlugins.Eloqua.OfflineChannelConfiguration;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Resonance.ClientFramework.Execution;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.Process.ClientJobs;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public partial class DataFieldMappings : INotifyPropertyChanged
    {
        /// <summary>
        /// Runs the paged fetch off the UI thread; its IsBusy flag also blocks clearing while a
        /// fetch is in progress.
        /// </summary>
        private readonly BackgroundWorker _loadDataFieldsBackgroundWorker;

        /// <summary>
        /// Header text and direction of the last sort, kept so a second click on the same header
        /// reverses the order.
        /// </summary>
        private string? _lastHeaderClicked;

        private ListSortDirection _lastDirection;

        /// <summary>
        /// Assigned only through SetPageHost; a refresh before that call fails when the worker
        /// reads CurrentSession.
        /// </summary>
        private IClientPageHost _pageHost = null!;
        /// <summary>
        /// Backing field for the busy flag bound by the view; the setter raises PropertyChanged
        /// only when the value actually changes.
        /// </summary>
        private bool _isRetrievingDataFields;

        /// <summary>
        /// Holds the rows shown in the list; a reload assigns a new list rather than editing the
        /// old one.
        /// </summary>
        public static readonly DependencyProperty SourceDataFieldsProperty = DependencyProperty.Register(
            "SourceDataFields",
            typeof(List<FieldMap>),
            typeof(DataFieldMappings),
            new PropertyMetadata(null));

        /// <summary>
        /// Typed as the channel interface, but loading, clearing and the authorization check act
        /// only when the value is a ChannelEloqua.
        /// </summary>
        public static readonly DependencyProperty CurrentChannelProperty = DependencyProperty.Register(
            "CurrentChannel",
            typeof(IEloquaChannel),
            typeof(DataFieldMappings),
            new PropertyMetadata(null));

        public IEloquaChannel CurrentChannel
        {
            get => (IEloquaChannel)this.GetValue(CurrentChannelProperty);

            set => this.SetValue(CurrentChannelProperty, value);
        }

        public List<FieldMap>? SourceDataFields
        {
            get => (List<FieldMap>)this.GetValue(SourceDataFieldsProperty);

            set => this.SetValue(SourceDataFieldsProperty, value);
        }

        public DataFieldMappings()
        {
            this.InitializeComponent();

            this._loadDataFieldsBackgroundWorker = new BackgroundWorker();
            this._loadDataFieldsBackgroundWorker.DoWork += this.LoadDataFieldsBackgroundWorker_DoWork;
            this._loadDataFieldsBackgroundWorker.RunWorkerCompleted += this.LoadDataFieldsBackgroundWorker_RunWorkerCompleted;
        }

        internal void SetPageHost(IClientPageHost pageHost)
        {
            this._pageHost = pageHost;
        }

        public bool IsRetrievingDataFields
        {
            get => this._isRetrievingDataFields;
            set
            {
                if (this._isRetrievingDataFields == value)
                {
                    return;
                }

                this._isRetrievingDataFields = value;
                this.RaisePropertyChanged(nameof(this.IsRetrievingDataFields));
            }
        }
        /// <summary>
        /// Refresh is enabled only for an authorized channel, and Clear only when both the channel
        /// and the shown list hold mappings; any exception is passed to the UI handler instead of
        /// escaping command polling.
        /// </summary>
        private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    e.CanExecute = this.IsAuthorized();
                }
                else if (e.Command == EloquaCommands.ClearDataFieldMappingCommand)
                {
                    e.CanExecute = this.HasDataFieldMapping();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    this.Control_LoadDataFields();
                }
                else if (e.Command == EloquaCommands.ClearDataFieldMappingCommand)
                {
                    this.Control_ClearDataFields();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void LoadDataFieldsBackgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reset before anything else so the busy state ends on error and on empty results
                // as well.
                this.IsRetrievingDataFields = false;
                if (e.Error != null)
                {
                    // The worker's exception is rethrown as a user exception so the catch below
                    // shows the failure overlay and reports it.
                    throw EloquaUserException.WithMessage(e.Error.Message);
                }

                // A missing or empty result, for example when the worker got an unexpected
                // argument, leaves the current list untouched.
                if (e.Result is not List<ContactField> items || !items.Any())
                {
                    return;
                }

                var newSourceDataFields = items
                    .Select(FieldMap.Create)
                    .ToList();

                if (this.SourceDataFields == null)
                {
                    this.SourceDataFields = newSourceDataFields;
                    return;
                }

                // The old rows are copied before the property is cleared, so earlier attribute
                // choices can still be read while the new list is built.
                var prevSourceDataFields = this.SourceDataFields.ToList();
                this.SourceDataFields = null;

                // Each new field takes the attribute from the first old row with the same
                // DataFieldName (ignoring case) that had one; if "EmailAddress" was mapped to X, a
                // reloaded "emailaddress" gets X, and unmatched fields keep what FieldMap.Create
                // gave them.
                foreach (var dataField in newSourceDataFields)
                {
                    var prevField = prevSourceDataFields.Where(f => string.Equals(f.DataFieldName, dataField.DataFieldName, StringComparison.InvariantCultureIgnoreCase) && f.CurrentAttribute != null)
                        .FirstOrDefault();

                    if (prevField != null)
                    {
                        dataField.CurrentAttribute = prevField.CurrentAttribute;
                    }
                }

                this.SourceDataFields = newSourceDataFields;
            }
            catch (Exception ex)
            {
                this.DataFieldsWaitOverlay.ShowFailureMessage(Shared.DataFieldsCouldNotBeDisplayed);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Returns with no result if the argument is not a field mapping configuration; the
        /// completion handler then leaves the list unchanged.
        /// </summary>
        private void LoadDataFieldsBackgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            if (e.Argument is not OfflineChannelFieldMappingConfiguration args)
            {
                return;
            }

            // The offset grows by 1000 after each non-empty page; if the job returns 1000, 1000
            // and 350 fields and then an empty array, requests go out at offsets 0, 1000, 2000 and
            // 3000, and the loop ends after the fourth.
            var offset = 0;
            var hasNext = true;
            var clientSession = this._pageHost.CurrentSession;
            var contactFields = new List<ContactField>();

            while (hasNext)
            {
                var jsonArgs = new JObject()
                {
                    ["offset"] = offset,
                    ["limit"] = 1000
                };

                // The job call runs as a separate task so this thread can poll for cancellation
                // every 500 ms while it waits.
                var task = Task.Factory.StartNew(() =>
                {
                    var rArgs = jsonArgs.ToString();

                    return ClientJobHelper.PerformOfflineConfiguration(
                        clientSession,
                        args.Channel.ID,
                        args.OperationType,
                        rArgs,
                        args.Channel.Name);
                });

                var worker = (BackgroundWorker)sender!;

                while (!task.IsCompleted)
                {
                    // On cancellation the exception ends DoWork and arrives in the completion
                    // handler as e.Error.
                    if (worker.CancellationPending)
                    {
                        try
                        {
                            task.Dispose();
                        }
                        catch (Exception)
                        {
                            // don't care.
                        }

                        throw new EloquaUserException("Retrieving contact fields have been cancelled");
                    }

                    Thread.Sleep(500);
                }

                // GetResult rethrows a failure from the task as its original exception rather than
                // wrapped in an AggregateException.
                var result = task.ConfigureAwait(false).GetAwaiter().GetResult();

                // An error on any page aborts the whole load, and fields gathered from earlier
                // pages are discarded.
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    throw EloquaUserException.WithMessage(result.ErrorMessage);
                }

                // Paging stops when the body is blank or deserializes to a null or empty array.
                hasNext = !string.IsNullOrWhiteSpace(result.ResultBody);

                if (hasNext)
                {
                    var currentContacts = JsonConvert.DeserializeObject<ContactField[]>(result.ResultBody!);

                    hasNext = currentContacts?.Any() is true;

                    if (hasNext)
                    {
                        contactFields.AddRange(currentContacts!);

                        offset += 1000;
                    }
                }
            }

            // System contact fields are removed before the list goes to the completion handler.
            e.Result = EloquaHelper.RemoveSystemContactFields(contactFields);
        }

        private void Control_LoadDataFields()
        {
            if (this.CurrentChannel is not ChannelEloqua channel)
            {
                return;
            }

            // The previous failure message is cleared even when the request is then dropped
            // because a fetch is already running.
            this.DataFieldsWaitOverlay.FailureMessage = string.Empty;

            if (this._loadDataFieldsBackgroundWorker.IsBusy)
            {
                return;
            }

            this.IsRetrievingDataFields = true;

            var args = new OfflineChannelFieldMappingConfiguration
            {
                Channel = channel
            };

            this._loadDataFieldsBackgroundWorker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Asks for confirmation only when the channel has data fields and at least one shown row
        /// has an attribute; answering No leaves every mapping in place.
        /// </summary>
        private void Control_ClearDataFields()
        {
            if (this.CurrentChannel is not ChannelEloqua channel)
            {
                return;
            }

            if (this._loadDataFieldsBackgroundWorker.IsBusy)
            {
                return;
            }

            if (channel.DataFields?.Any() == true)
            {
                // The user has already settings for these field mappings. Ask them to confirm.
                if (this.SourceDataFields!
                        .Where(sd => sd.CurrentAttribute != null)
                        .Any())
                {
                    if (RPDialog.Show(
                            Shared.Warning,
                            Shared.YouAreAboutToClearAllExistingDataFieldMappingsDoYouWantToContinue,
                            MessageBoxButton.YesNo,
                            false) == MessageBoxResult.No)
                    {
                        return;
                    }
                }
            }

            // A channel with no DataFields list has nothing to clear.
            if (channel.DataFields == null)
            {
                return;
            }

            // Clear out all of the current mappings
            foreach (var dataField in channel.DataFields)
            {
                // Rows are matched by Name ignoring case, and only the first match is reset; rows
                // with no counterpart in the channel's DataFields keep their attribute.
                var prevField = this.SourceDataFields!
                    .Where(f => string.Equals(f.Name, dataField.Name, StringComparison.InvariantCultureIgnoreCase))
                    .FirstOrDefault();

                if (prevField != null)
                {
                    prevField.CurrentAttribute = null;
                }
            }
        }

        private bool IsAuthorized()
        {
            if (this.CurrentChannel is not ChannelEloqua channel)
            {
                return false;
            }

            return channel.IsAuthorized;
        }

        /// <summary>
        /// True only when the channel has data fields and at least one shown row has a chosen
        /// attribute.
        /// </summary>
        private bool HasDataFieldMapping()
        {
            if (this.CurrentChannel is not ChannelEloqua channel)
            {
                return false;
            }

            if (this.SourceDataFields == null)
            {
                return false;
            }

            bool currHasFieldMapping = this.SourceDataFields.Where(sd => sd.CurrentAttribute != null).Any();
            bool channelHasFieldMapping = channel.DataFields?.Any() == true;

            return channelHasFieldMapping && currHasFieldMapping;
        }

        private void DataFieldsListView_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is not GridViewColumnHeader headerClicked || headerClicked.Column == null)
                {
                    return;
                }

                var header = headerClicked.Column.Header as string;

                // Padding headers fill the space after the last column and are not sortable.
                if (headerClicked.Role == GridViewColumnHeaderRole.Padding)
                {
                    return;
                }

                // A new header always starts ascending, and the same header toggles: Field Name
                // gives ascending, then descending, then ascending, and a later click on Attribute
                // gives ascending again.
                var direction = headerClicked.Column.Header as string != this._lastHeaderClicked
                    ? ListSortDirection.Ascending
                    : this._lastDirection == ListSortDirection.Ascending
                        ? ListSortDirection.Descending
                        : ListSortDirection.Ascending;

                this.Sort((ListView)sender, header!, direction);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AttributeChooser_ChosenAttributeChanged(object sender, RoutedPropertyChangedEventArgs<IAttribute> e)
        {
            try
            {
                // The channel is marked as edited only when the chosen attribute really changes,
                // and only when the channel is a ChannelDataflowBase.
                if (e.NewValue != e.OldValue)
                {
                    if (this.CurrentChannel is ChannelDataflowBase channel)
                    {
                        channel.PropogateEditStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AttributeChooser_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focus inside an attribute chooser selects the list row that contains it.
                if (e.OriginalSource is FrameworkElement element)
                {
                    UIHelper.SelectListRow(element);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Drag enter and drop both go to OnDragAndDropAttribute, told apart only by the "enter" or
        /// "drop" tag.
        /// </summary>
        private void AttributeChooser_DragEnter(object sender, DragEventArgs e)
        {
            this.OnDragAndDropAttribute("enter", e);
        }

        private void AttributeChooser_Drop(object sender, DragEventArgs e)
        {
            this.OnDragAndDropAttribute("drop", e);
        }

        private void Sort(ItemsControl listView, string? sortBy, ListSortDirection direction)
        {
            // The default view is null when the list has no ItemsSource, and then there is nothing
            // to sort.
            var dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(listView.ItemsSource);
            if (dataView == null)
            {
                return;
            }

            dataView.SortDescriptions.Clear();

            // The raw header text is stored before spaces are stripped, so it compares equal to
            // the next click's header.
            this._lastHeaderClicked = sortBy;
            this._lastDirection = direction;

            // Spaces are stripped, so "Field Name" matches FieldName; a null or empty header also
            // sorts by field name, and any other header clears the sort.
            sortBy = sortBy?.Replace(" ", string.Empty) ?? string.Empty;

            switch (sortBy)
            {
                case "FieldName":
                case "":
                    dataView.SortDescriptions.Add(new SortDescription(nameof(DataFieldMapping.FieldMap.DataFieldName), direction));
                    break;
                case "Attribute":
                    // A property path through the chosen attribute, so rows are ordered by the
                    // attribute's name.
                    dataView.SortDescriptions.Add(new SortDescription("CurrentAttribute.Name", direction));
                    break;
            }

            // Refresh the view
            dataView.Refresh();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Tells bindings that a property changed; IsRetrievingDataFields uses it.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
