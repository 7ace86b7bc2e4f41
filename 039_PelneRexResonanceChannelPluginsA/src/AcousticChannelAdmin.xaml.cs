/*
 * Provides the WPF admin designer for Acoustic channels: it creates ChannelAcoustic objects and
 * edits them through this control. Client-secret and refresh-token values are copied between the
 * channel and two secret editor controls. Users pick an export FTP location from the session's
 * FTPLocations collection, and choose an external content-management folder that holds XML files.
 * When the current channel changes, OnCurrentChannelChanged loads the editors, rebuilds the
 * folder's display name and resolves the FTP location by its stored ID. The folder picker loads
 * root folders on a BackgroundWorker, and its completion handler fills the tree that the choose
 * step reads.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// Interaction logic for AcousticChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin("2B4A6083-A6AA-4EFA-B3C6-1B7B21D0ADA5",
        XAMLFileName = "/PelneRex.Client;component/AcousticChannelAdmin.xaml",
        Type = "ChannelAdminDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/Acoustic.png",
        IsDocumentDatabaseEnabled = true,
        TitleKey = "PelneRex.Plugins.Globalization.Shared.AcousticChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.Acoustic",
        IsAdministrationRequired = false)]
    public partial class AcousticChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// Created and wired once in the constructor and reused each time the folder popup opens.
        /// BackgroundWorker throws if RunWorkerAsync is called while a run is still busy.
        /// </summary>
        private readonly System.ComponentModel.BackgroundWorker _loadXmlFileRootFoldersWorker;

        /// <summary>
        /// Holds the PII warning text. The PII toggle sets it when checked and clears it to null
        /// when unchecked.
        /// </summary>
        private string _saveXmlFilesPiiValidationMessage;

        /// <summary>
        /// Holds the FTP location collection that is fetched fresh from the session each time the
        /// export popup opens.
        /// </summary>
        private FTPLocations _ftpLocationCurrentItems;

        public AcousticChannelAdmin()
        {
            // Must run first, because the named controls used by every handler below exist only
            // after it.
            InitializeComponent();

            // Both handlers are attached here once, so repeated popup opens never stack duplicate
            // subscriptions.
            _loadXmlFileRootFoldersWorker = new System.ComponentModel.BackgroundWorker();
            _loadXmlFileRootFoldersWorker.DoWork += LoadXmlFileRootFoldersWorker_DoWork;
            _loadXmlFileRootFoldersWorker.RunWorkerCompleted += LoadXmlFileRootFoldersWorker_RunWorkerCompleted;
        }

        public override string DisplayName
        {
            get
            {
                return "Acoustic";
            }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/Acoustic.png";
            }
        }

        public override string ContactKeyName
        {
            get
            {
                return "Email Address";
            }
        }

        public override string ContactKeyPluralName
        {
            get
            {
                return "Email Addresses";
            }
        }

        public override string Category
        {
            get
            {
                return Plugins.Globalization.Shared.EmailTitle;
            }
        }

        /// <summary>
        /// Builds a fresh ChannelAcoustic. Unlike the event handlers, a failure is reported and
        /// then rethrown, so the caller still sees that no object was created.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelAcoustic();
            }
            catch (Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
                throw;
            }
        }

        /// <summary>
        /// Must stay in step with the type that CreateNewObjectInstance returns.
        /// </summary>
        public override System.Type ObjectType
        {
            get
            {
                return typeof(ChannelAcoustic);
            }
        }

        /// <summary>
        /// Raises a change only when the string differs, so setting the same warning twice notifies
        /// once.
        /// </summary>
        public string SaveXmlFilesPiiValidationMessage
        {
            get
            {
                return _saveXmlFilesPiiValidationMessage;
            }
            set
            {
                if (_saveXmlFilesPiiValidationMessage != value)
                {
                    _saveXmlFilesPiiValidationMessage = value;
                    RaisePropertyChanged(nameof(SaveXmlFilesPiiValidationMessage));
                }
            }
        }

        /// <summary>
        /// Compares by reference, so assigning a newly fetched collection raises a change even when
        /// its contents are identical.
        /// </summary>
        public FTPLocations FtpLocationCurrentItems
        {
            get
            {
                return _ftpLocationCurrentItems;
            }
            set
            {
                if (!ReferenceEquals(_ftpLocationCurrentItems, value))
                {
                    _ftpLocationCurrentItems = value;
                    RaisePropertyChanged(nameof(FtpLocationCurrentItems));
                }
            }
        }

        /// <summary>
        /// Runs whenever the edited channel changes. Errors from any step, including
        /// Control_ApplySelectedSettings, which has no handler of its own, end in the catch below.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                if (CurrentChannel is ChannelAcoustic acousticChannel)
                {
                    // Each credential is held in three parts: the clear-text value, a flag that
                    // chooses a key-vault secret, and that secret's name. All three are pushed
                    // into the matching editor.
                    ClientSecretEditor.Password = acousticChannel.ClientSecret.ClearTextPassword;
                    ClientSecretEditor.UseSecret = acousticChannel.ClientSecret.UseKeyVaultSecret;
                    ClientSecretEditor.SecretText = acousticChannel.ClientSecret.KeyVaultSecretName;
                    RefreshTokenEditor.Password = acousticChannel.RefreshToken.ClearTextPassword;
                    RefreshTokenEditor.UseSecret = acousticChannel.RefreshToken.UseKeyVaultSecret;
                    RefreshTokenEditor.SecretText = acousticChannel.RefreshToken.KeyVaultSecretName;

                    // Rebuilds the root folder and the formatted name from the stored folder ID,
                    // because only the ID and the chosen folder are kept on the channel.
                    TrySetupSelectedXmlFileExternalFolder(acousticChannel);
                }
                else
                {
                    // For a null or non-Acoustic channel only the passwords are blanked. UseSecret
                    // and SecretText keep whatever the previous channel left.
                    ClientSecretEditor.Password = string.Empty;
                    RefreshTokenEditor.Password = string.Empty;
                }

                // Runs for every channel, but returns at once unless the channel implements
                // IAcousticChannel.
                Control_ApplySelectedSettings();
            }
            catch (Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// Copies the editor's value into the channel. The IsClosing check stops values reported
        /// while the control is closing from overwriting the channel's stored credentials.
        /// </summary>
        private void ClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelAcoustic acousticChannel)
                {
                    if (!IsClosing)
                    {
                        acousticChannel.ClientSecret.ClearTextPassword = ClientSecretEditor.Password;
                    }
                }
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// Follows the same write-back pattern as the password handler, for the key-vault flag.
        /// </summary>
        private void ClientSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelAcoustic acousticChannel)
                {
                    if (!IsClosing)
                    {
                        acousticChannel.ClientSecret.UseKeyVaultSecret = ClientSecretEditor.UseSecret;
                    }
                }
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// Follows the same write-back pattern, for the key-vault secret name.
        /// </summary>
        private void ClientSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelAcoustic acousticChannel)
                {
                    if (!IsClosing)
                    {
                        acousticChannel.ClientSecret.KeyVaultSecretName = ClientSecretEditor.SecretText;
                    }
                }
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// The three refresh-token handlers mirror the client-secret ones field for field.
        /// </summary>
        private void RefreshTokenEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelAcoustic acousticChannel)
                {
                    if (!IsClosing)
                    {
                        acousticChannel.RefreshToken.ClearTextPassword = RefreshTokenEditor.Password;
                    }
                }
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        private void RefreshTokenEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelAcoustic acousticChannel)
                {
                    if (!IsClosing)
                    {
                        acousticChannel.RefreshToken.UseKeyVaultSecret = RefreshTokenEditor.UseSecret;
                    }
                }
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        private void RefreshTokenEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelAcoustic acousticChannel)
                {
                    if (!IsClosing)
                    {
                        acousticChannel.RefreshToken.KeyVaultSecretName = RefreshTokenEditor.SecretText;
                    }
                }
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// Fetches the FTP locations again on each open, so the popup reflects the session's
        /// current collection rather than a cached one.
        /// </summary>
        private void ExportFtpLocationButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                FtpLocationCurrentItems = (FTPLocations)PageHost.CurrentSession.GetObjectCollection(typeof(FTPLocations), false);
                ExportFtpLocationPopup.IsOpen = true;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        private void ClearExportFtpLocationButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is not IAcousticChannel acousticChannel)
                {
                    return;
                }

                // The object and its ID are cleared together. If the ID stayed set,
                // Control_ApplySelectedSettings would look the location up again on the next
                // channel change.
                acousticChannel.ExportFtpLocation = null;
                acousticChannel.ExportFtpLocationId = null;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        private void RetrieveExportFtpLocationButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is not IAcousticChannel acousticChannel)
                {
                    return;
                }

                // With nothing selected, the UserException is caught below and shown, and the
                // popup stays open so the user can pick a location.
                if (ExportFtpLocationsListBox.SelectedItem is not FTPLocation selectedFtpLocation)
                {
                    throw new UserException("Please choose FTP location");
                }

                acousticChannel.ExportFtpLocation = selectedFtpLocation;
                // The ID is copied from the chosen object so a later reload can find the same
                // location by ID.
                acousticChannel.ExportFtpLocationId = acousticChannel.ExportFtpLocation.ID;
                ExportFtpLocationPopup.IsOpen = false;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        private void CancelExportFtpLocationButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportFtpLocationPopup.IsOpen = false;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// Leaving Handled false lets the routed CanExecute query continue routing instead of
        /// stopping at this binding.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                e.Handled = false;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// Likewise leaves the executed command unhandled so routing continues past this binding.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                e.Handled = false;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// Turns the stored export ID back into an FTPLocation object. For example, an
        /// ExportFtpLocationId of 42 becomes GetObject(42) on the session's collection. A null or
        /// empty collection returns early and leaves ExportFtpLocation untouched.
        /// </summary>
        private void Control_ApplySelectedSettings()
        {
            if (CurrentChannel is not IAcousticChannel acousticChannel)
            {
                return;
            }

            var ftpLocationCollection = (FTPLocations)PageHost.CurrentSession.GetObjectCollection(typeof(FTPLocations), false);
            if (ftpLocationCollection == null ||
                !ftpLocationCollection.Any())
            {
                return;
            }
            
            // Export FTP location
            if (acousticChannel.ExportFtpLocationId != null)
            {
                acousticChannel.ExportFtpLocation = ftpLocationCollection.GetObject(acousticChannel.ExportFtpLocationId.Value);
            }
        }

        #region Pii Validation

        private void SaveXmlFilesPiiToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Shows the warning only while the option is checked. The unchecked handler below
                // clears it by setting null.
                SaveXmlFilesPiiValidationMessage = Plugins.Globalization.Shared.CheckingThisOptionWillPotentiallyPersistPIIOnAPelneRexInteractionServer;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        private void SaveXmlFilePiiToggleButton_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveXmlFilesPiiValidationMessage = null;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        #endregion

        #region Xml File External Folder Picker

        /// <summary>
        /// Opens the folder popup. Failures in starting the load, such as a busy worker, are
        /// reported here.
        /// </summary>
        private void XmlFileExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ShowXmlFileExternalFolderPopup();
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        private void ClearXmlFileExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // A channel that is not a ChannelAcoustic has none of the XML folder fields, so
                // nothing is cleared.
                if (CurrentChannel is not ChannelAcoustic acousticChannel)
                {
                    return;
                }

                // The root ID, root folder, chosen folder and formatted name are cleared together.
                acousticChannel.XmlFileExternalFolderId = null;
                acousticChannel.XmlFileExternalRootFolder = null;
                acousticChannel.XmlFileExternalFolder = null;
                acousticChannel.XmlFileExternalFolderFormattedName = null;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        private void RetrieveXmlFileExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Validation exceptions thrown by the choose step reach the catch below and are
                // shown to the user, and the popup stays open.
                Control_ChooseXmlFileExternalFolder();
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        private void CancelXmlFileExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                XmlFileExternalFolderPopup.IsOpen = false;
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// The wait overlay is switched on before the worker starts, and only the completion
        /// handler switches it off. The tree is limited to storage roots by hiding recent items,
        /// the recycle bin and the user folder.
        /// </summary>
        private void Control_ShowXmlFileExternalFolderPopup()
        {
            try
            {
                XmlFileFoldersWaitOverlay.IsWaiting = true;
                XmlFileExternalFolderPopup.IsOpen = true;
                XmlFileTreeFolders.ShowRecentItems = false;
                XmlFileTreeFolders.ShowRecycleBin = false;
                XmlFileTreeFolders.ShowUserFolder = false;
                _loadXmlFileRootFoldersWorker.RunWorkerAsync();
            }
            catch (Exception)
            {
                // If starting the worker fails, the overlay is reset here, because the completion
                // handler that would clear it never runs. The error is rethrown to the caller's
                // handler.
                XmlFileFoldersWaitOverlay.IsWaiting = false;
                throw;
            }
        }

        /// <summary>
        /// Commits the folder chosen in the tree to the channel. A missing choice and a chosen item
        /// that is not a folder throw different messages, and both exceptions propagate to the
        /// button handler.
        /// </summary>
        private void Control_ChooseXmlFileExternalFolder()
        {
            if (CurrentChannel is not ChannelAcoustic acousticChannel)
            {
                return;
            }

            if (XmlFileTreeFolders.ChosenStorageItem == null)
            {
                throw new AcousticUserException(
                    "XML file external folder must be selected");
            }

            if (XmlFileTreeFolders.ChosenStorageItem is not ContentManagementFolderItem folder)
            {
                throw new AcousticUserException(
                    "Please select XML file external folder");
            }

            // The folder is stored and the popup closed before the root lookup, so the folder
            // stays set even if no matching root is found below.
            acousticChannel.XmlFileExternalFolder = new ContentManagementFolderSerializor(folder);
            XmlFileExternalFolderPopup.IsOpen = false;

            // Finds the top-level tree node whose storage item is an external connector root and
            // whose ID equals the folder's ConnectorID. If there is no match, the ID, root and
            // formatted name keep their earlier values.
            var newFolderVm = XmlFileTreeFolders.RootViewModel.Children
                .OfType<FolderViewModel>()
                .Where(c => c.FolderStorageItem.IsExternal &&
                            c.FolderStorageItem is ContentManagementConnectorRoot &&
                            c.ID == folder.ConnectorID)
                .FirstOrDefault();
            if (newFolderVm == null)
            {
                return;
            }

            // The root's ID is stored as a string. TrySetupSelectedXmlFileExternalFolder parses it
            // back with new Guid, and a string that is not a GUID throws there and is reported by
            // its catch.
            acousticChannel.XmlFileExternalFolderId = newFolderVm.FolderStorageItem.ID.ToString();
            acousticChannel.XmlFileExternalRootFolder = newFolderVm.FolderStorageItem as ContentManagementConnectorRoot;

            TrySetupSelectedXmlFileExternalFolder(acousticChannel);
        }

        /// <summary>
        /// Re-fetches the root folder from the session by the stored ID and builds the display name
        /// "root - folder". For example, root "Archive" and folder "Exports" give "Archive -
        /// Exports". It is called both after a choice and on channel change.
        /// </summary>
        private void TrySetupSelectedXmlFileExternalFolder(ChannelAcoustic acousticChannel)
        {
            try
            {
                // Also covers a null channel through the null-conditional, so no lookup is
                // attempted without an ID.
                if (string.IsNullOrEmpty(acousticChannel?.XmlFileExternalFolderId))
                {
                    return;
                }

                acousticChannel.XmlFileExternalRootFolder =
                    StorageItemHelper.GetFolder(PageHost.CurrentSession, new Guid(acousticChannel.XmlFileExternalFolderId)) as ContentManagementConnectorRoot;

                // The name is only rebuilt when both parts exist. Otherwise any earlier formatted
                // name is left as it was.
                if (acousticChannel.XmlFileExternalRootFolder != null &&
                    acousticChannel.XmlFileExternalFolder != null)
                {
                    acousticChannel.XmlFileExternalFolderFormattedName =
                        $"{acousticChannel.XmlFileExternalRootFolder.Name} - {acousticChannel.XmlFileExternalFolder.Name}";
                }
            }
            catch (Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a background thread and touches no controls. An exception here is captured by
        /// BackgroundWorker into e.Error for the completion handler.
        /// </summary>
        private void LoadXmlFileRootFoldersWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The roots are refreshed before they are read, so the picker shows the session's
            // current storage roots.
            StorageItemHelper.RefreshRootFolders(PageHost.CurrentSession);
            var rootFolders = StorageItemHelper.GetRootFolders(PageHost.CurrentSession);
            e.Result = rootFolders;
        }

        /// <summary>
        /// Runs after the load finishes and is the only place that clears the wait overlay once the
        /// worker has started. The overlay is cleared first so it disappears on success,
        /// cancellation and failure alike.
        /// </summary>
        private void LoadXmlFileRootFoldersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                XmlFileFoldersWaitOverlay.IsWaiting = false;

                if (e.Cancelled)
                {
                    return;
                }

                // Accepts only an ObservableCollection of FolderStorageItem. Any other result, or
                // an error, leads to an exception that the catch below reports, and the tree keeps
                // its previous root.
                if (e.Error == null &&
                    e.Result is ObservableCollection<FolderStorageItem> rootFolders)
                {
                    // User folder details are set up before the new root view model is assigned to
                    // the tree.
                    XmlFileTreeFolders.InitialiseUserFolderDetails(PageHost.CurrentSession);
                    XmlFileTreeFolders.RootViewModel = new FolderViewModel(rootFolders, null);
                }
                else
                {
                    if (e.Error != null)
                    {
                        throw new AcousticPelneRexException("Failed to load XML file external provider root folders with error: " + e.Error.Message);
                    }
                    else
                    {
                        throw new AcousticPelneRexException("Failed to load XML file external provider root folders");
                    }
                }
            }
            catch (System.Exception err)
            {
                AppMessageExceptionHandler.HandleUIException(err, "UI Policy");
            }
        }

        #endregion
    }
}
