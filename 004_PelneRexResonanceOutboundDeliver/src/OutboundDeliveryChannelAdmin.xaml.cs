/*
 * Backs a WPF administration page that edits one outbound delivery channel, a
 * ChannelOutboundDelivery. When the page loads it fetches the session's FTP locations and content
 * management connectors, sorts them by name and exposes them as properties that raise change
 * notifications. Routed command handlers add, remove, promote and demote entries in the channel's
 * DeliveryStates list. The export template chooser and the channel stay in step in both
 * directions, and the shared IgnoreChangedEvent flag stops a programmatic chooser update from
 * being written back into the channel. The constructor also creates the background worker that the
 * external folder popup uses to load root folders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.OutboundDelivery;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Plugins.Exceptions;


namespace PelneRex.Resonance.OutboundDeliveryClient
{
    /// <summary>
    /// Interaction logic for OutboundDeliveryChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "232CFCD1-7A63-48C7-8C95-2ABBCCAB24BF",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/OutboundDeliveryChannelAdmin.xaml",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.OutboundDeliveryChannelAdmin",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/mail_next_64.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class OutboundDeliveryChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// Set to true only while ChannelAdminBase_DataContextChanged pushes the channel's template
        /// into the chooser. The chooser and combo box handlers return early while it is set, so
        /// their own events cannot overwrite the channel.
        /// </summary>
        private bool IgnoreChangedEvent { get; set; }

        public OutboundDeliveryChannelAdmin()
        {
            InitializeComponent();
            IgnoreChangedEvent = false;

            // The page creates one worker and reuses it for every popup opening.
            // LoadRootFoldersWorker_DoWork runs off the UI thread, and the completed handler runs
            // back on it to build the folder tree.
            _loadRootFoldersWorker = new BackgroundWorker();
            _loadRootFoldersWorker.DoWork += LoadRootFoldersWorker_DoWork;
            _loadRootFoldersWorker.RunWorkerCompleted += LoadRootFoldersWorker_RunWorkerCompleted;
        }

        public override string DisplayName
        {
            get { return PelneRex.Plugins.Globalization.Shared.OutboundDelivery; }
        }

        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/mail_next_64.png"; }
        }

        /// <summary>
        /// Any failure while constructing the channel object is wrapped in a plugin-specific
        /// exception, so callers see one exception type.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelOutboundDelivery();
            }
            catch (Exception e)
            {
                throw OutboundDeliveryPelneRexException.FailedToCreateANewChannelOutboundDeliveryChannelObject(e);
            }
        }

        public override Type ObjectType
        {
            get { return typeof(ChannelOutboundDelivery); }
        }

        protected override void OnLoadComplete()
        {
            try
            {
                // Assigning through the property raises PropertyChanged, so bindings on the page
                // pick up the loaded collection.
                FTPLocations = (FTPLocations)PageHost.CurrentSession.GetObjectCollection(typeof(FTPLocations), false);
                var contentManagementConnecors = (ContentManagementConnectors)PageHost.CurrentSession.GetObjectCollection(typeof(ContentManagementConnectors), false);
                // Only the connectors returned by GetNonReadOnlyConnectors are offered as external
                // content providers.
                ExternalContentProviders = contentManagementConnecors.GetNonReadOnlyConnectors();
                // Both lists are sorted ascending by Name through CollectionViewHelper before they
                // are shown.
                CollectionViewHelper.ApplySorting(ExternalContentProviders, nameof(IContentManagementConnector.Name), ListSortDirection.Ascending);
                CollectionViewHelper.ApplySorting(FTPLocations, nameof(FTPLocation.Name), ListSortDirection.Ascending);
            }
            catch (Exception e)
            {
                throw OutboundDeliveryPelneRexException.FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage(e);
            }
        }

        private readonly BackgroundWorker _loadRootFoldersWorker;

        private FTPLocations _ftpLocations;
        public FTPLocations FTPLocations
        {
            get { return _ftpLocations; }
            set
            {
                // A reference equality check skips the notification when the same instance is
                // assigned again.
                if (_ftpLocations == value)
                {
                    return;
                }

                _ftpLocations = value;
                RaisePropertyChanged(nameof(FTPLocations));
            }
        }

        private List<IContentManagementConnector> _externalContentProviders;
        public List<IContentManagementConnector> ExternalContentProviders
        {
            get { return _externalContentProviders; }
            set
            {
                if (_externalContentProviders == value)
                {
                    return;
                }

                _externalContentProviders = value;
                RaisePropertyChanged(nameof(ExternalContentProviders));
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // AddNewItem is always enabled. RemoveItem is enabled only for a state that is
                // currently in the channel's DeliveryStates. Promote and demote ask the
                // collection. A parameter that is not a ChannelFulfillmentState sets nothing, so
                // CanExecute keeps its default of false. A CurrentChannel that is not a
                // ChannelOutboundDelivery makes the cast throw, and HandleUIException receives
                // that exception.
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    e.CanExecute = true;
                    e.Handled = true;
                }
                else if (e.Command == ResonanceCommands.RemoveItem && e.Parameter is ChannelFulfillmentState targetStates)
                {
                    var currentChannel = (ChannelOutboundDelivery)this.CurrentChannel;
                    if (currentChannel.DeliveryStates.Contains(targetStates))
                    {
                        e.CanExecute = true;
                    }
                    e.Handled = true;
                }
                else if (e.Command == ResonanceCommands.PromoteItem && e.Parameter is ChannelFulfillmentState targetPromoteStates)
                {
                    e.CanExecute = ((ChannelOutboundDelivery)CurrentChannel).DeliveryStates.CanPromote(targetPromoteStates);
                }
                else if (e.Command == ResonanceCommands.DemoteItem && e.Parameter is ChannelFulfillmentState targetDemoteStates)
                {
                    e.CanExecute = ((ChannelOutboundDelivery)CurrentChannel).DeliveryStates.CanDemote(targetDemoteStates);
                }
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // The name comes from CollectionHelper.GetUniqueName, using the localized
                    // NewState text against the existing states. The DB field name is that name
                    // with its spaces removed, so a name such as "New State 2" gives "NewState2".
                    var newInteractionState = new ChannelFulfillmentState();
                    newInteractionState.Name = CollectionHelper.GetUniqueName(PelneRex.Plugins.Globalization.Shared.NewState, ((ChannelOutboundDelivery)CurrentChannel)?.DeliveryStates);
                    newInteractionState.DBFieldName = newInteractionState.Name.Replace(" ", string.Empty);
                    ((ChannelOutboundDelivery)CurrentChannel)?.DeliveryStates.Add(newInteractionState);
                    // Selecting the new item lets the list show the state that was just created.
                    CollectionViewHelper.SelectItem(((ChannelOutboundDelivery)CurrentChannel)?.DeliveryStates, newInteractionState);
                    e.Handled = true;
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // The Contains check means a state that is not in the list is left alone. A
                    // parameter that is not a ChannelFulfillmentState makes the cast throw, and
                    // the catch below handles it.
                    if (((ChannelOutboundDelivery)CurrentChannel).DeliveryStates.Contains((ChannelFulfillmentState)e.Parameter))
                    {
                        ((ChannelOutboundDelivery)CurrentChannel)?.DeliveryStates.Remove((ChannelFulfillmentState)e.Parameter);
                    }
                    e.Handled = true;
                }
                else if (e.Command == ResonanceCommands.PromoteItem)
                {
                    ((ChannelOutboundDelivery)CurrentChannel)?.DeliveryStates.PromoteObject((ChannelFulfillmentState)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.DemoteItem)
                {
                    ((ChannelOutboundDelivery)CurrentChannel)?.DeliveryStates.DemoteObject((ChannelFulfillmentState)e.Parameter);
                }
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        private void StorageItemChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                // Returns while ChannelAdminBase_DataContextChanged is setting the chooser itself,
                // so loading a channel never rewrites its template.
                if (IgnoreChangedEvent)
                {
                    return;
                }

                if (CurrentChannel is ChannelOutboundDelivery currentChannel)
                {
                    // Anything other than an ExportTemplate, including an empty choice, clears the
                    // channel's template.
                    if (Chooser.GetChosenSerializorObject() is ExportTemplate exportTemplate)
                    {
                        currentChannel.ExportTemplate = exportTemplate;
                    }
                    else
                    {
                        currentChannel.ExportTemplate = null;
                    }
                }
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }

        /// <summary>
        /// When a ChannelOutboundDelivery becomes the data context, the chooser is set to its
        /// export template by ID, or cleared if it has none. The finally block resets the flag even
        /// if this throws or the new context is some other type.
        /// </summary>
        private void ChannelAdminBase_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is ChannelOutboundDelivery outboundDelivery)
                {
                    IgnoreChangedEvent = true;
                    if (outboundDelivery.ExportTemplate != null)
                    {
                        Chooser.SetStorageItemUsingID(outboundDelivery.ExportTemplate.ID, false);
                    }
                    else
                    {
                        Chooser.ChosenStorageItem = null;
                    }
                }
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
            finally
            {
                IgnoreChangedEvent = false;
            }
        }
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // This acts only when the channel's extract location is FTPServer and no FTP
                // location has been chosen yet. In that case it fills in
                // FTPLocations.DefaultFTPLocation, and it leaves an existing choice untouched.
                if (!IgnoreChangedEvent && CurrentChannel is ChannelOutboundDelivery currentChannel && currentChannel.TargetFileConfiguration?.ExtractLocationType == eExtractLocation.FTPServer)
                {
                    // If the FTP location is null, default to the default FTP location
                    if (FTPLocations != null && currentChannel.TargetFileConfiguration.FTPLocation == null)
                    {
                        currentChannel.TargetFileConfiguration.FTPLocation = FTPLocations.DefaultFTPLocation;
                    }
                }
            }
            catch (Exception error)
            {
                AppMessageExceptionHandler.HandleUIException(error, "UI Policy");
            }
        }
    }
}
