/*
 * Provides the code-behind for a Salesforce Marketing Cloud data-transfer channel editor, copying
 * values between on-screen controls and the current ChannelEmailDataTransfer object. When the
 * current channel changes, OnCurrentChannelChanged loads its four secret settings and its API
 * proxy into the editors; after that, each editor event writes its value back to the channel
 * unless the view is closing. Choosing a data extension folder takes three steps: a button
 * validates credentials and starts a BackgroundWorker, DoWork builds a folder tree off the UI
 * thread, and RunWorkerCompleted publishes that tree through DataExtensionDataFolders for the
 * popup. Key-file buttons open a file dialog and store an EncryptionKeyFile on the channel. Errors
 * at the UI level go to AppMessageExceptionHandler under a single policy name.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Linq;
using global::System.Windows;
using global::System.Windows.Input;
using global::PelneRex.Plugins.Exceptions;
using global::PelneRex.Resonance.ClientFramework.ChannelAdmin;
using global::PelneRex.Resonance.ClientFramework.Helpers;
using global::PelneRex.Resonance.Shared;
using global::PelneRex.Shared;
using global::PelneRex.Shared.Plugins;
using global::PelneRex.Shared.Serialization;
using DataFolder = global::PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DataFolder;
using GlobalizationShared = global::PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer
{
    [ResonancePlugin("939e175b-126e-41e4-ba64-88d44c387db7",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.SalesforceMarketingCloudDataTransfer",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/EmailDataTransfer/EmailDataTransferChannelAdmin.xaml",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.SalesforceMarketingCloudDataTransfer",
        Icon = "pack://application:,,,/PelneRex.Client;component/EmailDataTransfer/Images/exacttarget_transfer_64.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class EmailDataTransferChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// Policy name passed to every AppMessageExceptionHandler.HandleUIException call in this
        /// class.
        /// </summary>
        private const string UiPolicy = "UI Policy";

        /// <summary>
        /// Created once and reused for every folder load; RunWorkerAsync throws if the worker is
        /// already running, which is why the folder button checks IsBusy first.
        /// </summary>
        private readonly BackgroundWorker _loadDataExtensionFolderBackgroundWorker;
        /// <summary>
        /// Backing field for the folder tree shown in the popup; it is null while a load is pending
        /// or when a load produced no root.
        /// </summary>
        private DataExtensionRootFolders _dataExtensionDataFolders;
        private string _enableTracePiiValidationMessage;
        private FTPLocations _evbebexFtpLocations;

        public EmailDataTransferChannelAdmin()
        {
            InitializeComponent();
            _loadDataExtensionFolderBackgroundWorker = new BackgroundWorker();
            // The handlers are attached once here; attaching them on each click would run DoWork
            // and the completion handler several times per load.
            _loadDataExtensionFolderBackgroundWorker.DoWork += LoadDataExtensionFolderBackgroundWorker_DoWork;
            _loadDataExtensionFolderBackgroundWorker.RunWorkerCompleted += LoadDataExtensionFolderBackgroundWorker_RunWorkerCompleted;
        }

        public override string DisplayName
        {
            get { return GlobalizationShared.SalesforceMarketingCloudDataTransfer; }
        }

        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/EmailDataTransfer/Images/exacttarget_transfer_64.png"; }
        }

        /// <summary>
        /// Contact keys for this channel are email addresses; this string and the next one are the
        /// singular and plural labels.
        /// </summary>
        public override string ContactKeyName
        {
            get { return "Email Address"; }
        }

        public override string ContactKeyPluralName
        {
            get { return "Email Addresses"; }
        }

        public override string Category
        {
            get { return GlobalizationShared.EmailTitle; }
        }

        public DataExtensionRootFolders DataExtensionDataFolders
        {
            get { return _dataExtensionDataFolders; }
            set
            {
                // Assigning the same value again neither re-sorts the collection nor raises
                // PropertyChanged.
                if (_dataExtensionDataFolders == value)
                {
                    return;
                }

                _dataExtensionDataFolders = value;
                if (_dataExtensionDataFolders != null)
                {
                    // The collection is sorted by Name, ascending, before listeners are notified,
                    // so the tree first appears already ordered; a null value skips sorting but
                    // still raises the notification.
                    CollectionViewHelper.ApplySorting(_dataExtensionDataFolders, "Name", ListSortDirection.Ascending);
                }

                RaisePropertyChanged("DataExtensionDataFolders");
            }
        }

        /// <summary>
        /// Warning text for SOAP tracing; the check box's Checked handler sets it to the warning
        /// and its Unchecked handler sets it to null.
        /// </summary>
        public string EnableTracePiiValidationMessage
        {
            get { return _enableTracePiiValidationMessage; }
            set
            {
                if (_enableTracePiiValidationMessage == value)
                {
                    return;
                }

                _enableTracePiiValidationMessage = value;
                RaisePropertyChanged("EnableTracePiiValidationMessage");
            }
        }

        /// <summary>
        /// Supplies a new channel object of the type that ObjectType reports; a constructor failure
        /// is rethrown as a plugin-specific exception that wraps the original.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelEmailDataTransfer();
            }
            catch (Exception ex)
            {
                throw ExactTargetPelneRexException.FailedToCreateANewChannelEmailDataTransferChannelObject(ex);
            }
        }

        public override Type ObjectType
        {
            get { return typeof(ChannelEmailDataTransfer); }
        }

        public FTPLocations EvbebexFtpLocations
        {
            get { return _evbebexFtpLocations; }
            set
            {
                if (_evbebexFtpLocations == value)
                {
                    return;
                }

                _evbebexFtpLocations = value;
                RaisePropertyChanged("EvbebexFtpLocations");
            }
        }

        protected override void OnCurrentChannelChanged()
        {
            // The cast goes through object so that the as-conversion compiles whatever
            // CurrentChannel's declared type is; a channel of another type yields null and takes
            // the reset path at the end.
            ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
            if (channel != null)
            {
                // Each secret has three editor fields: the clear-text password, a flag for using a
                // Key Vault secret, and the secret's name. All three are loaded for the login
                // password, the SFTP password and the OAuth client secret.
                LoginPasswordEditor.Password = channel.LoginPassword.ClearTextPassword;
                LoginPasswordEditor.UseSecret = channel.LoginPassword.UseKeyVaultSecret;
                LoginPasswordEditor.SecretText = channel.LoginPassword.KeyVaultSecretName;
                SecureFTPPasswordEditor.Password = channel.SecureFTPPassword.ClearTextPassword;
                SecureFTPPasswordEditor.UseSecret = channel.SecureFTPPassword.UseKeyVaultSecret;
                SecureFTPPasswordEditor.SecretText = channel.SecureFTPPassword.KeyVaultSecretName;
                OauthClientSecretEditor.Password = channel.OauthClientSecret.ClearTextPassword;
                OauthClientSecretEditor.UseSecret = channel.OauthClientSecret.UseKeyVaultSecret;
                OauthClientSecretEditor.SecretText = channel.OauthClientSecret.KeyVaultSecretName;
                // PrivateKeyPassPhrase is checked for null; when it is null, its editor keeps
                // whatever values it held before.
                if (channel.PrivateKeyPassPhrase != null)
                {
                    PrivateKeyPassPhraseEditor.Password = channel.PrivateKeyPassPhrase.ClearTextPassword;
                    PrivateKeyPassPhraseEditor.UseSecret = channel.PrivateKeyPassPhrase.UseKeyVaultSecret;
                    PrivateKeyPassPhraseEditor.SecretText = channel.PrivateKeyPassPhrase.KeyVaultSecretName;
                }

                // Maps the proxy to a combo index: S4 gives 1, S6 gives 2, Custom gives 3, and
                // Standard or any other value gives 0. ApiURLComboBox_SelectionChanged uses the
                // inverse mapping, so for example S6 gives index 2, and selecting index 2 writes
                // S6 back.
                int selectedIndex;
                switch (channel.APIProxy)
                {
                    case ExactTargetAPIProxy.S4:
                        selectedIndex = 1;
                        break;
                    case ExactTargetAPIProxy.S6:
                        selectedIndex = 2;
                        break;
                    case ExactTargetAPIProxy.Custom:
                        selectedIndex = 3;
                        break;
                    default:
                        selectedIndex = 0;
                        break;
                }

                // When the index actually changes, SelectionChanged fires and its handler writes
                // the mapped proxy back to the channel; for the listed values that write repeats
                // the same value.
                ApiUrlComboBox.SelectedIndex = selectedIndex;
                return;
            }

            // With no channel of this type, only the four passwords are cleared; the UseSecret and
            // SecretText fields keep their values.
            LoginPasswordEditor.Password = string.Empty;
            SecureFTPPasswordEditor.Password = string.Empty;
            PrivateKeyPassPhraseEditor.Password = string.Empty;
            OauthClientSecretEditor.Password = string.Empty;
            // Setting -1 deselects the item; the SelectionChanged it raises finds no channel and
            // returns without writing.
            ApiUrlComboBox.SelectedIndex = -1;
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Leaving Handled false lets the routed command keep routing past this binding;
                // the Executed handler below does the same.
                e.Handled = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                e.Handled = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void ApiURLComboBox_SelectionChanged(object sender, global::System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                // With no channel, or while the view is closing, a selection change is not written
                // to the channel.
                if (channel == null || IsClosing)
                {
                    return;
                }

                ExactTargetAPIProxy proxy;
                // Index 0 and any other value, including -1 when nothing is selected, map to
                // Standard.
                switch (ApiUrlComboBox.SelectedIndex)
                {
                    case 1:
                        proxy = ExactTargetAPIProxy.S4;
                        break;
                    case 2:
                        proxy = ExactTargetAPIProxy.S6;
                        break;
                    case 3:
                        proxy = ExactTargetAPIProxy.Custom;
                        break;
                    default:
                        proxy = ExactTargetAPIProxy.Standard;
                        break;
                }

                channel.APIProxy = proxy;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void AddPublicKeyFileButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Errors from the dialog helper arrive as ExactTargetUserException and are
                // reported by this catch.
                Control_AddEncryptionKeyFile(EncryptionKeyType.Public);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void ClearPublicKeyFileButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null)
                {
                    channel.SelectedPublicKeyFile = null;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void ClearDataExtensionFolder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel == null)
                {
                    return;
                }

                channel.SelectedDataExtensionDataFolder = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void DataExtensionFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel == null)
                {
                    return;
                }

                // Credentials are checked before anything visible changes; if the check throws,
                // the catch turns the wait overlay off and reports the error, and the popup is not
                // opened.
                ExactTargetHelper.ValidateServiceCredentials(channel);
                // Clearing the tree and turning the overlay on before opening means the popup
                // shows an empty tree with a wait indicator until RunWorkerCompleted fills it.
                DataExtensionDataFolders = null;
                FoldersWaitOverlay.IsWaiting = true;
                DataExtensionFolderPopup.IsOpen = true;
                // If a load is already running, the popup stays open waiting on that load; its
                // completion handler fills the tree and turns the overlay off.
                if (_loadDataExtensionFolderBackgroundWorker.IsBusy)
                {
                    return;
                }

                // The worker receives the object returned by CopySerializorObject, not
                // CurrentChannel itself, and DoWork reads only that argument.
                _loadDataExtensionFolderBackgroundWorker.RunWorkerAsync(channel.CopySerializorObject());
            }
            catch (Exception ex)
            {
                FoldersWaitOverlay.IsWaiting = false;
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void RetrieveDataExtensionFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel == null)
                {
                    return;
                }

                // With no selection, or a selected item of another type, the as-cast gives null
                // and the user is told to pick a subfolder.
                DataExtensionDataFolder selectedFolder = DataExtensionFolderTreeView.SelectedItem as DataExtensionDataFolder;
                if (selectedFolder == null)
                {
                    throw ExactTargetUserException.PleaseSelectDataExtensionSubfolder();
                }

                // The folder and its display path are stored together, and the popup closes only
                // after both are set; a thrown error leaves the popup open.
                channel.SelectedDataExtensionDataFolder = selectedFolder;
                channel.SelectedDataExtensionDataFolderFormattedName = selectedFolder.GetCurrentFolderPath();
                DataExtensionFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void CancelDataExtensionFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closing the popup this way leaves the channel's folder choice unchanged.
                DataExtensionFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void LoadDataExtensionFolderBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Error is read first because RunWorkerCompletedEventArgs.Result throws when Error
                // is set, and ?? skips Result in that case. A Result that is itself an Exception
                // is treated like a thrown one.
                Exception error = e.Error ?? e.Result as Exception;
                if (error != null)
                {
                    // Both kinds of failure are wrapped as a user-facing load failure and reported
                    // by the catch below.
                    throw ExactTargetUserException.FailedToLoadDataExtensionFolder(error);
                }

                DataExtensionDataFolder rootFolder = e.Result as DataExtensionDataFolder;
                // A null result (no channel argument, an empty folder list, or no root found)
                // leaves the tree null, so the popup shows nothing.
                if (rootFolder == null)
                {
                    return;
                }

                // The single root is wrapped in a one-element root collection, which the
                // DataExtensionDataFolders setter sorts and announces.
                DataExtensionRootFolders rootFolders = new DataExtensionRootFolders();
                rootFolders.Add(new DataExtensionRootFolder(rootFolder));
                DataExtensionDataFolders = rootFolders;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
            finally
            {
                // Runs on every path, so the overlay is turned off after success, after an empty
                // result and after an error.
                FoldersWaitOverlay.IsWaiting = false;
            }
        }

        private void LoadDataExtensionFolderBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it touches no controls and returns its tree only
            // through e.Result; an exception thrown here arrives as e.Error in RunWorkerCompleted.
            ChannelEmailDataTransfer channel = e.Argument as ChannelEmailDataTransfer;
            if (channel == null)
            {
                return;
            }

            // Null entries are dropped, and ToList materialises the sequence once, so Any,
            // FirstOrDefault and the loop below all enumerate a list instead of re-running the
            // source.
            IEnumerable<DataFolder> dataFolders = ExactTargetHelper.GetDataExtensionDataFolders(channel)
                .Where(f => f != null)
                .ToList();
            if (!dataFolders.Any())
            {
                return;
            }

            // The root is the first folder whose parent is missing or has ID 0. For example, with
            // folders 5 (no parent), 7 (parent 5) and 9 (parent 7), folder 5 becomes the root and
            // 7 and 9 remain.
            DataFolder topFolder = dataFolders.FirstOrDefault(df => (df.ParentFolder?.ID ?? 0) == 0);
            DataExtensionDataFolder folder = null;
            if (topFolder != null)
            {
                folder = new DataExtensionDataFolder { FolderId = topFolder.ID, Name = topFolder.Name };
                // The root is removed from the list so it is not added as its own child; this
                // Where is deferred, captures folder, and runs when the loop enumerates it.
                dataFolders = dataFolders.Where(f => f.ID != folder.FolderId);
            }
            else if (!string.IsNullOrWhiteSpace(channel.DataExtensionRootFolder))
            {
                // With no parentless folder but a configured root name, a synthetic root takes the
                // first folder's parent ID and that name. For example, if the first folder is 12
                // with parent 3, the root gets ID 3, and 12 can then attach under it.
                topFolder = dataFolders.FirstOrDefault();
                if (topFolder != null)
                {
                    folder = new DataExtensionDataFolder
                    {
                        FolderId = topFolder.ParentFolder?.ID ?? 0,
                        Name = channel.DataExtensionRootFolder
                    };
                }
            }

            // If no parentless folder exists and DataExtensionRootFolder is blank, folder stays
            // null, Result is null, and the completion handler shows no tree.
            if (folder != null)
            {
                // Each folder is attached under the node GetFolder returns for its parent ID, and
                // left out when that is null. In the example above, 7 goes under 5, and then 9
                // goes under whatever GetFolder returns for 7.
                foreach (DataFolder dataFolder in dataFolders)
                {
                    DataExtensionDataFolder parentFolder = folder.GetFolder(dataFolder.ParentFolder.ID);
                    if (parentFolder != null)
                    {
                        parentFolder.Folders.Add(new DataExtensionDataFolder { FolderId = dataFolder.ID, Name = dataFolder.Name });
                    }
                }
            }

            e.Result = folder;
        }

        private void AddPrivateKeyFileButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_AddEncryptionKeyFile(EncryptionKeyType.Private);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void ClearPrivateKeyFileButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null)
                {
                    channel.ImportEncryptionPrivateKey = null;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void Control_AddEncryptionKeyFile(EncryptionKeyType encryptionKeyType)
        {
            try
            {
                // The dialog title follows the key type; any type other than Private gets the
                // public-key title.
                string title = encryptionKeyType == EncryptionKeyType.Private ? "Open Private Key File" : "Open Public Key File";
                // A Windows Forms dialog is used from WPF. It accepts a single file that must
                // exist, and FilterIndex 1 (the index is 1-based) preselects the text-file filter
                // out of the two filters.
                global::System.Windows.Forms.OpenFileDialog dialog = new global::System.Windows.Forms.OpenFileDialog
                {
                    CheckFileExists = true,
                    CheckPathExists = true,
                    Multiselect = false,
                    Title = title,
                    Filter = GlobalizationShared.TextFiles + "|*.txt|" + GlobalizationShared.AllFiles + "|*.*",
                    FilterIndex = 1
                };

                // Cancelling or closing the dialog leaves the channel unchanged.
                if (dialog.ShowDialog() != global::System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // The channel is looked up only after the dialog closes, so with no channel the
                // user can still pick a file but nothing is stored.
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel == null)
                {
                    return;
                }

                EncryptionKeyFile keyFile = new EncryptionKeyFile();
                keyFile.SetFile(dialog.FileName, encryptionKeyType);
                // Public keys go to SelectedPublicKeyFile and private keys go to
                // ImportEncryptionPrivateKey; the two conditions cannot both hold.
                if (encryptionKeyType == EncryptionKeyType.Public)
                {
                    channel.SelectedPublicKeyFile = keyFile;
                }

                if (encryptionKeyType == EncryptionKeyType.Private)
                {
                    channel.ImportEncryptionPrivateKey = keyFile;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from SetFile, is rethrown as a user exception; the
                // button handlers that call this method catch it and report it.
                throw new ExactTargetUserException("Failed to add encryption key file", ex);
            }
        }

        private void LoginPasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                // This handler and the eleven after it follow one pattern: each writes its
                // editor's current value into the matching field of one secret on the channel, and
                // skips the write when there is no channel or the view is closing.
                if (channel != null && !IsClosing)
                {
                    channel.LoginPassword.ClearTextPassword = LoginPasswordEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void LoginPasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.LoginPassword.UseKeyVaultSecret = LoginPasswordEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void LoginPasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.LoginPassword.KeyVaultSecretName = LoginPasswordEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void SecureFTPPasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.SecureFTPPassword.ClearTextPassword = SecureFTPPasswordEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void SecureFTPPasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.SecureFTPPassword.UseKeyVaultSecret = SecureFTPPasswordEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void SecureFTPPasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.SecureFTPPassword.KeyVaultSecretName = SecureFTPPasswordEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void OauthClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.OauthClientSecret.ClearTextPassword = OauthClientSecretEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void OauthClientSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.OauthClientSecret.UseKeyVaultSecret = OauthClientSecretEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void OauthClientSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.OauthClientSecret.KeyVaultSecretName = OauthClientSecretEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void PrivateKeyPassPhraseEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.PrivateKeyPassPhrase.ClearTextPassword = PrivateKeyPassPhraseEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void PrivateKeyPassPhraseEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.PrivateKeyPassPhrase.UseKeyVaultSecret = PrivateKeyPassPhraseEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void PrivateKeyPassPhraseEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelEmailDataTransfer channel = (object)CurrentChannel as ChannelEmailDataTransfer;
                if (channel != null && !IsClosing)
                {
                    channel.PrivateKeyPassPhrase.KeyVaultSecretName = PrivateKeyPassPhraseEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void SoapTracingEnabledCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checking the box shows a performance and PII warning and unchecking it sets the
                // text back to null; the property raises a change notification only when the text
                // differs from its current value.
                EnableTracePiiValidationMessage = "Enabling this option can impact performance and potentially persist PII data within the trace data";
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }

        private void SoapTracingEnabledCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                EnableTracePiiValidationMessage = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, UiPolicy);
            }
        }
    }
}
