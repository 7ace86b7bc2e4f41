/*
 * Code-behind for a WPF channel administration page that edits a ChannelLuxSci object held in
 * CurrentChannel. When the base class reports a channel change, the channel's credentials are
 * pushed into three KeyVaultSecretEditor controls, and each editor's change handlers copy edits
 * back onto the channel's Password, SecretKey and ApiToken objects. Three BackgroundWorkers load
 * storage root folders off the UI thread: one for each folder-picker popup (the mail merge
 * external folder and the recovery folder), and one that refreshes roots after a channel change
 * and then re-resolves both saved connector roots. Picking a folder in a popup stores three things
 * on the channel: a serializor of the folder, the id of its connector root and the root itself.
 * Custom headers, a PII warning message and an import-table-changed flag are also kept here.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    /// <summary>
    /// Interaction logic for LuxSciEmailChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "7EAE631D-55CA-4CFF-9E5E-9129BDA2772C",
        TitleKey = "LuxSciEmailChannelAdmin",
        DescriptionKey = "LuxSciEmailChannelAdmin",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/LuxSciEmailChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/luxsci-logo.png"
        , IsDocumentDatabaseEnabled = true)]
    public partial class LuxSciEmailChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// Backgroundworker to load contents of a mail merge folder.
        /// </summary>
        private readonly BackgroundWorker _loadMailMergeRootFoldersWorker;
        /// <summary>
        /// Backgroundworker to load contents of a recovery folder.
        /// </summary>
        private readonly BackgroundWorker _loadRecoveryRootFoldersWorker;

        /// <summary>
        /// Refreshes the session's root folders after each channel change. Its completion handler
        /// then re-resolves the saved mail merge and recovery connector roots, so both lookups run
        /// against refreshed roots.
        /// </summary>
        private readonly BackgroundWorker _loadRootFoldersWorker;
        /// <summary>
        /// Import table name from the application settings. It is read again on every channel
        /// change and compared with the channel's name in ImportTableName_OnTextChanged.
        /// </summary>
        private string defaultImportTableName;
        /// <summary>
        /// Backing field for ImportTableNameHasChanged. It is changed through the property so that
        /// PropertyChanged is raised.
        /// </summary>
        private bool _importTableNameHasChanged;

        /// <summary>
        /// Backing field for the PII warning text. It is null until the option is checked, and null
        /// again after it is unchecked.
        /// </summary>
        private string? _saveMailMergeFilesPiiValidationMessage;

        /// <summary>
        /// Constructor
        /// </summary>
        public LuxSciEmailChannelAdmin()
        {
            // Builds the XAML-declared editors, folder trees, popups and wait overlays that the
            // handlers below read by name.
            InitializeComponent();

            // Each worker gets a DoWork handler, which runs on a pool thread, and a
            // RunWorkerCompleted handler, which BackgroundWorker raises on the UI thread when
            // started from it. That is why only the completion handlers touch controls.
            _loadMailMergeRootFoldersWorker = new BackgroundWorker();
            _loadMailMergeRootFoldersWorker.DoWork += LoadMailMergeRootFoldersWorker_DoWork;
            _loadMailMergeRootFoldersWorker.RunWorkerCompleted += LoadMailMergeRootFoldersWorker_RunWorkerCompleted;

            _loadRecoveryRootFoldersWorker = new BackgroundWorker();
            _loadRecoveryRootFoldersWorker.DoWork += LoadRecoveryRootFoldersWorker_DoWork;
            _loadRecoveryRootFoldersWorker.RunWorkerCompleted += LoadRecoveryRootFoldersWorker_RunWorkerCompleted;

            _loadRootFoldersWorker = new BackgroundWorker();
            _loadRootFoldersWorker.DoWork += LoadRootFoldersWorker_DoWork;
            _loadRootFoldersWorker.RunWorkerCompleted += LoadRootFoldersWorker_RunWorkerCompleted;

            _importTableNameHasChanged = false;
        }

        /// <summary>
        /// Name shown for this channel type. The two ContactKey properties below label the
        /// per-contact key, an email address, in singular and plural form.
        /// </summary>
        public override string DisplayName => "LuxSci";

        /// <summary>
        /// An icon for the connector, represented by a URI string such that "pack://" or "packs://" URIs are supported.
        /// </summary>
        public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/luxsci-logo.png";

        public override string ContactKeyName => "Email Address";

        public override string ContactKeyPluralName => "Email Addresses";

        public override string Category => Plugins.Globalization.Shared.EmailTitle;

        /// <summary>
        /// Type of channel object this page edits; it matches the type CreateNewObjectInstance
        /// returns.
        /// </summary>
        public override Type ObjectType => typeof(ChannelLuxSci);

        /// <summary>
        /// Builds an empty channel for a new configuration. Any construction failure is logged with
        /// its original exception and then replaced by the plugin's own exception, so callers see a
        /// single failure type.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelLuxSci();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw LuxSciPelneRexException.FailedToCreateNewLuxSciChannelObject();
            }
        }

        /// <summary>
        /// Runs when the base class switches CurrentChannel; a null or non-ChannelLuxSci channel
        /// leaves the page untouched. It loads the editors, resolves the saved mail merge root
        /// synchronously, refreshes roots in the background and resets a new channel's results
        /// folder once.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                if (CurrentChannel is not ChannelLuxSci channel)
                {
                    return;
                }

                // Each credential has three parts (clear text, a use-secret flag and a secret
                // name), and each part goes to the matching editor property. The editor change
                // handlers below write edits back into the same three fields.
                this.PasswordEditor.Password = channel.Password.ClearTextPassword;
                this.PasswordEditor.UseSecret = channel.Password.UseKeyVaultSecret;
                this.PasswordEditor.SecretText = channel.Password.KeyVaultSecretName;

                this.SecretKeyEditor.Password = channel.SecretKey.ClearTextPassword;
                this.SecretKeyEditor.UseSecret = channel.SecretKey.UseKeyVaultSecret;
                this.SecretKeyEditor.SecretText = channel.SecretKey.KeyVaultSecretName;

                this.ApiTokenEditor.Password = channel.ApiToken.ClearTextPassword;
                this.ApiTokenEditor.UseSecret = channel.ApiToken.UseKeyVaultSecret;
                this.ApiTokenEditor.SecretText = channel.ApiToken.KeyVaultSecretName;

                // Resolved now from the current root folders so the page has a root at once.
                // LoadRootFoldersWorker_RunWorkerCompleted resolves it again after the background
                // refresh.
                InitializeSelectedMailMergeFolder();

                // Read on each channel change so that ImportTableName_OnTextChanged compares
                // against the current settings value.
                var luxSciConfigFile = AppSettingsConfig.Plugins.LuxSci;
                this.defaultImportTableName = luxSciConfigFile.ImportTableName;

                // RunWorkerAsync throws if the worker is still running, so a quick second channel
                // switch skips starting another refresh. The running refresh's completion handler
                // then resolves folders for whichever channel is current at that point.
                if (!_loadRootFoldersWorker.IsBusy)
                {
                    _loadRootFoldersWorker.RunWorkerAsync();
                }

                // If it is a new channel object, then explicitly set the value for the state results file upload folder path to be empty.
                // This is because we do not want to automatically set the state results file upload folder path to be populated to a default value - such as Documents folder or the shared Documents folder.
                if (channel.PersistanceState == PelneRex.Shared.Serialization.ePersistanceState.Added && !channel.IsImportViaFileConfigCleared)
                {
                    // IsImportViaFileConfigCleared makes this a one-time reset. If the user then
                    // sets a path, switches to another channel and back, the state is still Added
                    // but the flag is true, so the chosen path is kept.
                    channel.StateResultsFolderPath = string.Empty;
                    channel.IsImportViaFileConfigCleared = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported instead of thrown. Editors set before the failing step
                // keep the values they were given.
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Bindable flag set by ImportTableName_OnTextChanged. The setter returns early on an
        /// unchanged value, so PropertyChanged fires only on real changes.
        /// </summary>
        public bool ImportTableNameHasChanged
        {
            get
            {
                return this._importTableNameHasChanged;
            }

            set
            {
                if (this._importTableNameHasChanged == value)
                {
                    return;
                }

                this._importTableNameHasChanged = value;
                this.RaisePropertyChanged("ImportTableNameHasChanged");
            }
        }

        /// <summary>
        /// The server side PII validation result message.
        /// </summary>
        public string SaveMailMergeFilesPiiValidationMessage
        {
            get
            {
                return this._saveMailMergeFilesPiiValidationMessage;
            }

            set
            {
                // Same early return as ImportTableNameHasChanged: assigning null twice, as
                // repeated Unchecked events would, raises no notification.
                if (this._saveMailMergeFilesPiiValidationMessage == value)
                {
                    return;
                }

                this._saveMailMergeFilesPiiValidationMessage = value;
                this.RaisePropertyChanged("SaveMailMergeFilesPiiValidationMessage");
            }
        }

        /// <summary>
        /// Uses e.OriginalSource, the element that actually received focus rather than the control
        /// the handler is attached to, to select the list row containing it.
        /// </summary>
        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement fe)
                {
                    UIHelper.SelectListRow(fe);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// The two checks run independently. A command matching neither leaves CanExecute at its
        /// default of false.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Command == ResonanceCommands.AddNewItem)
            {
                e.CanExecute = true;
            }
            if (e.Command == ResonanceCommands.RemoveItem)
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Adds or removes CustomHeader entries on the current channel. Any other command, or a
        /// channel that is not a ChannelLuxSci, returns early.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (!(this.CurrentChannel is ChannelLuxSci admin))
                {
                    return;

                }

                if (e.Command != ResonanceCommands.RemoveItem && e.Command != ResonanceCommands.AddNewItem)
                {
                    return;

                }

                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // Creates the header list on first add, so a channel loaded with no list still
                    // accepts a new blank header.
                    admin.CustomHeaders ??= new();
                    admin.CustomHeaders.Add(new CustomHeader());
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // Removal happens only when the command parameter is a CustomHeader. A null
                    // list, or a header not in the list, changes nothing.
                    if (e.Parameter is CustomHeader selectedCustomHeader)
                    {
                        admin.CustomHeaders?.Remove(selectedCustomHeader);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Checking the option sets the localized PII warning through
        /// SaveMailMergeFilesPiiValidationMessage, whose setter raises PropertyChanged.
        /// </summary>
        private void SaveMailMergeFilesPiiToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveMailMergeFilesPiiValidationMessage = Plugins.Globalization.Shared.CheckingThisOptionWillPotentiallyPersistPIIOnAPelneRexInteractionServer;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void SaveMailMergePiiToggleButton_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Resetting to null removes the warning text when the option is unchecked.
                SaveMailMergeFilesPiiValidationMessage = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Sets ImportTableNameHasChanged by comparing the channel's table name first with the
        /// settings default, then with the text box. Example: with default "Imports", channel name
        /// "Leads" and text "Leads" gives true; channel name "Imports" gives false; channel name
        /// "Leads" with text "Lea" matches neither, so the flag keeps its previous value.
        /// </summary>
        private void ImportTableName_OnTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is not ChannelLuxSci channel)
                {
                    return;
                }

                // A sender that is not a TextBox leaves text empty. Then the second comparison
                // succeeds only when the channel's name is also empty.
                string text = string.Empty;
                if (sender is System.Windows.Controls.TextBox textBox)
                {
                    text = textBox.Text;
                }

                // string.Equals is ordinal and case-sensitive, and it treats two nulls as equal,
                // so a missing setting and a missing channel name count as unchanged.
                if (string.Equals(channel.DataManagementImportTableName, this.defaultImportTableName))
                {
                    this.ImportTableNameHasChanged = false;
                }
                else if (string.Equals(channel.DataManagementImportTableName, text))
                {
                    this.ImportTableNameHasChanged = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        #region LUX SCI SMTP Events

        /// <summary>
        /// Edits are ignored while IsClosing is true, so events raised as the page closes leave the
        /// channel as it was. The channel is taken from DataContext here.
        /// </summary>
        private void PasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.IsClosing &&
                    this.DataContext is ChannelLuxSci channel &&
                    sender is KeyVaultSecretEditor password)
                {
                    // The name check ties this handler to PasswordEditor: if another
                    // KeyVaultSecretEditor were hooked to it, that editor's value would not be
                    // written into Password.
                    if (string.Equals(password.Name, "PasswordEditor", StringComparison.InvariantCultureIgnoreCase))
                    {
                        channel.Password.ClearTextPassword = password.Password;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Mirrors the editor's use-secret flag into channel.Password, under the same closing,
        /// DataContext and name checks as the password handler.
        /// </summary>
        private void PasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.IsClosing &&
                    this.DataContext is ChannelLuxSci channel &&
                    sender is KeyVaultSecretEditor password)
                {
                    if (string.Equals(password.Name, "PasswordEditor", StringComparison.InvariantCultureIgnoreCase))
                    {
                        channel.Password.UseKeyVaultSecret = password.UseSecret;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Stores the secret name on channel.Password. The clear text is not cleared here, so both
        /// values stay on the channel whatever UseKeyVaultSecret says.
        /// </summary>
        private void PasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.IsClosing &&
                    this.DataContext is ChannelLuxSci channel &&
                    sender is KeyVaultSecretEditor password)
                {
                    if (string.Equals(password.Name, "PasswordEditor", StringComparison.InvariantCultureIgnoreCase))
                    {
                        channel.Password.KeyVaultSecretName = password.SecretText;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Reads ApiTokenEditor directly rather than the sender, so no name check is needed. These
        /// handlers write to CurrentChannel and are skipped while the page is closing.
        /// </summary>
        private void ApiTokenEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelLuxSci channel && !IsClosing)
                {
                    channel.ApiToken.ClearTextPassword = ApiTokenEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Keeps channel.ApiToken.UseKeyVaultSecret in step with the editor's toggle.
        /// </summary>
        private void ApiTokenEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelLuxSci channel && !IsClosing)
                {
                    channel.ApiToken.UseKeyVaultSecret = ApiTokenEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Copies the API token's secret name from the editor into channel.ApiToken.
        /// </summary>
        private void ApiTokenEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelLuxSci channel && !IsClosing)
                {
                    channel.ApiToken.KeyVaultSecretName = ApiTokenEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// The SecretKey handlers follow the ApiToken pattern: read the named editor, write to
        /// CurrentChannel.SecretKey, and skip while closing.
        /// </summary>
        private void SecretKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelLuxSci channel && !IsClosing)
                {
                    channel.SecretKey.ClearTextPassword = SecretKeyEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void SecretKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelLuxSci channel && !IsClosing)
                {
                    channel.SecretKey.UseKeyVaultSecret = SecretKeyEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void SecretKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelLuxSci channel && !IsClosing)
                {
                    channel.SecretKey.KeyVaultSecretName = SecretKeyEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        #endregion

        #region Mail Merge External Folder

        /// <summary>
        /// Opens the mail merge folder picker. Errors from starting the load, including a second
        /// click while the worker is still running, are reported here.
        /// </summary>
        private void MailMergeExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ShowMailMergeExternalFolderPopup();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Clears the folder, its connector id and its resolved root together, so none of the three
        /// is left pointing at the old folder.
        /// </summary>
        private void ClearMailMergeExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is not ChannelLuxSci channel)
                {
                    return;
                }

                channel.MailMergeExternalFolder = null;
                channel.MailMergeExternalFolderId = null;
                channel.MailMergeExternalRootFolder = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Confirms the folder chosen in the popup tree. User exceptions for a missing or wrong
        /// selection surface through the handler below.
        /// </summary>
        private void RetrieveMailMergeExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ChooseMailMergeExternalFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CancelMailMergeExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.MailMergeExternalFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Shows the overlay and popup before starting the load, so the tree stays covered until
        /// LoadMailMergeRootFoldersWorker_RunWorkerCompleted clears IsWaiting.
        /// </summary>
        private void Control_ShowMailMergeExternalFolderPopup()
        {
            try
            {
                this.MailMergeFoldersWaitOverlay.IsWaiting = true;
                this.MailMergeExternalFolderPopup.IsOpen = true;
                this.MailMergeTreeFolders.ShowRecentItems = false;
                this.MailMergeTreeFolders.ShowRecycleBin = false;
                this.MailMergeTreeFolders.ShowUserFolder = false;
                // RunWorkerAsync throws when the worker is already busy. The catch then clears the
                // overlay and rethrows to the click handler, which reports the error.
                this._loadMailMergeRootFoldersWorker.RunWorkerAsync();
            }
            catch (Exception)
            {
                this.MailMergeFoldersWaitOverlay.IsWaiting = false;
                throw;
            }
        }

        /// <summary>
        /// Stores the chosen folder and its connector root on the channel. The folder is saved
        /// first, so if no matching connector is found, MailMergeExternalFolder changes while
        /// MailMergeExternalFolderId and MailMergeExternalRootFolder keep their earlier values.
        /// </summary>
        private void Control_ChooseMailMergeExternalFolder()
        {
            if (this.CurrentChannel is not ChannelLuxSci admin)
            {
                return;
            }

            if (this.MailMergeTreeFolders.ChosenStorageItem is not { } item)
            {
                // You must choose a folder before you can select it.
                throw LuxSciUserException.MailMergeExternalFolderMustBeSelected();
            }

            // Anything other than a ContentManagementFolderItem is rejected; only that type
            // supplies the ConnectorID used for the connector lookup below.
            if (item is not ContentManagementFolderItem folder)
            {
                throw LuxSciUserException.PleaseSelectMailMergeExternalFolder();
            }

            // The popup closes only after a valid folder has been accepted, because the checks
            // above throw first and leave it open.
            admin.MailMergeExternalFolder = new ContentManagementFolderSerializor(folder);

            this.MailMergeExternalFolderPopup.IsOpen = false;

            // The connector is the top-level tree child that is an external
            // ContentManagementConnectorRoot whose ID equals the folder's ConnectorID. The tree's
            // roots come from the last mail merge load.
            var connector = this.MailMergeTreeFolders.RootViewModel.Children.OfType<FolderViewModel>()
                .Where(c => c.FolderStorageItem.IsExternal && c.FolderStorageItem is ContentManagementConnectorRoot &&
                       c.ID == folder.ConnectorID).FirstOrDefault();

            if (connector == null)
            {
                return;
            }

            // Stored as the Guid's string form. InitializeSelectedMailMergeFolder and
            // TrySetupSelectedMailMergeExternalFolder parse it back with Guid.Parse or new Guid.
            admin.MailMergeExternalFolderId = connector.FolderStorageItem.ID.ToString();
            admin.MailMergeExternalRootFolder = connector.FolderStorageItem as ContentManagementConnectorRoot;

            // Replaces the tree's root object with the one StorageItemHelper.GetFolder returns for
            // that id; a result that is not a ContentManagementConnectorRoot becomes null.
            this.TrySetupSelectedMailMergeExternalFolder(admin);
        }

        /// <summary>
        /// Re-resolves the mail merge root from its saved id, and an empty id leaves the root as it
        /// is. Failures, such as an id that is not a Guid, are reported rather than thrown.
        /// </summary>
        private void TrySetupSelectedMailMergeExternalFolder(IChannelEmail channel)
        {
            try
            {
                if (channel is not ChannelLuxSci config)
                {
                    return;

                }

                if (string.IsNullOrEmpty(config.MailMergeExternalFolderId))
                {
                    return;
                }

                config.MailMergeExternalRootFolder =
                    StorageItemHelper.GetFolder(this.PageHost.CurrentSession, new Guid(config.MailMergeExternalFolderId)) as
                    ContentManagementConnectorRoot;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread. It refreshes the session's root folders before reading them, so
        /// the popup lists the refreshed roots.
        /// </summary>
        private void LoadMailMergeRootFoldersWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            StorageItemHelper.RefreshRootFolders(this.PageHost.CurrentSession);
            var files = StorageItemHelper.GetRootFolders(this.PageHost.CurrentSession);
            e.Result = files;
        }

        /// <summary>
        /// The overlay is cleared first, so it hides on success, cancellation and error alike. A
        /// result that is not an ObservableCollection&lt;FolderStorageItem&gt;, even with no error,
        /// is also reported as a load failure.
        /// </summary>
        private void LoadMailMergeRootFoldersWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.MailMergeFoldersWaitOverlay.IsWaiting = false;
                if (e.Cancelled)
                {
                    return;
                }
                if (e.Error == null && e.Result is ObservableCollection<FolderStorageItem> items)
                {
                    this.MailMergeTreeFolders.InitialiseUserFolderDetails(this.PageHost.CurrentSession);
                    this.MailMergeTreeFolders.RootViewModel = new FolderViewModel(items, null);
                }
                else if (e.Error != null)
                {
                    throw LuxSciPelneRexException.FailedToLoadMailMergeExternalProviderRootFolderWithError0(e.Error.Message);
                }
                else
                {
                    throw LuxSciPelneRexException.FailedToLoadMailMergeExternalProviderRootFolder();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Resolves MailMergeExternalRootFolder from the saved id, and a blank or whitespace id
        /// leaves the root untouched. There is no catch here, so a Guid.Parse format error reaches
        /// the handler in OnCurrentChannelChanged or LoadRootFoldersWorker_RunWorkerCompleted.
        /// </summary>
        private void InitializeSelectedMailMergeFolder()
        {
            if (this.CurrentChannel is not ChannelLuxSci config)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(config.MailMergeExternalFolderId))
            {
                return;
            }

            config.MailMergeExternalRootFolder =
                StorageItemHelper.GetFolder(this.PageHost.CurrentSession, Guid.Parse(config.MailMergeExternalFolderId)) as ContentManagementConnectorRoot;
        }
        #endregion

        #region Recovery Folder

        /// <summary>
        /// Opens the recovery folder picker the same way as the mail merge one.
        /// </summary>
        private void RecoveryFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ShowRecoveryFolderPopup();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Clears the recovery folder, its connector id and its resolved root together.
        /// </summary>
        private void ClearRecoveryFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is not ChannelLuxSci channel)
                {
                    return;
                }

                channel.RecoveryFolder = null;
                channel.RecoveryFolderId = null;
                channel.RecoveryRootFolder = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void RetrieveRecoveryFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ChooseRecoveryFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CancelRecoveryFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.RecoveryFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Same sequence as the mail merge popup: overlay and popup first, then the background
        /// load. If the worker cannot start, the overlay is cleared and the error rethrown.
        /// </summary>
        private void Control_ShowRecoveryFolderPopup()
        {
            try
            {
                this.RecoveryFoldersWaitOverlay.IsWaiting = true;
                this.RecoveryFolderPopup.IsOpen = true;
                this.RecoveryTreeFolders.ShowRecentItems = false;
                this.RecoveryTreeFolders.ShowRecycleBin = false;
                this.RecoveryTreeFolders.ShowUserFolder = false;
                this._loadRecoveryRootFoldersWorker.RunWorkerAsync();
            }
            catch (Exception)
            {
                this.RecoveryFoldersWaitOverlay.IsWaiting = false;
                throw;
            }
        }

        /// <summary>
        /// Same selection rules as the mail merge picker, but the user exceptions carry fixed
        /// English messages.
        /// </summary>
        private void Control_ChooseRecoveryFolder()
        {
            if (this.CurrentChannel is not ChannelLuxSci admin)
            {
                return;
            }

            if (this.RecoveryTreeFolders.ChosenStorageItem is not { } item)
            {
                throw LuxSciUserException.WithMessage("Recovery folder must be selected");
            }

            if (item is not ContentManagementFolderItem folder)
            {
                // Please select a folder, not an item in the folder.
                throw LuxSciUserException.WithMessage("Please select recovery folder");
            }

            admin.RecoveryFolder = new ContentManagementFolderSerializor(folder);

            this.RecoveryFolderPopup.IsOpen = false;

            // Looks up the connector root among the recovery tree's top-level children by the
            // folder's ConnectorID. No match leaves RecoveryFolderId and RecoveryRootFolder as
            // they were.
            var connector = this.RecoveryTreeFolders.RootViewModel.Children.OfType<FolderViewModel>()
                .Where(c => c.FolderStorageItem.IsExternal && c.FolderStorageItem is ContentManagementConnectorRoot &&
                       c.ID == folder.ConnectorID).FirstOrDefault();

            if (connector == null)
            {
                return;
            }

            admin.RecoveryFolderId = connector.FolderStorageItem.ID.ToString();
            admin.RecoveryRootFolder = connector.FolderStorageItem as ContentManagementConnectorRoot;

            // Re-resolves RecoveryRootFolder from the id just stored, replacing the tree's object
            // with the one StorageItemHelper.GetFolder returns.
            this.SetupSelectedRecoveryFolder();
        }
        /// <summary>
        /// Unlike the mail merge loader, this returns the root folders without refreshing them
        /// first.
        /// </summary>
        private void LoadRecoveryRootFoldersWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            var files = StorageItemHelper.GetRootFolders(this.PageHost.CurrentSession);
            e.Result = files;
        }

        /// <summary>
        /// Mirrors the mail merge completion handler; a worker error is passed along as the inner
        /// exception of the reported failure.
        /// </summary>
        private void LoadRecoveryRootFoldersWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.RecoveryFoldersWaitOverlay.IsWaiting = false;
                if (e.Cancelled)
                {
                    return;
                }

                if (e.Error == null && e.Result is ObservableCollection<FolderStorageItem> items)
                {
                    this.RecoveryTreeFolders.InitialiseUserFolderDetails(this.PageHost.CurrentSession);
                    this.RecoveryTreeFolders.RootViewModel = new FolderViewModel(items, null);
                }
                else if (e.Error != null)
                {
                    throw LuxSciPelneRexException.WithMessage("Failed to load recovery folder", e.Error);
                }
                else
                {
                    throw LuxSciPelneRexException.WithMessage("Failed to load recovery folder");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Resolves RecoveryRootFolder from RecoveryFolderId, and a blank id returns early. new
        /// Guid throws on a malformed id, and the caller's catch reports it.
        /// </summary>
        private void SetupSelectedRecoveryFolder()
        {
            if (this.CurrentChannel is not ChannelLuxSci config)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(config.RecoveryFolderId))
            {
                return;
            }

            config.RecoveryRootFolder =
                StorageItemHelper.GetFolder(this.PageHost.CurrentSession, new Guid(config.RecoveryFolderId)) as ContentManagementConnectorRoot;
        }
        #endregion

        /// <summary>
        /// Only refreshes the session's root folders and sets no result, since the completion
        /// handler looks both roots up by id.
        /// </summary>
        private void LoadRootFoldersWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            StorageItemHelper.RefreshRootFolders(this.PageHost.CurrentSession);
        }

        /// <summary>
        /// Runs on the UI thread after the refresh and resolves both saved roots for whatever
        /// channel is current at that moment.
        /// </summary>
        private void LoadRootFoldersWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A failure in the mail merge lookup jumps to the catch and skips the recovery
                // lookup.
                this.InitializeSelectedMailMergeFolder();
                this.SetupSelectedRecoveryFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
