/*
 * A WPF chooser control that fetches a list of configuration items for a channel in the
 * background, shows it in a popup and stores the item the user accepts in SourceItem. Routed
 * commands reach CommandBinding_OnExecuted, which calls Control_SelectItem, Control_AcceptItem,
 * Control_CancelItem or Control_ClearItem. Selecting checks the channel, opens a popup and starts
 * the BackgroundWorker with a LoadItemsArgs built from SourceType, CurrentChannel,
 * IsLookupTableEntity and the page host. DoWork maps the type name to a remote configuration call,
 * and the completed handler puts the parsed items into CurrentItems for the popup. The page host
 * given to SetPageHost supplies the session for those calls, so it must be set before a load
 * starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Commands;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System.Windows;
using System.Windows.Input;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Controls
{
    public partial class MarigoldItemChooser : INotifyPropertyChanged
    {
        /// <summary>
        /// Header is also inserted into the failure text shown when loading fails.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof (string), typeof (MarigoldItemChooser), new PropertyMetadata(default(string)));
        public static readonly DependencyProperty ItemToolTipProperty = DependencyProperty.Register("ItemToolTip", typeof (string), typeof (MarigoldItemChooser), new PropertyMetadata(default(string)));
        /// <summary>
        /// SourceItem holds the committed choice: Control_AcceptItem sets it and Control_ClearItem
        /// resets it to null, while ChosenItem is only the tentative pick inside the popup.
        /// </summary>
        public static readonly DependencyProperty SourceItemProperty = DependencyProperty.Register("SourceItem", typeof (ISerializor), typeof (MarigoldItemChooser), new PropertyMetadata(default(ISerializor)));
        public static readonly DependencyProperty CurrentChannelProperty = DependencyProperty.Register("CurrentChannel", typeof (IChannelMarigold), typeof (MarigoldItemChooser), new PropertyMetadata(default(IChannelMarigold)));
        /// <summary>
        /// The FullName of SourceType decides which remote list DoWork fetches, which popup opens
        /// and how accept and cancel behave.
        /// </summary>
        public static readonly DependencyProperty SourceTypeProperty = DependencyProperty.Register("SourceType", typeof (Type), typeof (MarigoldItemChooser), new PropertyMetadata(default(Type)));
        public static readonly DependencyProperty SourceIconProperty = DependencyProperty.Register("SourceIcon", typeof (string), typeof (MarigoldItemChooser), new PropertyMetadata(default(string)));

        /// <summary>
        /// CurrentItems is the list shown in the item popup; it is set to null before each load and
        /// replaced when the load completes.
        /// </summary>
        public static readonly DependencyProperty CurrentItemsProperty = DependencyProperty.Register("CurrentItems",
            typeof (List<ISerializor>), typeof (MarigoldItemChooser), new PropertyMetadata(default(List<ISerializor>)));

        /// <summary>
        /// When true, a DatabaseEntityInfo request lists lookup tables instead of entities, and it
        /// requires the channel to already have a selected database entity.
        /// </summary>
        public static readonly DependencyProperty IsLookupTableEntityProperty = DependencyProperty.Register("IsLookupTableEntity",
            typeof (bool), typeof (MarigoldItemChooser), new PropertyMetadata(false));

        /// <summary>
        /// Only one load runs at a time: Control_SelectItem does not start another while this
        /// worker is busy.
        /// </summary>
        private readonly BackgroundWorker _loadItemsBackgroundWorker;
        private bool _isRetrievingItems;
        private ISerializor _chosenItem;
        /// <summary>
        /// The attribute and data field selections are used only by the deduplication mapping
        /// popup, where Control_AcceptItem combines them into a DedupeMappingInfo.
        /// </summary>
        private IAttribute _selectedAttribute;
        private DatabaseEntityFieldInfo _selectedDataField;
        /// <summary>
        /// The page host is read only when building LoadItemsArgs, so that DoWork can reach the
        /// current session.
        /// </summary>
        private IClientPageHost _pageHost;

        public MarigoldItemChooser()
        {
            // InitializeComponent creates the named XAML elements that the handlers use, namely
            // ItemPopup, DataFieldMappingPopup and ItemsWaitOverlay.
            InitializeComponent();

            _loadItemsBackgroundWorker = new BackgroundWorker();
            // DoWork runs on a pool thread, so it takes all its input from LoadItemsArgs rather
            // than reading dependency properties, which belong to the UI thread;
            // RunWorkerCompleted returns to the thread that started the worker.
            _loadItemsBackgroundWorker.DoWork += LoadItemsBackgroundWorker_DoWork;
            _loadItemsBackgroundWorker.RunWorkerCompleted += LoadItemsBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// The plain properties below raise PropertyChanged for XAML bindings, and the equality
        /// guard prevents a notification when the value does not change.
        /// </summary>
        public bool IsRetrievingItems
        {
            get => _isRetrievingItems;
            set
            {
                if (_isRetrievingItems == value)
                    return;

                _isRetrievingItems = value;
                RaisePropertyChanged("IsRetrievingItems");
            }
        }

        public ISerializor ChosenItem
        {
            get => _chosenItem;

            set
            {
                // object.Equals is used here, so an item whose type overrides Equals and compares
                // equal counts as no change.
                if (Equals(_chosenItem, value))
                    return;

                _chosenItem = value;
                RaisePropertyChanged("ChosenItem");
            }
        }

        public IAttribute SelectedAttribute
        {
            get => _selectedAttribute;

            set
            {
                if (_selectedAttribute == value)
                    return;

                _selectedAttribute = value;
                RaisePropertyChanged("SelectedAttribute");
            }
        }

        public DatabaseEntityFieldInfo SelectedDataField
        {
            get => _selectedDataField;

            set
            {
                if (_selectedDataField == value)
                    return;

                _selectedDataField = value;
                RaisePropertyChanged("SelectedDataField");
            }
        }

        public List<ISerializor> CurrentItems
        {
            get => (List<ISerializor>)GetValue(CurrentItemsProperty);
            set => SetValue(CurrentItemsProperty, value);
        }

        public string SourceIcon
        {
            get => (string)GetValue(SourceIconProperty);
            set => SetValue(SourceIconProperty, value);
        }

        public Type SourceType
        {
            get => (Type)GetValue(SourceTypeProperty);
            set => SetValue(SourceTypeProperty, value);
        }

        public IChannelMarigold CurrentChannel
        {
            get => (IChannelMarigold)GetValue(CurrentChannelProperty);
            set => SetValue(CurrentChannelProperty, value);
        }

        public string ItemToolTip
        {
            get => (string)GetValue(ItemToolTipProperty);
            set => SetValue(ItemToolTipProperty, value);
        }

        public ISerializor SourceItem
        {
            get => (ISerializor)GetValue(SourceItemProperty);
            set => SetValue(SourceItemProperty, value);
        }

        /// <summary>
        /// ItemChosen is raised after SourceItem has been updated by an accept, in both the dedupe
        /// mapping path and the ordinary path.
        /// </summary>
        public event EventHandler ItemChosen;

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public bool IsLookupTableEntity
        {
            get { return (bool)GetValue(IsLookupTableEntityProperty); }
            set { SetValue(IsLookupTableEntityProperty, value); }
        }

        /// <summary>
        /// Select is enabled only when a channel is set and its credentials are provided; Clear,
        /// Accept and Cancel are always enabled, and any other command keeps the default of not
        /// executable.
        /// </summary>
        private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ChannelMarigoldRoutedCommands.SelectCommand)
                {
                    e.CanExecute = IsCredentialsProvided();
                }

                if (e.Command == ChannelMarigoldRoutedCommands.ClearCommand)
                {
                    e.CanExecute = true;
                }

                if (e.Command == ChannelMarigoldRoutedCommands.AcceptCommand)
                {
                    e.CanExecute = true;
                }

                if (e.Command == ChannelMarigoldRoutedCommands.CancelCommand)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are passed to the UI handler, so a failing check reports its error
                // instead of escaping the command system.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Validation failures in the Control_ methods are thrown as MarigoldUserException, and the
        /// catch below is how those messages reach the user.
        /// </summary>
        private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ChannelMarigoldRoutedCommands.SelectCommand)
                {
                    Control_SelectItem();
                }

                if (e.Command == ChannelMarigoldRoutedCommands.ClearCommand)
                {
                    Control_ClearItem();
                }

                if (e.Command == ChannelMarigoldRoutedCommands.AcceptCommand)
                {
                    Control_AcceptItem();
                }

                if (e.Command == ChannelMarigoldRoutedCommands.CancelCommand)
                {
                    Control_CancelItem();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The busy flag is cleared first so the wait state ends whether the load succeeded or
        /// failed.
        /// </summary>
        private void LoadItemsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                IsRetrievingItems = false;

                // Error must be checked before Result is read, because reading Result after a
                // failed DoWork throws; only the message is carried into the rethrown exception.
                if (e.Error != null)
                {
                    throw MarigoldUserException.WithMessage(e.Error.Message);
                }

                // Most DoWork branches set a List<ISerializor>, but the dedupe mapping branch
                // stores the helper's result as it is, so the value is read as an enumerable and
                // copied with ToList; a null result leaves CurrentItems null.
                var results = (IEnumerable<ISerializor>)e.Result;
                if (results == null)
                    return;

                CurrentItems = results.ToList();
            }
            catch (Exception exception)
            {
                // For example, with Header "Sender profiles" the overlay shows the localized
                // failed-to-load text with that header in place of its argument.
                ItemsWaitOverlay.ShowFailureMessage(string.Format(PelneRex.Plugins.Globalization.Shared.FailedToLoadArg0, Header));
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Each branch matches the requested TypeName against a model type's FullName. It then
        /// calls PerformOfflineConfiguration with the session, channel ID, a method name, an
        /// optional parameter and the channel name. A non-blank ErrorMessage is thrown and becomes
        /// e.Error in the completed handler. Where parsing returns null, control passes the
        /// remaining checks, none of which can match the same name, and ends at the final
        /// NotSupportedException.
        /// </summary>
        private static void LoadItemsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is LoadItemsArgs loadDatabaseEntitySourceArguments && loadDatabaseEntitySourceArguments.TypeName == typeof(DatabaseEntityInfo).FullName)
            {
                var results = new List<DatabaseEntityInfo>();

                // The lookup flag chooses between the two remote methods, and both results are
                // parsed as DatabaseEntityInfo.
                var methodToCall = loadDatabaseEntitySourceArguments.IsLookupTableEntity
                    ? "GetDatabaseLookupTables"
                    : "GetDatabaseEntities";

                // The concrete ChannelMarigold is needed to read SelectedDatabaseEntity; its
                // TableName is sent as the parameter, or null when no entity is selected, which
                // Control_SelectItem allows only outside lookup mode.
                var channelMarigold = (ChannelMarigold)loadDatabaseEntitySourceArguments.Channel;
                var databaseEntities = ClientJobHelper.PerformOfflineConfiguration(loadDatabaseEntitySourceArguments.PageHost.CurrentSession, channelMarigold.ID, methodToCall, channelMarigold.SelectedDatabaseEntity?.TableName, channelMarigold.Name);
                if (!string.IsNullOrWhiteSpace(databaseEntities.ErrorMessage))
                {
                    throw MarigoldUserException.WithMessage(databaseEntities.ErrorMessage);
                }

                // Parsing also reports error messages, which this branch is the only one to
                // examine.
                var databaseEntity = MarigoldOfflineConfigurationHelper.GetResults<DatabaseEntityInfo>(databaseEntities.ResultBody, out string[] errorMessages);

                // In lookup mode, an empty result with parse errors is reported as one exception
                // that lists the messages one per line; in other cases an empty result gives an
                // empty list.
                if (loadDatabaseEntitySourceArguments.IsLookupTableEntity && !databaseEntity.Any() && errorMessages != null && errorMessages.Any())
                {
                    throw new MarigoldUserException(string.Join(Environment.NewLine, errorMessages));
                }

                if (databaseEntity != null && databaseEntity.Any())
                {
                    results.AddRange(databaseEntity);
                }
                // OfType converts the typed list to ISerializor items so that every branch hands
                // the completed handler the same element type.
                e.Result = results.OfType<ISerializor>().ToList();
                return;
            }

            // Database fields are requested without a parameter, which is different from the
            // dedupe mapping branch below that sends the selected entity's view name.
            if (e.Argument is LoadItemsArgs loadDatabaseEntityFieldsArguments && loadDatabaseEntityFieldsArguments.TypeName == typeof(DatabaseEntityFieldInfo).FullName)
            {
                var marigoldDatabaseChannel = (IChannel)loadDatabaseEntityFieldsArguments.Channel;
                var databaseEntityFields = ClientJobHelper.PerformOfflineConfiguration(loadDatabaseEntityFieldsArguments.PageHost.CurrentSession, marigoldDatabaseChannel.ID, "GetDatabaseFields", null, marigoldDatabaseChannel.Name);

                if (!string.IsNullOrWhiteSpace(databaseEntityFields.ErrorMessage))
                {
                    throw MarigoldUserException.WithMessage(databaseEntityFields.ErrorMessage);
                }

                var databaseEntityFieldInfo = MarigoldOfflineConfigurationHelper.GetResults<DatabaseEntityFieldInfo>(databaseEntityFields.ResultBody, out _);

                if (databaseEntityFieldInfo != null)
                {
                    e.Result = databaseEntityFieldInfo.OfType<ISerializor>().ToList();
                    return;
                }
            }

            // Property maps follow the same request, error check and parse steps with the
            // GetPropertyMaps method.
            if (e.Argument is LoadItemsArgs loadPropertyMapArguments && loadPropertyMapArguments.TypeName == typeof(PropertyMapInfo).FullName)
            {
                var marigoldDatabaseChannel = (IChannel)loadPropertyMapArguments.Channel;
                var propertyMaps = ClientJobHelper.PerformOfflineConfiguration(loadPropertyMapArguments.PageHost.CurrentSession, marigoldDatabaseChannel.ID, "GetPropertyMaps", null, marigoldDatabaseChannel.Name);

                if (!string.IsNullOrWhiteSpace(propertyMaps.ErrorMessage))
                {
                    throw MarigoldUserException.WithMessage(propertyMaps.ErrorMessage);
                }

                var propertyMapInfo = MarigoldOfflineConfigurationHelper.GetResults<PropertyMapInfo>(propertyMaps.ResultBody, out _);

                if (propertyMapInfo != null)
                {
                    e.Result = propertyMapInfo.OfType<ISerializor>().ToList();
                    return;
                }
            }

            // Batch import folders use the same pattern with GetImportBatchFolders.
            if (e.Argument is LoadItemsArgs loadBatchImportFolderArguments && loadBatchImportFolderArguments.TypeName == typeof(BatchImportFolderInfo).FullName)
            {
                var marigoldDatabaseChannel = (IChannel)loadBatchImportFolderArguments.Channel;
                var batchImportFolders = ClientJobHelper.PerformOfflineConfiguration(loadBatchImportFolderArguments.PageHost.CurrentSession, marigoldDatabaseChannel.ID, "GetImportBatchFolders", null, marigoldDatabaseChannel.Name);

                if (!string.IsNullOrWhiteSpace(batchImportFolders.ErrorMessage))
                {
                    throw MarigoldUserException.WithMessage(batchImportFolders.ErrorMessage);
                }

                var batchImportFolderInfo = MarigoldOfflineConfigurationHelper.GetResults<BatchImportFolderInfo>(batchImportFolders.ResultBody, out _);

                if (batchImportFolderInfo != null)
                {
                    e.Result = batchImportFolderInfo.OfType<ISerializor>().ToList();
                    return;
                }
            }

            // Sender profiles use the same pattern with GetSenderProfiles and parse directly into
            // SenderProfile.
            if (e.Argument is LoadItemsArgs loadSenderProfileArguments && loadSenderProfileArguments.TypeName == typeof(SenderProfile).FullName)
            {
                var marigoldDatabaseChannel = (IChannel)loadSenderProfileArguments.Channel;
                var senderProfiles = ClientJobHelper.PerformOfflineConfiguration(loadSenderProfileArguments.PageHost.CurrentSession, marigoldDatabaseChannel.ID, "GetSenderProfiles", null, marigoldDatabaseChannel.Name);

                if (!string.IsNullOrWhiteSpace(senderProfiles.ErrorMessage))
                {
                    throw MarigoldUserException.WithMessage(senderProfiles.ErrorMessage);
                }

                var senderProfileInfo = MarigoldOfflineConfigurationHelper.GetResults<SenderProfile>(senderProfiles.ResultBody, out _);

                if (senderProfileInfo != null)
                {
                    e.Result = senderProfileInfo.OfType<ISerializor>().ToList();
                    return;
                }
            }

            // Forwarding handlers use the same pattern with GetForwardingHandlers.
            if (e.Argument is LoadItemsArgs loadForwardingHandlersArguments && loadForwardingHandlersArguments.TypeName == typeof(ForwardHandlerInfo).FullName)
            {
                var marigoldDatabaseChannel = (IChannel)loadForwardingHandlersArguments.Channel;
                var forwardingHandlers = ClientJobHelper.PerformOfflineConfiguration(loadForwardingHandlersArguments.PageHost.CurrentSession, marigoldDatabaseChannel.ID, "GetForwardingHandlers", null, marigoldDatabaseChannel.Name);

                if (!string.IsNullOrWhiteSpace(forwardingHandlers.ErrorMessage))
                {
                    throw MarigoldUserException.WithMessage(forwardingHandlers.ErrorMessage);
                }

                var forwardHandlerInfo = MarigoldOfflineConfigurationHelper.GetResults<ForwardHandlerInfo>(forwardingHandlers.ResultBody, out _);

                if (forwardHandlerInfo != null)
                {
                    e.Result = forwardHandlerInfo.OfType<ISerializor>().ToList();
                    return;
                }
            }

            // Auto-reply handlers use the same pattern with GetAutoReplyHandlers.
            if (e.Argument is LoadItemsArgs loadAutoReplyHandlerArguments && loadAutoReplyHandlerArguments.TypeName == typeof(AutoReplyHandlerInfo).FullName)
            {
                var marigoldDatabaseChannel = (IChannel)loadAutoReplyHandlerArguments.Channel;
                var autoReplyHandlers = ClientJobHelper.PerformOfflineConfiguration(loadAutoReplyHandlerArguments.PageHost.CurrentSession, marigoldDatabaseChannel.ID, "GetAutoReplyHandlers", null, marigoldDatabaseChannel.Name);

                if (!string.IsNullOrWhiteSpace(autoReplyHandlers.ErrorMessage))
                {
                    throw MarigoldUserException.WithMessage(autoReplyHandlers.ErrorMessage);
                }

                var autoReplyHandlerInfo = MarigoldOfflineConfigurationHelper.GetResults<AutoReplyHandlerInfo>(autoReplyHandlers.ResultBody, out _);

                if (autoReplyHandlerInfo != null)
                {
                    e.Result = autoReplyHandlerInfo.OfType<ISerializor>().ToList();
                    return;
                }
            }

            // Dedupe mapping lists the fields of the selected database entity, so it fails early
            // when none is selected and passes the entity's ViewName rather than its TableName.
            if (e.Argument is LoadItemsArgs loadDedupeMappingArguments && loadDedupeMappingArguments.TypeName == typeof(DedupeMappingInfo).FullName)
            {
                var marigoldDatabaseChannel = (ChannelMarigold)loadDedupeMappingArguments.Channel;
                if (marigoldDatabaseChannel.SelectedDatabaseEntity == null)
                {
                    throw new MarigoldUserException("A valid database entity is required for the deduplication mapping attribute.");
                }

                var databaseEntityFields = ClientJobHelper.PerformOfflineConfiguration(loadDedupeMappingArguments.PageHost.CurrentSession, marigoldDatabaseChannel.ID, "GetDatabaseFields", marigoldDatabaseChannel.SelectedDatabaseEntity?.ViewName, marigoldDatabaseChannel.Name);

                if (!string.IsNullOrWhiteSpace(databaseEntityFields.ErrorMessage))
                {
                    throw MarigoldUserException.WithMessage(databaseEntityFields.ErrorMessage);
                }

                // The parsed field list is stored without conversion; the completed handler reads
                // it through IEnumerable<ISerializor>.
                e.Result = MarigoldOfflineConfigurationHelper.GetResults<DatabaseEntityFieldInfo>(databaseEntityFields.ResultBody, out _);
                return;
            }

            if (e.Argument is LoadItemsArgs loadHostedFolderItemArguments && loadHostedFolderItemArguments.TypeName == typeof(HostedFolderItemInfo).FullName)
            {
                var marigoldDatabaseChannel = (IChannel)loadHostedFolderItemArguments.Channel;
                var hostedFolderItems = ClientJobHelper.PerformOfflineConfiguration(loadHostedFolderItemArguments.PageHost.CurrentSession, marigoldDatabaseChannel.ID, "GetHostedFolderItems", null, marigoldDatabaseChannel.Name);

                if (!string.IsNullOrWhiteSpace(hostedFolderItems.ErrorMessage))
                {
                    throw MarigoldUserException.WithMessage(hostedFolderItems.ErrorMessage);
                }

                var hostedFolderItemInfo = MarigoldOfflineConfigurationHelper.GetResults<HostedFolderItemInfo>(hostedFolderItems.ResultBody, out _);

                // For hosted folder items a null parse result is reported here directly, with the
                // type name, instead of passing through to the final check.
                if (hostedFolderItemInfo == null)
                {
                    throw PelneRexException.NotSupportedException(loadHostedFolderItemArguments.TypeName);
                }

                e.Result = hostedFolderItemInfo.OfType<ISerializor>().ToList();
                return;
            }

            // Any type name not handled above ends here, including the branches whose parse result
            // was null.
            throw PelneRexException.NotSupportedException(((LoadItemsArgs)e.Argument).TypeName);
        }

        /// <summary>
        /// The checks run in a fixed order before any popup opens. Without a channel nothing
        /// happens. Lookup-table entity requests need a selected entity. Channels that are still
        /// unsaved are rejected for every type except FTPLocation. The popup is chosen by type, and
        /// FTPLocation opens ItemPopup without loading anything.
        /// </summary>
        private void Control_SelectItem()
        {
            var channelMarigoldDatabase = CurrentChannel;
            if (channelMarigoldDatabase == null)
                return;

            // SourceType must be set, because its FullName becomes the request key that DoWork
            // uses.
            var requestParameters = LoadItemsArgs.Create(SourceType.FullName, channelMarigoldDatabase, IsLookupTableEntity, _pageHost);

            if (requestParameters.IsLookupTableEntity && requestParameters.TypeName == typeof(DatabaseEntityInfo).FullName)
            {
                if (requestParameters.Channel.SelectedDatabaseEntity == null)
                {
                    throw MarigoldUserException.PleaseSelectDatabaseEntity();
                }
            }

            // A channel in the Added state has not been saved yet, and the remote calls are keyed
            // by the channel's ID.
            if (requestParameters.TypeName != typeof(PelneRex.Resonance.Shared.FTPLocation).FullName)
            {
                if (CurrentChannel is ISerializor serializerObject && serializerObject.PersistanceState == ePersistanceState.Added)
                {
                    throw new MarigoldUserException("Please save this channel before setting the required parameter");
                }
            }

            if (requestParameters.TypeName == typeof(DedupeMappingInfo).FullName)
            {
                DataFieldMappingPopup.IsOpen = true;
            }
            else
            {
                ItemPopup.IsOpen = true;
                if (requestParameters.TypeName == typeof(PelneRex.Resonance.Shared.FTPLocation).FullName)
                    return;
            }

            // If a load is already running, the popup has been opened but no second load starts;
            // the running load will fill CurrentItems.
            if (_loadItemsBackgroundWorker.IsBusy)
                return;

            // Clearing the list before starting stops the popup from showing items from an earlier
            // load, and IsRetrievingItems marks the wait state until the completed handler clears
            // it.
            CurrentItems = null;
            IsRetrievingItems = true;
            _loadItemsBackgroundWorker.RunWorkerAsync(requestParameters);
        }

        /// <summary>
        /// The dedupe mapping path requires both an attribute and a data field. The popup stays
        /// open if either is missing, because the throw comes before the close. The mapping's name
        /// joins them, so attribute "Email" and field "Address" with id 7 give "Email -
        /// Address(7)".
        /// </summary>
        private void Control_AcceptItem()
        {
            if (SourceType.FullName == typeof(DedupeMappingInfo).FullName)
            {
                if (SelectedAttribute == null)
                    throw MarigoldUserException.WithMessage("Please choose an attribute");

                if (SelectedDataField == null)
                    throw MarigoldUserException.WithMessage("Please choose a data field");

                DataFieldMappingPopup.IsOpen = false;

                var dedupeMapping = new DedupeMappingInfo
                {
                    SourceAttribute = SelectedAttribute,
                    DataFieldName = SelectedDataField?.Name,
                    DataFieldId = SelectedDataField?.PropertyId,
                    Name = SelectedAttribute.Name + " - " + $"{SelectedDataField?.Name}({SelectedDataField?.PropertyId})"
                };

                SourceItem = dedupeMapping;
            }
            else
            {
                // In the ordinary path the tentative ChosenItem is committed as it is, so
                // accepting without a pick sets SourceItem to null.
                ItemPopup.IsOpen = false;
                SourceItem = ChosenItem;
            }

            ItemChosen?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Cancel closes the popup that matches SourceType and discards the tentative pick, leaving
        /// SourceItem unchanged.
        /// </summary>
        private void Control_CancelItem()
        {
            if (SourceType.FullName == typeof(DedupeMappingInfo).FullName)
            {
                DataFieldMappingPopup.IsOpen = false;
            }
            else
            {
                ItemPopup.IsOpen = false;
            }

            ChosenItem = null;
        }

        /// <summary>
        /// Clear resets both the tentative pick and the committed item, and it opens no popup and
        /// raises no ItemChosen.
        /// </summary>
        private void Control_ClearItem()
        {
            ChosenItem = null;
            SourceItem = null;
        }

        private bool IsCredentialsProvided()
        {
            var channelDatabaseEntity = CurrentChannel;
            // A missing channel counts as having no credentials, which keeps the Select command
            // disabled.
            return channelDatabaseEntity != null && MarigoldHelper.IsCredentialsProvided(channelDatabaseEntity);
        }

        /// <summary>
        /// The page host is stored for later loads; nothing is fetched when it is set.
        /// </summary>
        internal void SetPageHost(IClientPageHost pageHost)
        {
            _pageHost = pageHost;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The property name is passed as a literal and must match the property's name for bindings
        /// to refresh.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
