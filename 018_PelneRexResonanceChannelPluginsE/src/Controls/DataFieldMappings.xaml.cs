using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Commands;
using PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping;
using PelneRex.Resonance.ChannelPlugins.Eloqua.OfflineChannelConfiguration;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Controls
{
    /// <summary>
    /// Interaction logic for DataFieldMappings.xaml
    /// </summary>
    public partial class DataFieldMappings : UserControl, INotifyPropertyChanged
    {
        #region DependencyProperty

        /// <summary>
        /// <see cref="DependencyProperty"/> for the source fields returned from Eloqua.
        /// </summary>
        public static readonly DependencyProperty SourceDataFieldsProperty = DependencyProperty.Register(
            "SourceDataFields", typeof(List<FieldMap>), typeof(DataFieldMappings), new PropertyMetadata(null));

        /// <summary>
        /// <see cref="DependencyProperty"/> for the current connected Eloqua channel.
        /// </summary>
        public static readonly DependencyProperty CurrentChannelProperty = DependencyProperty.Register(
            "CurrentChannel", typeof(IEloquaChannel), typeof(DataFieldMappings), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the current channel.
        /// </summary>
        public IEloquaChannel CurrentChannel
        {
            get { return (IEloquaChannel)GetValue(CurrentChannelProperty); }
            set { SetValue(CurrentChannelProperty, value); }
        }

        /// <summary>
        /// Gets or sets the source data fields.
        /// </summary>
        public List<FieldMap> SourceDataFields
        {
            get { return (List<FieldMap>)GetValue(SourceDataFieldsProperty); }
            set { SetValue(SourceDataFieldsProperty, value); }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// The header of the last clicked column
        /// </summary>
        private string _lastHeaderClicked;

        /// <summary>
        /// The last sort direction
        /// </summary>
        private ListSortDirection _lastDirection;

        /// <summary>
        /// The current page host
        /// </summary>
        private IClientPageHost _pageHost;

        /// <summary>
        /// Background worker that loads the data fields
        /// </summary>
        private readonly BackgroundWorker _loadDataFieldsBackgroundWorker;

        /// <summary>
        /// Flags the data retrieval status
        /// </summary>
        private bool _isRetrievingDataFields;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DataFieldMappings"/> class.
        /// </summary>
        public DataFieldMappings()
        {
            InitializeComponent();

            _loadDataFieldsBackgroundWorker = new BackgroundWorker();
            _loadDataFieldsBackgroundWorker.DoWork += LoadDataFieldsBackgroundWorker_DoWork;
            _loadDataFieldsBackgroundWorker.RunWorkerCompleted += LoadDataFieldsBackgroundWorker_RunWorkerCompleted;
        }

        #region Public Methods

        /// <summary>
        /// Sets the page host for the control.
        /// </summary>
        /// <param name="pageHost">Sets the parent page host</param>
        internal void SetPageHost(IClientPageHost pageHost)
        {
            _pageHost = pageHost;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether or not the data field retrieval is running.
        /// </summary>
        public bool IsRetrievingDataFields
        {
            get => _isRetrievingDataFields;
            set
            {
                // The event is raised only on a real change. The overlay's visibility binds to
                // this property.
                if (_isRetrievingDataFields == value)
                {
                    return;
                }

                _isRetrievingDataFields = value;
                RaisePropertyChanged(nameof(IsRetrievingDataFields));
            }
        }

        #endregion

        #region Private Delegates

        /// <summary>
        /// The canExecute delegate
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Command binding event parameter</param>
        private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Exceptions are reported through the UI handler instead of escaping the command
            // routing.
            try
            {
                // Loading is enabled only for an authorized Eloqua channel. Clearing is enabled
                // only when mappings exist.
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    e.CanExecute = IsAuthorized();
                }
                else if (e.Command == EloquaCommands.ClearDataFieldMappingCommand)
                {
                    e.CanExecute = HasDataFieldMapping();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The execute delegate
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Command binding event parameter</param>
        private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    Control_LoadDataFields();
                }
                else if (e.Command == EloquaCommands.ClearDataFieldMappingCommand)
                {
                    Control_ClearDataFields();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Completed event to renew the values when loading has completed
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">RunWorkerCompleted event parameter</param>
        private void LoadDataFieldsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The busy flag is cleared first so the wait overlay hides on every path,
                // including errors and empty results.
                IsRetrievingDataFields = false;

                if (e.Error != null)
                {
                    // This is rethrown so that the catch below shows the failure message in the
                    // overlay.
                    throw EloquaUserException.WithMessage(e.Error.Message);
                }

                var eloquaFields = (List<ContactField>)e.Result;
                // An empty result leaves the current list and its mappings untouched.
                if (eloquaFields == null || !eloquaFields.Any())
                {
                    return;
                }

                var eloquaDataFields = eloquaFields.Select(FieldMap.Create).ToList();

                // This should not be executed on the initial data field retrieval only during refresh 
                if (SourceDataFields == null)
                {
                    // On the first load there are no existing mappings, so the list is taken as it
                    // is.
                    SourceDataFields = eloquaDataFields;
                    return;
                }

                // The old list is copied before the property is cleared so that its mappings can
                // be carried over.
                var sourceDataFields = SourceDataFields.ToList();
                SourceDataFields = null;

                foreach (var dataField in eloquaDataFields)
                {
                    // Names are matched case-insensitively, and only entries that already have an
                    // attribute count. If names repeat, the first mapped match wins.
                    var mappedReference = sourceDataFields.Where(f => string.Equals(f.DataFieldName, dataField.DataFieldName, StringComparison.InvariantCultureIgnoreCase) && f.CurrentAttribute != null).FirstOrDefault();
                    if (mappedReference != null)
                    {
                        dataField.CurrentAttribute = mappedReference.CurrentAttribute;
                    }
                }

                SourceDataFields = eloquaDataFields;
            }
            catch (Exception ex)
            {
                DataFieldsWaitOverlay.ShowFailureMessage(PelneRex.Plugins.Globalization.Shared.DataFieldsCouldNotBeDisplayed);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Background worker to renew the fields.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Do work event parameter</param>
        private void LoadDataFieldsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any other argument leaves e.Result null, which the completion handler treats as
            // having nothing to show.
            if (!(e.Argument is OfflineChannelFieldMappingConfiguration args))
            {
                return;
            }

            // Pages are requested 1000 at a time. For example, with 2350 fields the offsets are 0,
            // 1000 and 2000, and then 3000 returns an empty body, which ends the loop.
            var offset = 0;
            var isMoreRows = true;
            // SetPageHost must have been called before a load starts, because _pageHost is read
            // here on the worker thread.
            var session = _pageHost.CurrentSession;
            List<ContactField> contactFields = new List<ContactField>();
            while (isMoreRows)
            {
                var jsonArgs = new JObject
                {
                    {"offset", offset},
                    {"limit", 1000}
                };

                // The request runs on its own task so that this worker thread stays free to poll
                // for cancellation while it waits.
                Task<OfflineConfigurationResults> cancellableTask = Task.Factory.StartNew(() =>
                {
                    var strJsonArgs = jsonArgs.ToString();
                    return ClientJobHelper.PerformOfflineConfiguration(
                        session,
                        args.Channel.ID,
                        args.OperationType,
                        strJsonArgs,
                        args.Channel.Name);
                });
                var worker = (BackgroundWorker)sender;
                while (!Task.WhenAll(cancellableTask).IsCompleted)
                {
                    // Cancellation only ends this wait. The request task is left to run to
                    // completion on its own.
                    if (worker.CancellationPending)
                    {
                        try
                        {
                            cancellableTask.Dispose();
                        }
                        catch (Exception)
                        {
                            // disposal errors should not prevent us from cancelling
                        }

                        // Throwing here makes the cancellation arrive as e.Error in
                        // RunWorkerCompleted, which shows the failure message.
                        throw new EloquaUserException("Retrieving contact fields have been cancelled");
                    }

                    // Cancellation is noticed within about half a second of being requested.
                    Thread.Sleep(500);
                }

                // The task has already completed at this point. GetResult rethrows its exception
                // directly rather than wrapped in an AggregateException.
                var results = cancellableTask.ConfigureAwait(false).GetAwaiter().GetResult();
                if (!string.IsNullOrEmpty(results.ErrorMessage))
                {
                    throw EloquaUserException.WithMessage(results.ErrorMessage);
                }

                // Even though this is a proprietary api, data may come back as an empty string.
                // This signals there is no more data available
                isMoreRows = !string.IsNullOrWhiteSpace(results.ResultBody);
                if (isMoreRows)
                {
                    var contactFieldList =
                        JsonConvert.DeserializeObject<ContactField[]>(results.ResultBody);
                    // A null or empty array also ends paging, even when the body was not blank. A
                    // short page does not end it; only an empty one does.
                    isMoreRows = contactFieldList != null && contactFieldList.Any();

                    if (isMoreRows)
                    {
                        contactFields.AddRange(contactFieldList);
                        offset += 1000;
                    }
                }
            }

            // System fields are filtered out only after every page has been collected.
            e.Result = EloquaHelper.RemoveSystemContactFields(contactFields);
        }

        /// <summary>
        /// Loads the Data fields
        /// </summary>
        private void Control_LoadDataFields()
        {
            // This should only work with an eloqua connector.
            if (CurrentChannel is not ChannelEloqua channelStudio)
            {
                return;
            }

            // Any earlier failure message is cleared before a new attempt.
            DataFieldsWaitOverlay.FailureMessage = string.Empty;
            // A request made while a load is running is ignored, not queued.
            if (_loadDataFieldsBackgroundWorker.IsBusy)
            {
                return;
            }

            // The flag is set before the worker starts so the overlay is already visible when work
            // begins.
            IsRetrievingDataFields = true;
            var activityOptions = new OfflineChannelFieldMappingConfiguration
            {
                Channel = channelStudio
            };

            _loadDataFieldsBackgroundWorker.RunWorkerAsync(activityOptions);
        }

        /// <summary>
        /// Clears the data field mapping 
        /// </summary>
        private void Control_ClearDataFields()
        {
            // This should only work with an eloqua connector.
            if (CurrentChannel is not ChannelEloqua channelStudio)
            {
                return;
            }

            if (_loadDataFieldsBackgroundWorker.IsBusy)
            {
                return;
            }

            // The prompt appears only when the channel has data fields and at least one row is
            // mapped. Only a No answer stops the clearing.
            if (channelStudio.DataFields?.Any() == true &&
                SourceDataFields.Where(sd => sd.CurrentAttribute != null).Any() &&
                RPDialog.Show(
                    PelneRex.Plugins.Globalization.Shared.Warning,
                    PelneRex.Plugins.Globalization.Shared.YouAreAboutToClearAllExistingDataFieldMappingsDoYouWantToContinue,
                    MessageBoxButton.YesNo,
                    false,
                    null,
                    MessageBoxImage.Information) == MessageBoxResult.No)
            {
                return;
            }

            // Without channel data fields there is nothing to clear.
            if (channelStudio.DataFields == null)
            {
                return;
            }

            foreach (var dataField in channelStudio.DataFields)
            {
                // Rows are matched on Name, case-insensitively, against the channel's data fields.
                // Only the first matching row has its attribute cleared, and rows with no match
                // keep their mapping.
                var mappedReference = SourceDataFields.Where(
                    f => string.Equals(f.Name, dataField.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (mappedReference != null)
                {
                    mappedReference.CurrentAttribute = null;
                }
            }
        }

        /// <summary>
        /// Is authorized.
        /// </summary>
        /// <returns>true if Authorized</returns>
        private bool IsAuthorized()
        {
            return CurrentChannel is ChannelEloqua channelEloqua && channelEloqua.IsAuthorized;
        }

        /// <summary>
        /// Determines if there are data field mappings
        /// </summary>
        /// <returns>True if there are data field mappings</returns>
        private bool HasDataFieldMapping()
        {
            if (CurrentChannel is not ChannelEloqua channelEloqua)
            {
                return false;
            }

            if (SourceDataFields == null)
            {
                return false;
            }

            // Both the channel's data fields and at least one mapped row are needed before
            // clearing is enabled.
            var sourceItemsHaveMappings = SourceDataFields.Where(sd => sd.CurrentAttribute != null).Any();
            return channelEloqua.DataFields?.Any() == true && sourceItemsHaveMappings;
        }

        /// <summary>
        /// Handles an occurrence of a click within a Data fields list view.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">click event parameter</param>
        private void DataFieldsListView_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // get the RoutedEventArgs.OriginalSource object, that will tell me which one of
                // the colum header has been clicked...
                if (e.OriginalSource is not GridViewColumnHeader headerClicked || headerClicked.Column == null)
                {
                    return;
                }

                // Column headers must be strings, or this cast throws.
                var fieldName = (string)headerClicked.Column.Header;
                // The padding header is the empty area to the right of the last column and does
                // not sort.
                if (headerClicked.Role == GridViewColumnHeaderRole.Padding)
                {
                    return;
                }

                // Clicking the same header again flips the direction. A different header always
                // starts ascending, so Field Name, Field Name, Attribute gives ascending,
                // descending, ascending.
                var direction = (string)headerClicked.Column.Header == _lastHeaderClicked
                    ? _lastDirection == ListSortDirection.Ascending
                        ? ListSortDirection.Descending
                        : ListSortDirection.Ascending
                    : ListSortDirection.Ascending;

                // sort according to which column id clicked and to which
                // sorting order..
                Sort((ListView)sender, fieldName, direction);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Sorting Implementation

        /// <summary>
        /// Sorts the specific listview by the sort parameters given
        /// </summary>
        /// <param name="listView">ListView that needed to be sorted</param>
        /// <param name="sortBy">header name / or column name</param>
        /// <param name="direction">Sort direction</param>
        private void Sort(ItemsControl listView, string sortBy, ListSortDirection direction)
        {
            // get our ListView.ItemSource as a ICollectionView.
            var dataView = CollectionViewSource.GetDefaultView(listView.ItemsSource);
            if (dataView == null)
            {
                return;
            }

            // apply sorting measures and recreate Groups...
            dataView.SortDescriptions.Clear();
            // The raw header text, spaces included, is stored so the next click compares against
            // the header exactly.
            _lastHeaderClicked = sortBy;
            _lastDirection = direction;

            // Spaces are removed so that the "Field Name" header matches the "FieldName" case.
            sortBy = sortBy?.Replace(" ", string.Empty) ?? string.Empty;
            switch (sortBy)
            {
                // Any header not listed here leaves the view unsorted, because the descriptions
                // were already cleared.
                case nameof(FieldMap.DataFieldName):
                case "FieldName":
                    dataView.SortDescriptions.Add(new SortDescription(nameof(FieldMap.DataFieldName), direction));
                    break;
                case "Attribute":
                    // Rows are sorted through the attribute's Name path. Unmapped rows have no
                    // attribute and no name.
                    dataView.SortDescriptions.Add(new SortDescription("CurrentAttribute.Name", direction));
                    break;
            }

            dataView.Refresh();
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// PropertyChanged Event for the INotifyPropertyChanged interface.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises a property changed event for a specific property.
        /// </summary>
        /// <param name="propertyName">Name of the property to raise changed for.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Attribute Chooser Methods

        private void AttributeChooser_ChosenAttributeChanged(object sender, RoutedPropertyChangedEventArgs<IAttribute> e)
        {
            try
            {
                // The edit status is propagated only when the chosen attribute actually changed.
                if (e.NewValue != e.OldValue)
                {
                    ChannelDataflowBase channel = CurrentChannel as ChannelDataflowBase;
                    // A channel that is not a ChannelDataflowBase gets no edit status.
                    channel?.PropogateEditStatus();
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
                if (e.OriginalSource is FrameworkElement elementClicked)
                {
                    // Change the color of the selected column.
                    UIHelper.SelectListRow(elementClicked);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AttributeChooser_DragEnter(object sender, DragEventArgs e)
        {
            // DragEnter and DragOver both arrive here and are both passed as "enter".
            OnDragAndDropAttribute("enter", e);
        }

        private void AttributeChooser_Drop(object sender, DragEventArgs e)
        {
            OnDragAndDropAttribute("drop", e);
        }

        #endregion
    }
}
