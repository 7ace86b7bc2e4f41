/*
 * Code-behind for the Twilio SMS channel admin designer, with an inverse boolean converter and a
 * Twilio content SID insert designer alongside it. The channel designer keeps two background
 * workers. One loads storage root folders into a popup tree, keeps only the supported connector
 * roots, and stores the folder the user picks on the current ChannelTwilio. The other runs the
 * "load_messaging_services" offline configuration job and deserializes its JSON result into the
 * channel's messaging service list. A stored channel ID ties each messaging service load to the
 * channel that started it, so results are dropped if the user has since switched channels. Every
 * UI entry point routes exceptions to AppMessageExceptionHandler instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.Interactions.Channels.Twilio;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.ContentManagement;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Configuration;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.ClientFramework.Execution;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public class InverseBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Negates a nullable boolean: true gives false, false gives true, and null gives false,
        /// because null == false is false on a bool?. A non-null value that is not a bool throws
        /// InvalidCastException at the cast.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var bValue = (bool?)value;
            if (bValue == false)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same mapping as Convert, so binding a value through both directions returns the
        /// original true or false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var bValue = (bool?)value;
            if (bValue == false)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Interaction logic for TwilioChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "3319904e-2456-4ae8-80e0-115ca76f21f8",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.Twilio",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.TwilioSMSChannelAdmin",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/TwilioChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/Twilio-Logo.png")]
    public partial class TwilioChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// Connector type names that may appear in the MMS folder tree. GetSupportedFolders
        /// compares them by case-insensitive substring against each root folder's TypeName, not by
        /// exact equality.
        /// </summary>
        private readonly string[] _supportedConnectors = { "FtpConnector", "AWSConnector", "AzureStorageConnector", "BoxConnector", "WebDAMConnector", "WebDAVConnector" };

        /// <summary>
        /// Both workers are created and wired once here and reused for every load. When
        /// RunWorkerAsync is called from the UI thread, the completion handlers run back on that
        /// thread, so they can touch controls.
        /// </summary>
        public TwilioChannelAdmin()
        {
            InitializeComponent();

            _loadMmsUploadRootFoldersWorker = new BackgroundWorker();
            _loadMmsUploadRootFoldersWorker.DoWork += LoadMmsUploadRootFoldersWorker_DoWork;
            _loadMmsUploadRootFoldersWorker.RunWorkerCompleted += LoadMmsUploadRootFoldersWorker_RunWorkerCompleted;
            
            // Background worker for loading messaging services.
            _loadMessagingServicesWorker = new BackgroundWorker();
            _loadMessagingServicesWorker.DoWork += LoadMessagingServicesWorker_DoWork;
            _loadMessagingServicesWorker.RunWorkerCompleted += LoadMessagingServicesWorker_RunWorkerCompleted;
        }

        public override string DisplayName
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.TwilioSMS;
            }
        }

        #region Service Vendor

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/Twilio-Logo.png";
            }
        }

        public override string ContactKeyName
        {
            get
            {
                return "Phone Number";
            }
        }

        public override string ContactKeyPluralName
        {
            get
            {
                return "Phone Numbers";
            }
        }

        public override string Category
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.Mobile;
            }
        }

        #endregion

        /// <summary>
        /// Any failure while constructing the channel is wrapped in a Twilio-specific exception, so
        /// callers see one known exception type.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
			{
				return new ChannelTwilio();
			}
			catch (Exception ex)
			{
				throw TwilioPelneRexException.FailedToCreateANewTwilioSMSChannelObject(ex);
			}
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelTwilio);
            }
        }

        protected override void OnCurrentChannelChanged()
        {
            // Restores the formatted MMS folder name whenever a Twilio channel becomes current.
            // Null or non-Twilio channels are ignored.
            if (this.CurrentChannel is ChannelTwilio channel)
            {
                TrySetupSelectedMmsUploadFolder(channel);
            }
        }

        #region MMS Upload Folder

        /// <summary>
        /// Loads root folders for the MMS upload folder popup. It is not cancellable here, and a
        /// second RunWorkerAsync while it is busy throws.
        /// </summary>
        private readonly BackgroundWorker _loadMmsUploadRootFoldersWorker;

        /// <summary>
        /// Control Event.
        /// MMS upload folder Button Click Event.
        /// </summary>
        private void MmsUploadFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ShowMmsUploadFolderPopup();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The overlay is raised before the worker starts and cleared by the completion handler.
        /// The catch clears it too, for example when the worker is already busy. It then rethrows,
        /// so the click handler can report the error.
        /// </summary>
        private void Control_ShowMmsUploadFolderPopup()
        {
            try
            {
                FoldersWaitOverlay.IsWaiting = true;

                MmsUploadFolderPopup.IsOpen = true;

                // Recent items, recycle bin and user folder are hidden so the tree shows only the
                // connector roots set later by the worker.
                TreeFolders.ShowRecentItems = false;
                TreeFolders.ShowRecycleBin = false;
                TreeFolders.ShowUserFolder = false;

                _loadMmsUploadRootFoldersWorker.RunWorkerAsync();
            }
            catch
            {
                FoldersWaitOverlay.IsWaiting = false;
                throw;
            }
        }

        /// <summary>
        /// Control Event.
        /// Retrieve MMS Upload File Event.
        /// </summary>
        private void RetrieveMmsUploadFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ChooseMmsUploadFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Control Event.
        /// Cancel MMS Upload File Event.
        /// </summary>
        private void CancelMmsUploadFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MmsUploadFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Silently does nothing unless a Twilio channel is current. A missing selection, or a
        /// selection that is not a ContentManagementFolderItem, raises a user exception that the
        /// click handler shows, and the popup stays open.
        /// </summary>
        private void Control_ChooseMmsUploadFolder()
        {
            if (!(this.CurrentChannel is ChannelTwilio channel))
            {
                return;
            }

            if (TreeFolders.ChosenStorageItem == null)
            {
                throw SendGridUserException.EventsExternalFolderMustBeSelected();
            }

            var storageItem = TreeFolders.ChosenStorageItem;

            if (!(storageItem is ContentManagementFolderItem folder))
            {
                throw SendGridUserException.PleaseSelectEventsExternalFolder();
            }

            // The folder is stored and the popup closed before the root lookup. A chosen folder is
            // therefore kept even when no matching root is found, but its formatted name is then
            // not refreshed.
            channel.MmsUploadFolder = new ContentManagementFolderSerializor(folder);

            MmsUploadFolderPopup.IsOpen = false;

            // Finds the top-level tree node for the external connector root that owns the chosen
            // folder, by matching the node ID against the folder's ConnectorID. Only direct
            // children of the root view model are searched.
            var eventFolderViewModel = TreeFolders.RootViewModel.Children.OfType<FolderViewModel>()
                .Where(c => c.FolderStorageItem.IsExternal && c.FolderStorageItem is ContentManagementConnectorRoot && c.ID == folder.ConnectorID)
                .FirstOrDefault();

            if (eventFolderViewModel != null)
            {
                // The root ID is stored as a string so that TrySetupSelectedMmsUploadFolder can
                // rebuild the root object from it later, for example when the channel is reopened.
                channel.MmsUploadRootFolderId = eventFolderViewModel.FolderStorageItem.ID.ToString();
                channel.MmsUploadRootFolder = eventFolderViewModel.FolderStorageItem as ContentManagementConnectorRoot;
                TrySetupSelectedMmsUploadFolder(channel);
            }
        }

        /// <summary>
        /// Rebuilds the root folder object from the stored ID and derives the display name. For
        /// example, root "Media" and folder "Inbound" give "Media - Inbound". If the root is not
        /// found, or is not a ContentManagementConnectorRoot, the name is left as it was.
        /// </summary>
        private void TrySetupSelectedMmsUploadFolder(ChannelTwilio channel)
        {
            try
            {
                // Returns early for a null channel or an empty ID, which is the normal state after
                // the folder is cleared.
                if (string.IsNullOrEmpty(channel?.MmsUploadRootFolderId))
                {
                    return;
                }

                // A malformed ID makes the Guid constructor throw FormatException, which the catch
                // below reports instead of letting it propagate. The freshly fetched root replaces
                // any root already on the channel.
                channel.MmsUploadRootFolder = StorageItemHelper.GetFolder(PageHost.CurrentSession, new Guid(channel.MmsUploadRootFolderId)) as ContentManagementConnectorRoot;

                if (channel.MmsUploadRootFolder != null && channel.MmsUploadFolder != null)
                {
                    channel.MmsUploadFolderFormattedName = channel.MmsUploadRootFolder.Name + " - " + channel.MmsUploadFolder.Name;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ClearMmsUploadFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(this.CurrentChannel is ChannelTwilio channel))
                {
                    return;
                }

                // All four folder fields are cleared together so that a later channel change
                // finds no root ID and does not try to restore the folder.
                channel.MmsUploadFolder = null;
                channel.MmsUploadRootFolderId = null;
                channel.MmsUploadRootFolder = null;
                channel.MmsUploadFolderFormattedName = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a worker thread and reads only the session, not any control. An exception thrown
        /// here reaches the completion handler as e.Error.
        /// </summary>
        private void LoadMmsUploadRootFoldersWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Root folders are refreshed before they are read, so that connectors added since the
            // last load appear in the tree.
            StorageItemHelper.RefreshRootFolders(PageHost.CurrentSession);

            ObservableCollection<PelneRex.Shared.Storage.FolderStorageItem> rootFolders = StorageItemHelper.GetRootFolders(PageHost.CurrentSession);

            e.Result = rootFolders;
        }

        /// <summary>
        /// The overlay is cleared first, so it goes away on success, error or an unexpected result
        /// alike.
        /// </summary>
        private void LoadMmsUploadRootFoldersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                FoldersWaitOverlay.IsWaiting = false;

                if (e.Cancelled == false)
                {
                    // On success, the user folder details are initialised before the filtered
                    // roots become the tree's root view model.
                    if (e.Error == null && e.Result is ObservableCollection<FolderStorageItem> folders)
                    {
                        TreeFolders.InitialiseUserFolderDetails(PageHost.CurrentSession);
                        var supportedFolders = GetSupportedFolders(folders);
                        TreeFolders.RootViewModel = new FolderViewModel(supportedFolders, null);
                        return;
                    }
                    // An error from DoWork is wrapped and reported. A result that is not the
                    // expected collection, such as null, falls through to the generic failure
                    // below.
                    if (e.Error != null)
                    {
                        throw SendGridPelneRexException.FailedToLoadEventsExternalProviderRootFoldersWithError(e.Error);
                    }
                    throw SendGridPelneRexException.FailedToLoadEventsExternalProviderRootFolders();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Always returns a new collection, which is empty when the input is null. For example, a
        /// TypeName of "Storage.AzureStorageConnectorRoot" is kept because it contains
        /// "AzureStorageConnector". A folder matching several names is still added only once.
        /// </summary>
        private ObservableCollection<FolderStorageItem> GetSupportedFolders(IReadOnlyCollection<FolderStorageItem> folders)
        {
            ObservableCollection<FolderStorageItem> supportedFolders = new ObservableCollection<FolderStorageItem>();
            if (folders == null)
            {
                return supportedFolders;
            }

            foreach (var folderStorageItem in folders)
            {
                if (_supportedConnectors.Any(rec => folderStorageItem.TypeName.Contains(rec, StringComparison.InvariantCultureIgnoreCase)))
                {
                    supportedFolders.Add(folderStorageItem);
                }
            }
            return supportedFolders;
        }

        #endregion

        #region Messaging Service Configuration

        private readonly BackgroundWorker _loadMessagingServicesWorker;

        /// <summary>
        /// ID of the channel that started the current messaging service load. The completion
        /// handler compares it with the channel that is current at that point.
        /// </summary>
        private Guid _loadingMessagingServicesChannelId;

        /// <summary>
        /// Returns quietly when no Twilio channel is current, or when a load is already running, so
        /// only one load is ever in flight.
        /// </summary>
        private void RefreshMessagingServicesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(this.CurrentChannel is ChannelTwilio channel))
                {
                    return;
                }

                if (_loadMessagingServicesWorker.IsBusy)
                {
                    return;
                }

                // PageHost, channel ID and display name are captured here on the UI thread and
                // passed as the worker argument, so DoWork reads them from the argument rather
                // than from the control.
                var args = new LoadMessagingServicesArgs
                {
                    PageHost = this.PageHost,
                    ChannelId = channel.ID,
                    Context = DisplayName
                };

                _loadingMessagingServicesChannelId = channel.ID;
                _loadMessagingServicesWorker.RunWorkerAsync(args);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Immutable snapshot of the inputs for one messaging service load, handed from the click
        /// handler to DoWork.
        /// </summary>
        private sealed class LoadMessagingServicesArgs
        {
            public IClientPageHost PageHost { get; init; } = default!;
            public Guid ChannelId { get; init; }
            public string Context { get; init; } = default!;
        }

        /// <summary>
        /// Sends the "load_messaging_services" action with an empty payload and the designer's
        /// display name as context.
        /// </summary>
        private void LoadMessagingServicesWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            var args = (LoadMessagingServicesArgs)e.Argument!;

            var response = ClientJobHelper.PerformOfflineConfiguration(
                args.PageHost.CurrentSession,
                args.ChannelId,
                "load_messaging_services",
                string.Empty,
                args.Context);

            // A non-blank error message from the job becomes an exception, which reaches the
            // completion handler as e.Error.
            if (!string.IsNullOrWhiteSpace(response.ErrorMessage))
            {
                throw PelneRexException.WithMessage(response.ErrorMessage);
            }
            // A blank body leaves e.Result null, so the completion handler leaves the channel's
            // list unchanged.
            if (string.IsNullOrWhiteSpace(response.ResultBody))
            {
                return;
            }

            // The body is expected to be a JSON array. A literal null deserializes to null and is
            // likewise ignored on completion.
            var services = JsonConvert.DeserializeObject<List<MessagingServiceResource>>(response.ResultBody);
            e.Result = services;
        }

        /// <summary>
        /// Worker errors are shown as user exceptions that carry only the original message.
        /// </summary>
        private void LoadMessagingServicesWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw UserException.WithMessage(e.Error.Message);
                }

                // The current channel is checked again here because it may have changed while the
                // worker ran. The services are applied only if the Twilio channel that started the
                // load is still current at completion.
                if (!(this.CurrentChannel is ChannelTwilio channel) || channel.ID != _loadingMessagingServicesChannelId)
                {
                    return;
                }

                if (e.Result is List<MessagingServiceResource> messagingServices)
                {
                    // Replaces the channel's whole messaging service list with fresh
                    // MessagingService objects. Each one copies the SID, friendly name and phone
                    // number count from its resource. An empty JSON array therefore clears the
                    // list.
                    channel.MessagingServices = messagingServices
                        .Select(r => new MessagingService { Sid = r.MessagingServiceSid, FriendlyName = r.FriendlyName, PhoneNumberCount = r.PhoneNumberCount })
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
    }

    /// <summary>
    /// Interaction logic for TwilioContentSidInsertDesigner.xaml
    /// </summary>
    [ResonancePlugin(
        "7a3e1c94-2b6f-4d18-9f5a-1c2d3e4f5a6b",
        IsAdministrationRequired = false,
        Type = "ContentInsertDesigner",
        XAMLFileName = "/PelneRex.Client;component/TwilioContentSidInsertDesigner.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/Twilio-Logo.png")]
    public partial class TwilioContentSidInsertDesigner : PelneRex.Resonance.ClientFramework.DigitalContent.ContentInsertDesignerBase
    {
        /// <summary>
        /// Designer for inserting a Twilio content template SID. Choosing a file and viewing file
        /// info are turned off, and only editing is allowed.
        /// </summary>
        public TwilioContentSidInsertDesigner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call returns a new, empty TwilioContentSidInsert.
        /// </summary>
        public override PelneRex.Shared.Serialization.ISerializor CreateNewObjectInstance()
        {
            return new PelneRex.Resonance.Interactions.Channels.Twilio.Content.TwilioContentSidInsert();
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(PelneRex.Resonance.Interactions.Channels.Twilio.Content.TwilioContentSidInsert);
            }
        }

        public override string DisplayName
        {
            get
            {
                return "Content Template SID";
            }
        }

        public override string Title
        {
            get
            {
                return "Twilio Content Template SID";
            }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/Twilio-Logo.png";
            }
        }

        public override bool IsChooserAllowed
        {
            get
            {
                return false;
            }
        }

        public override bool IsEditAllowed
        {
            get
            {
                return true;
            }
        }

        public override bool IsViewFileInfoAllowed
        {
            get
            {
                return false;
            }
        }
    }
}
