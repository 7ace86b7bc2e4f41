#nullable disable
namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Resonance.ClientFramework.ChannelAdmin;
    using PelneRex.Resonance.ClientFramework.Storage;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.Plugins;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;

    /// <summary>
    /// An <see cref="IValueConverter"/> that converts from and to System's <see cref="Boolean"/> value
    /// </summary>
    [ValueConversion(typeof(bool), typeof(bool))]
    public class InverseBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Converts an object value to another type.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The type of the target object you want to convert the value to.</param>
        /// <param name="parameter">The parameter to use.</param>
        /// <param name="culture">The culture information.</param>
        /// <returns>The converted value.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value also gives false, since a null bool? never equals false. A boxed value
            // of any other type throws InvalidCastException at the cast.
            return ((bool?)value) == false;
        }

        /// <summary>
        /// Converts an object back from its converted value to its original value.
        /// </summary>
        /// <param name="value">The converted value.</param>
        /// <param name="targetType">The type of the value.</param>
        /// <param name="parameter">The parameter to use.</param>
        /// <param name="culture">The culture information.</param>
        /// <returns>The converted value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is the same inversion as Convert, so a two-way binding flips in both
            // directions: true gives false, false gives true, and null gives false.
            return ((bool?)value) == false;
        }
    }

    /// <summary>
    /// An <see cref="IValueConverter"/> that converts between a <see cref="RetrievalPeriodWindowTimeFormat"/> value and its display text
    /// </summary>
    [ValueConversion(typeof(RetrievalPeriodWindowTimeFormat), typeof(bool))]
    public class RetrievalPeriodWindowTimeFormatConverter : IValueConverter
    {
        /// <summary>
        /// Converts an object value to another type.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The type of the target object you want to convert the value to.</param>
        /// <param name="parameter">The parameter to use.</param>
        /// <param name="culture">The culture information.</param>
        /// <returns>The converted value.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // RetrievalPeriodTimeFormat builds a new dictionary on every access, so the text comes
            // from the Shared resources at call time. Only a value with an entry becomes its
            // display text. Anything else, null included, is returned unchanged.
            if (value is RetrievalPeriodWindowTimeFormat time &&
                TwilioChannelAdmin.RetrievalPeriodTimeFormat.TryGetValue(time, out var res))
            {
                return res;
            }
            return value;
        }

        /// <summary>
        /// Converts an object back from its converted value to its original value.
        /// </summary>
        /// <param name="value">The converted value.</param>
        /// <param name="targetType">The type of the value.</param>
        /// <param name="parameter">The parameter to use.</param>
        /// <param name="culture">The culture information.</param>
        /// <returns>The converted value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Matching is exact and case-sensitive against the current text. For example, "Days"
            // maps back only if it equals Shared.Days as it reads now. Text with no match is
            // returned as given.
            if (value is string stringVal && TwilioChannelAdmin.RetrievalPeriodTimeFormat.ContainsValue(stringVal))
            {
                // If two formats ever had the same text, the first matching entry would win.
                return TwilioChannelAdmin.RetrievalPeriodTimeFormat
                    .Where(item => item.Value == (string)value)
                    .Select(item => item.Key)
                    .FirstOrDefault();
            }
            return value;
        }
    }

    [ResonancePlugin(
        "3319904e-2456-4ae8-80e0-115ca76f21f8",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.TwilioSMSChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.Twilio", IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/Twilio-Logo.png",
        XAMLFileName = "/PelneRex.Client;component/TwilioChannelAdmin.xaml",
        IsDocumentDatabaseEnabled = true)]
    /// <summary>
    /// Interaction logic for TwilioChannelAdmin.xaml
    /// </summary>
    public partial class TwilioChannelAdmin
        : ChannelAdminBase
    {
        private readonly BackgroundWorker _loadMmsUploadRootFoldersWorker;

        /// <summary>
        /// Each entry is matched as a case-insensitive substring of a root folder's TypeName, so
        /// "MyAzureStorageConnectorV2" is accepted. Adding a name here is enough to offer that
        /// provider in the folder picker.
        /// </summary>
        private readonly string[] _supportedConnectors = new string[] { "FtpConnector", "AWSConnector", "AzureStorageConnector", "BoxConnector", "WebDAMConnector", "WebDAVConnector" };

        /// <summary>
        /// Gets the dictionary containing the collection of retrieval period time formats
        /// </summary>
        public static Dictionary<RetrievalPeriodWindowTimeFormat, string> RetrievalPeriodTimeFormat
            => new Dictionary<RetrievalPeriodWindowTimeFormat, string>
            {
                { RetrievalPeriodWindowTimeFormat.Months, Shared.Months },
                { RetrievalPeriodWindowTimeFormat.Days, Shared.Days },
            };

        /// <summary>
        /// Initialises a new instance of the <see cref="TwilioChannelAdmin"/> class.
        /// </summary>
        public TwilioChannelAdmin()
        {
            InitializeComponent();
            // The handlers are attached once here. The same worker serves every opening of the
            // popup.
            this._loadMmsUploadRootFoldersWorker = new BackgroundWorker();
            this._loadMmsUploadRootFoldersWorker.DoWork += this.LoadMmsUploadRootFoldersWorker_DoWork;
            this._loadMmsUploadRootFoldersWorker.RunWorkerCompleted += this.LoadMmsUploadRootFoldersWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Gets the Display Name for this ChannelAdmin, which is how the channel shows up in
        /// lists in the UI.
        /// </summary>
        public override string DisplayName => Shared.TwilioSMS;

        /// <summary>
        /// Gets the Icon path for this ChannelAdmin, which is where the channels icon is stored on the server.
        /// </summary>
        public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/Twilio-Logo.png";

        /// <summary>
        /// Gets the name of the contact key this channel supports.
        /// </summary>
        public override string ContactKeyName => "Phone Number";

        /// <summary>
        /// Gets the name of the contact key this channel supports, plural.
        /// </summary>
        public override string ContactKeyPluralName => "Phone Numbers";

        /// <summary>
        /// Gets the ChannelAdmins Category (if applicable)
        /// </summary>
        public override string Category => Shared.Mobile;

        /// <summary>
        /// Create a new instance of the runtime side of this channel.
        /// </summary>
        /// <returns>The new channel instance.</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                // A construction failure is rethrown wrapped, with the original exception as the
                // inner one.
                return new ChannelTwilio();
            }
            catch (Exception ex)
            {
                throw TwilioPelneRexException.FailedToCreateANewTwilioSMSChannelObject(ex);
            }
        }

        /// <summary>
        /// Gets the Type of the serialisable object that this ChannelAdmin can be the DataContext for.
        /// </summary>
        public override Type ObjectType => typeof(ChannelTwilio);

        /// <summary>
        /// Called when the current channel data selected in the administration console changes.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            // The stored token settings are copied into the editor. The MMS root folder is then
            // re-resolved from its stored ID so the formatted folder name can be rebuilt.
            if (base.CurrentChannel is ChannelTwilio channel)
            {
                this.AuthTokenEditor.Password = channel.AuthToken.ClearTextPassword;
                this.AuthTokenEditor.UseSecret = channel.AuthToken.UseKeyVaultSecret;
                this.AuthTokenEditor.SecretText = channel.AuthToken.KeyVaultSecretName;

                this.TrySetupSelectedMmsUploadFolder(channel);
            }
            else
            {
                this.AuthTokenEditor.Password = string.Empty;
            }
        }

        /// <summary>
        /// An event handler that occurs when the user changes the password in the Key Vault Password Editor control.
        /// This updates the channel object.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event object</param>
        private void AuthTokenEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Changes raised while the screen is closing are not copied into the channel. Each
                // of the three editor handlers writes only its own field, so password, secret flag
                // and secret name are updated independently.
                if (base.CurrentChannel is ChannelTwilio channel &&
                    !this.IsClosing)
                {
                    channel.AuthToken.ClearTextPassword = this.AuthTokenEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// An event handler that occurs when the checkbox in the Key Vault control is changed. This updates the channel object
        /// with the value in the control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event object</param>
        private void AuthTokenEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (base.CurrentChannel is ChannelTwilio channel &&
                    !this.IsClosing)
                {
                    channel.AuthToken.UseKeyVaultSecret = this.AuthTokenEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// An event handler that occurs when the text in the Key Vault control is changed. This updates the channel object
        /// with the value in the control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event object</param>
        private void AuthTokenEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (base.CurrentChannel is ChannelTwilio channel &&
                    !this.IsClosing)
                {
                    channel.AuthToken.KeyVaultSecretName = this.AuthTokenEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// A click event handler that is raised when the user clicks on the External Folder button.
        /// The user is then prompted to choose an external folder.
        /// </summary>
        /// <param name="sender">The button clicked.</param>
        /// <param name="e">The event object.</param>
        private void MmsUploadFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ShowMmsUploadFolderPopup();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Shows the popup containing the MMS upload folder list
        /// </summary>
        private void Control_ShowMmsUploadFolderPopup()
        {
            try
            {
                // The overlay goes up before the load starts. The completion handler clears it on
                // every outcome.
                this.FoldersWaitOverlay.IsWaiting = true;
                this.MmsUploadFolderPopup.IsOpen = true;
                // Recent items, the recycle bin and the user folder are hidden so the tree shows
                // only the roots loaded by the worker.
                this.TreeFolders.ShowRecentItems = false;
                this.TreeFolders.ShowRecycleBin = false;
                this.TreeFolders.ShowUserFolder = false;

                // RunWorkerAsync throws InvalidOperationException while an earlier load is still
                // running. In that case the catch below clears the overlay and rethrows, and the
                // click handler reports the error.
                this._loadMmsUploadRootFoldersWorker.RunWorkerAsync();
            }
            catch
            {
                this.FoldersWaitOverlay.IsWaiting = false;
                throw;
            }
        }

        /// <summary>
        /// A click event handler that is raised when the user clicks to confirm the storage folder selection
        /// </summary>
        /// <param name="sender">The button clicked.</param>
        /// <param name="e">The event object.</param>
        private void RetrieveMmsUploadFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ChooseMmsUploadFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// A click event handler that is raised when the user clicks to cancel the storage folder selection
        /// </summary>
        /// <param name="sender">The button clicked.</param>
        /// <param name="e">The event object.</param>
        private void CancelMmsUploadFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.MmsUploadFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Updates the channel with the chosen external folder
        /// </summary>
        private void Control_ChooseMmsUploadFolder()
        {
            // With no Twilio channel the click does nothing and the popup stays open.
            if (this.CurrentChannel is not ChannelTwilio channel)
            {
                return;
            }

            // Both checks throw user-facing errors that the click handler shows. The popup stays
            // open so another folder can be picked.
            if (this.TreeFolders.ChosenStorageItem == null)
            {
                throw SendGridUserException.EventsExternalFolderMustBeSelected();
            }

            IStorageItem st = this.TreeFolders.ChosenStorageItem;
            ContentManagementFolderItem folder = st as ContentManagementFolderItem;
            if (folder == null)
            {
                throw SendGridUserException.PleaseSelectEventsExternalFolder();
            }

            // The folder is stored before its root is looked up. If no root matches, the folder
            // changes, but MmsUploadRootFolderId and the formatted name keep their earlier values.
            channel.MmsUploadFolder = new ContentManagementFolderSerializor(folder);

            this.MmsUploadFolderPopup.IsOpen = false;

            // Only the tree's top-level entries are searched. A match must be an external
            // connector root whose ID equals the folder's ConnectorID.
            FolderViewModel parentFolder = this.TreeFolders
                .RootViewModel
                .Children
                .OfType<FolderViewModel>()
                .Where(c => c.FolderStorageItem.IsExternal &&
                            c.FolderStorageItem is ContentManagementConnectorRoot &&
                            c.ID == folder.ConnectorID)
                .FirstOrDefault();

            if (parentFolder != null)
            {
                // The ID is kept as a string so TrySetupSelectedMmsUploadFolder can rebuild the
                // root object from it later.
                channel.MmsUploadRootFolderId = parentFolder.FolderStorageItem.ID.ToString();
                channel.MmsUploadRootFolder = parentFolder.FolderStorageItem as ContentManagementConnectorRoot;

                this.TrySetupSelectedMmsUploadFolder(channel);
            }
        }

        /// <summary>
        /// Tries the select the chosen folder
        /// </summary>
        /// <param name="channel">The channel serialiser</param>
        private void TrySetupSelectedMmsUploadFolder(ChannelTwilio channel)
        {
            try
            {
                // Without a stored root ID there is nothing to resolve, and the formatted name is
                // left as it is.
                if (string.IsNullOrEmpty(channel?.MmsUploadRootFolderId))
                {
                    return;
                }

                // A stored ID that is not a valid Guid makes the constructor throw
                // FormatException, which is reported below. An item that is not a connector root
                // becomes null through the as cast.
                channel.MmsUploadRootFolder = StorageItemHelper.GetFolder(
                    this.PageHost.CurrentSession,
                    new Guid(channel.MmsUploadRootFolderId)) as ContentManagementConnectorRoot;

                if (channel.MmsUploadRootFolder != null &&
                    channel.MmsUploadFolder != null)
                {
                    // The name is built only when both parts are known. For example, root "Azure"
                    // and folder "Media" give "Azure - Media".
                    channel.MmsUploadFolderFormattedName =
                        $"{channel.MmsUploadRootFolder.Name} - {channel.MmsUploadFolder.Name}";
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// A click event handler that is raised when the clear MMS upload folder button is clicked.
        /// The chosen folder is then removed from the channel.
        /// </summary>
        /// <param name="sender">The button clicked.</param>
        /// <param name="e">The event object.</param>
        private void ClearMmsUploadFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is not ChannelTwilio channel)
                {
                    return;
                }

                // All four fields are cleared together, so no root ID is left behind to be
                // re-resolved when the channel is next loaded.
                channel.MmsUploadFolder = null;
                channel.MmsUploadRootFolderId = null;
                channel.MmsUploadRootFolder = null;
                channel.MmsUploadFolderFormattedName = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Refreshes and loads the root storage folders in the background.
        /// </summary>
        /// <param name="sender">The worker.</param>
        /// <param name="e">The event arguments that receive the loaded folders.</param>
        private void LoadMmsUploadRootFoldersWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread, and any exception reaches the completion handler as
            // e.Error. The refresh comes before the read so the roots returned are the refreshed
            // ones.
            StorageItemHelper.RefreshRootFolders(this.PageHost.CurrentSession);

            ObservableCollection<FolderStorageItem> result =
                StorageItemHelper.GetRootFolders(this.PageHost.CurrentSession);
            e.Result = result;
        }

        /// <summary>
        /// Called when the response of retrieving external folder providers.
        /// </summary>
        /// <param name="sender">The in progress operation</param>
        /// <param name="e">The event arguments</param>
        private void LoadMmsUploadRootFoldersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The overlay is cleared first so it comes down on cancel, on error and on success
                // alike.
                this.FoldersWaitOverlay.IsWaiting = false;

                if (e.Cancelled) return;

                if (e.Error == null)
                {
                    if (e.Result is ObservableCollection<FolderStorageItem> rootFolders)
                    {
                        // The user folder details are initialised before the new root view model
                        // is assigned to the tree.
                        this.TreeFolders.InitialiseUserFolderDetails(this.PageHost.CurrentSession);
                        ObservableCollection<FolderStorageItem> supportedFolders = this.GetSupportedFolders(rootFolders);
                        this.TreeFolders.RootViewModel = new FolderViewModel(supportedFolders, null);
                        return;
                    }
                }

                // Control reaches here on an error or on a result of an unexpected type. Both
                // cases are reported through the catch instead of leaving the tree unchanged.
                if (e.Error != null)
                {
                    throw SendGridPelneRexException.FailedToLoadEventsExternalProviderRootFoldersWithError(e.Error);
                }

                throw SendGridPelneRexException.FailedToLoadEventsExternalProviderRootFolders();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Retrieves the supported external storage folders
        /// </summary>
        /// <param name="folders">The external folder items.</param>
        /// <returns>The collection of folders the user can select from.</returns>
        private ObservableCollection<FolderStorageItem> GetSupportedFolders(IReadOnlyCollection<FolderStorageItem> folders)
        {
            var supportedFolders = new ObservableCollection<FolderStorageItem>();
            // A null list gives an empty collection, never null, so the tree still gets a root
            // view model.
            if (folders == null)
            {
                return supportedFolders;
            }

            // The folders keep the order of the source list.
            foreach (FolderStorageItem folderStorageItem in folders)
            {
                if (_supportedConnectors.Any(rec => folderStorageItem.TypeName.Contains(rec, StringComparison.InvariantCultureIgnoreCase)))
                {
                    supportedFolders.Add(folderStorageItem);
                }
            }

            return supportedFolders;
        }
    }
}
