/*
 * A settings designer for an SMS-type channel that ties its controls to the channel object in
 * CurrentChannel and writes edits straight back to that object. Password and audience-list
 * controls are reloaded whenever the current channel changes. The events folder picker runs in a
 * fixed order: opening the popup starts the background worker, and its completion handler fills
 * TreeFolders with root folders whose type names match _supportedConnectors. The choose handler
 * then reads the user's pick and the tree's top-level connector roots. GetJsonButton_Click
 * reflects over IMPulseChannel to copy the current settings to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    using Shared = global::PelneRex.Shared;
    /// <summary>
    /// Interaction logic for mPulseChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "48F79CAF-3536-484C-A540-B326D734D404",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.mPulseChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.mPulse",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/mPulseChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/mPulse.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class MPulseChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// Created once in the constructor and reused each time the folder popup opens. A
        /// BackgroundWorker throws InvalidOperationException from RunWorkerAsync while a previous
        /// run is still busy.
        /// </summary>
        private readonly BackgroundWorker _loadEventsRootFoldersWorker;
        /// <summary>
        /// Substrings, not exact type names: GetSupportedFolders keeps a root folder when its
        /// TypeName contains any entry, ignoring case. For example, a type name ending in
        /// "boxconnectorroot" matches "BoxConnector".
        /// </summary>
        private readonly string[] _supportedConnectors = { "FtpConnector", "AWSConnector",
                "AzureStorageConnector", "BoxConnector", "WebDAMConnector", "WebDAVConnector" };

        /// <summary>
        /// The worker handlers are attached only here, so each RunWorkerAsync call raises one
        /// DoWork on a pool thread and one RunWorkerCompleted back on the UI thread.
        /// </summary>
        public MPulseChannelAdmin()
        {
            InitializeComponent();
            _loadEventsRootFoldersWorker = new BackgroundWorker();
            _loadEventsRootFoldersWorker.DoWork += LoadEventsRootFoldersWorker_DoWork;
            _loadEventsRootFoldersWorker.RunWorkerCompleted += LoadEventsRootFoldersWorker_RunWorkerCompleted;
        }

        public override string DisplayName
        {
            get
            {
                return "mPulse";
            }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/mPulse.png";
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

        /// <summary>
        /// Any failure while constructing the channel is rethrown as the plugin's own exception
        /// type, so callers see that exception instead of the underlying one.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelmPulse();
            }
            catch (Exception)
            {
                throw mPulsePelneRexException.FailedToCreateANewMPulseChannelObject();
            }
        }

        /// <summary>
        /// Must name the same type that CreateNewObjectInstance builds, so that created and
        /// expected channel objects agree.
        /// </summary>
        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelmPulse);
            }
        }

        /// <summary>
        /// Called when the base class switches channels; when the new value is not this channel
        /// type, only the password box is reset and the audience list items and selection are left
        /// as they were.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            var channel = CurrentChannel as ChannelmPulse;
            if (channel != null)
            {
                // Setting Password from code raises MPulsePassword_OnPasswordChanged, which writes
                // the same value back to this channel.
                MPulsePassword.Password = channel.Password.ClearTextPassword;
                // ToList gives the combo box a separate list, so later additions to the channel's
                // collection show only after ItemsSource is reassigned, as
                // AddAudienceListButton_OnClick does.
                ComboBoxAudienceListId.ItemsSource = channel.AudienceListIdArray.ToList();
                ComboBoxAudienceListId.SelectedValue = channel.AudienceListId;
                // The cast through object turns the channel into an IChannelSMS;
                // TrySetupSelectedEventsExternalFolder casts it back and rebuilds the folder
                // display name from the stored root id.
                TrySetupSelectedEventsExternalFolder((IChannelSMS)(object)CurrentChannel);
            }
            else
            {
                MPulsePassword.Password = string.Empty;
            }
        }

        /// <summary>
        /// Copies the typed clear-text password into the channel's password holder, but not while
        /// the designer reports IsClosing or when no channel of this type is loaded.
        /// </summary>
        private void MPulsePassword_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var channel = CurrentChannel as ChannelmPulse;
                if (channel != null && !IsClosing)
                {
                    channel.Password.ClearTextPassword = MPulsePassword.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ShowAddAudienceListButton_OnClick(object sender, RoutedEventArgs e)
        {
            AddAudienceListPopup.IsOpen = true;
        }

        private void CancelAudienceListButton_OnClick(object sender, RoutedEventArgs e)
        {
            AddAudienceListPopup.IsOpen = false;
        }

        /// <summary>
        /// Adds the typed id to the channel's list, selects it and marks the channel Edited so it
        /// is treated as changed.
        /// </summary>
        private void AddAudienceListButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var channel = CurrentChannel as ChannelmPulse;
                if (channel == null || IsClosing)
                {
                    return;
                }
                // The duplicate check runs before the empty check, so an empty entry already in
                // the list raises the duplicate error. Otherwise empty input just returns and
                // leaves the popup open.
                if (channel.AudienceListIdArray.Contains(NewAudienceListTextBox.Text))
                {
                    throw new mPulseUserException("Audience list already exist");
                }

                if (string.IsNullOrEmpty(NewAudienceListTextBox.Text))
                {
                    return;
                }

                channel.AudienceListIdArray.Add(NewAudienceListTextBox.Text);
                ComboBoxAudienceListId.ItemsSource = channel.AudienceListIdArray;
                // Setting SelectedValue can raise ComboBoxAudienceListId_OnSelectionChanged; the
                // next line sets AudienceListId directly, so the channel gets the new id either
                // way.
                ComboBoxAudienceListId.SelectedValue = NewAudienceListTextBox.Text;
                channel.AudienceListId = NewAudienceListTextBox.Text;
                channel.PersistanceState = Shared.Serialization.ePersistanceState.Edited;
                AddAudienceListPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A null SelectedValue is ignored, so a cleared selection, such as one caused by replacing
        /// ItemsSource, keeps the channel's previous AudienceListId.
        /// </summary>
        private void ComboBoxAudienceListId_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var channel = CurrentChannel as ChannelmPulse;
                if (channel != null && ComboBoxAudienceListId.SelectedValue != null)
                {
                    channel.AudienceListId = ComboBoxAudienceListId.SelectedValue.ToString();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void EventsExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ShowEventsExternalFolderPopup();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void RetrieveEventsExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ChooseEventsExternalFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Callers turn the two user exceptions below into UI messages: nothing chosen, or a chosen
        /// item that is not a content-management folder.
        /// </summary>
        private void Control_ChooseEventsExternalFolder()
        {
            var currentChannel = CurrentChannel as ChannelmPulse;
            if (currentChannel == null)
            {
                return;
            }

            if (TreeFolders.ChosenStorageItem == null)
            {
                throw new mPulseUserException("Events external folder must be selected");
            }

            var storageItem = TreeFolders.ChosenStorageItem;
            var folder = storageItem as ContentManagementFolderItem;
            if (folder == null)
            {
                throw new mPulseUserException("Please select events external folder");
            }

            // The folder is saved and the popup closed before the root lookup, so the choice is
            // kept even when no matching root is found below.
            currentChannel.EventsExternalFolder = new ContentManagementFolderSerializor(folder);
            EventsExternalFolderPopup.IsOpen = false;

            // Looks among the tree's top-level children only, for an external connector root whose
            // ID equals the chosen folder's ConnectorID. RootViewModel is set by
            // LoadEventsRootFoldersWorker_RunWorkerCompleted, so this depends on that load having
            // finished.
            var folderViewModel =
                TreeFolders.RootViewModel.Children
                    .OfType<FolderViewModel>()
                    .Where(c => c.FolderStorageItem.IsExternal && c.FolderStorageItem is ContentManagementConnectorRoot && c.ID == folder.ConnectorID)
                    .FirstOrDefault();
            // Without a match, EventsExternalRootFolderId keeps its old value and the formatted
            // name is not rebuilt here.
            if (folderViewModel != null)
            {
                currentChannel.EventsExternalRootFolderId = folderViewModel.FolderStorageItem.ID.ToString();
                currentChannel.EventsExternalRootFolder = folderViewModel.FolderStorageItem as ContentManagementConnectorRoot;
                TrySetupSelectedEventsExternalFolder(currentChannel);
            }
        }

        /// <summary>
        /// Resolves the connector root again from the stored id and, when both root and folder
        /// exist, builds the display name. For example, a root named "Box" and a folder named
        /// "Events" give "Box - Events". A channel of another type, or a null or empty id, returns
        /// with nothing changed.
        /// </summary>
        private void TrySetupSelectedEventsExternalFolder(IChannelSMS channel)
        {
            try
            {
                var currentChannel = channel as ChannelmPulse;
                if (string.IsNullOrEmpty(currentChannel?.EventsExternalRootFolderId))
                {
                    return;
                }

                // new Guid throws FormatException for a malformed stored id; the catch below
                // reports it through the UI handler instead of letting it escape.
                currentChannel.EventsExternalRootFolder =
                    StorageItemHelper.GetFolder(PageHost.CurrentSession, new Guid(currentChannel.EventsExternalRootFolderId)) as ContentManagementConnectorRoot;

                if (currentChannel.EventsExternalRootFolder != null && currentChannel.EventsExternalFolder != null)
                {
                    currentChannel.EventsExternalFolderFormattedName = $"{currentChannel.EventsExternalRootFolder.Name} - {currentChannel.EventsExternalFolder.Name}";
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The overlay and popup are shown before the worker starts, so the user sees the wait
        /// state while the folders load. If starting fails, the overlay is cleared and the
        /// exception goes back to the click handler.
        /// </summary>
        private void Control_ShowEventsExternalFolderPopup()
        {
            try
            {
                FoldersWaitOverlay.IsWaiting = true;
                EventsExternalFolderPopup.IsOpen = true;
                // Hides the recent-items, recycle-bin and user-folder sections, so the tree offers
                // only the filtered root folders.
                TreeFolders.ShowRecentItems = false;
                TreeFolders.ShowRecycleBin = false;
                TreeFolders.ShowUserFolder = false;
                _loadEventsRootFoldersWorker.RunWorkerAsync();
            }
            catch
            {
                FoldersWaitOverlay.IsWaiting = false;
                throw;
            }
        }

        private void CancelEventsExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EventsExternalFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clears the chosen folder, the root id and the resolved root together, so no root
        /// reference is left without its folder.
        /// </summary>
        private void ClearEventsExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var currentChannel = CurrentChannel as ChannelmPulse;
                if (currentChannel == null)
                {
                    return;
                }
                currentChannel.EventsExternalFolder = null;
                currentChannel.EventsExternalRootFolderId = null;
                currentChannel.EventsExternalRootFolder = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a pool thread and does not touch the UI. An exception thrown here reaches the
        /// completion handler as e.Error, not the caller.
        /// </summary>
        private void LoadEventsRootFoldersWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get all data
            StorageItemHelper.RefreshRootFolders(PageHost.CurrentSession);
            var folders = StorageItemHelper.GetRootFolders(PageHost.CurrentSession);

            // Return finished data
            e.Result = folders;
        }

        /// <summary>
        /// Clears the overlay first so it goes away whatever the outcome. A cancelled run only does
        /// that, and errors or an unexpected result type become exceptions that the catch below
        /// reports.
        /// </summary>
        private void LoadEventsRootFoldersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                FoldersWaitOverlay.IsWaiting = false;

                if (!e.Cancelled)
                {
                    if (e.Error == null)
                    {
                        // The result must be exactly this collection type; anything else,
                        // including null, is treated as a failed load.
                        var folders = e.Result as System.Collections.ObjectModel.ObservableCollection<FolderStorageItem>;
                        if (folders != null)
                        {
                            // Initialise the events folders tree view control
                            TreeFolders.InitialiseUserFolderDetails(PageHost.CurrentSession);
                            var supportedFolders = GetSupportedFolders(folders);
                            // Only roots that match the supported connectors become the tree's top
                            // level, and they are what Control_ChooseEventsExternalFolder searches
                            // later.
                            TreeFolders.RootViewModel = new FolderViewModel(supportedFolders, null);
                        }
                        else
                        {
                            throw new mPulsePelneRexException("Failed to load events external provider root folders");
                        }
                    }
                    else
                    {
                        throw new mPulsePelneRexException(string.Format("Failed to load events external provider root folders with error: {0}", e.Error));
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Keeps the input order and returns a new collection, which is empty for null input or
        /// when nothing matches.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<FolderStorageItem> GetSupportedFolders(IReadOnlyCollection<FolderStorageItem> folders)
        {
            var output = new System.Collections.ObjectModel.ObservableCollection<FolderStorageItem>();
            if (folders == null)
            {
                return output;
            }

            foreach (var folderStorageItem in folders)
            {
                var supported = _supportedConnectors.Any(rec => folderStorageItem.TypeName.IndexOf(rec, StringComparison.InvariantCultureIgnoreCase) >= 0);
                if (supported)
                {
                    output.Add(folderStorageItem);
                }
            }

            return output;
        }

        /// <summary>
        /// Copies the channel's settings (the IMPulseChannel properties, passwords in their encrypted
        /// form) to the clipboard as JSON.
        /// </summary>
        private void GetJsonButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel == null)
                {
                    return;
                }

                var settings = new Newtonsoft.Json.Linq.JObject();
                // Settings objects may point back at their owner: such a loop is left out.
                var serializer = new Newtonsoft.Json.JsonSerializer { ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore };
                // Property names come from the interface, but values are read by name from the
                // channel's runtime type. A name the runtime type lacks as a public property
                // becomes a JSON null.
                foreach (var property in typeof(IMPulseChannel).GetProperties())
                {
                    var value = GetPropValue(CurrentChannel, property.Name);
                    // Null values are written as explicit JSON nulls, so every interface property
                    // appears as a key. For example, a password property is written as its
                    // encrypted string from GetPropValue.
                    settings[property.Name] = value == null ? Newtonsoft.Json.Linq.JValue.CreateNull() : Newtonsoft.Json.Linq.JToken.FromObject(value, serializer);
                }

                // Indented JSON replaces any text already on the clipboard; the status bar message
                // is only shown after that succeeds.
                Clipboard.SetText(settings.ToString(Newtonsoft.Json.Formatting.Indented));
                PelneRex.Resonance.ClientFramework.Helpers.UIHelper.SetStatusBarText("The channel settings were copied to the clipboard as JSON.");
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Returns null for a null instance, a blank name or a name with no public property on the
        /// runtime type. Otherwise it returns the property's value, except that a PasswordEncryptor
        /// value is replaced by its EncryptedPassword string.
        /// </summary>
        private static object GetPropValue(object instance, string propName)
        {
            if (instance == null || string.IsNullOrWhiteSpace(propName))
            {
                return null;
            }

            var objType = instance.GetType();
            var pi = objType.GetProperty(propName);
            if (pi == null)
            {
                return null;
            }

            // passwords are returned in their encrypted form
            if (pi.PropertyType == typeof(Shared.Serialization.PasswordEncryptor))
            {
                var passwordEnc = pi.GetValue(instance, null) as Shared.Serialization.PasswordEncryptor;

                // A null password holder gives null rather than an exception.
                return passwordEnc?.EncryptedPassword ?? null;
            }

            return pi.GetValue(instance, null);
        }
    }
}
