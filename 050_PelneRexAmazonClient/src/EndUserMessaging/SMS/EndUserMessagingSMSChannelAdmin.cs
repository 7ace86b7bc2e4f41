/*
 * Admin designer for an AWS End User Messaging SMS channel. It creates ChannelEndUserMessagingSMS
 * objects and keeps a secret-key editor in step with the channel's SecretKey in both directions.
 * It also lets the user pick an Amazon S3 bucket folder for the channel. The button validates the
 * access and secret keys, opens the popup behind a wait overlay and starts a background load of
 * root folders. The load drops connector roots of other types, the completion handler builds the
 * tree, and the retrieve button stores the chosen folder and its connector root on the channel.
 */
using PelneRex.Amazon.Shared.EndUserMessaging.SMS;
using PelneRex.Amazon.Shared.Pinpoint;
using PelneRex.Amazon.Shared.Pinpoint.SMS;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace PelneRex.Amazon.Client.EndUserMessaging.SMS;

/// <summary>
/// Interaction logic for EndUserMessagingSMSChannelAdmin.xaml
/// </summary>
[PelneRex.Shared.Plugins.ResonancePlugin(
    "e44fa289-180f-407b-ab4a-9a01c6439be2",
    Title = "AWS End User Messaging SMS",
    IsAdministrationRequired = false,
    Type = "ChannelAdminDesigner",
    XAMLFileName = "/PelneRex.Client;component/EndUserMessaging/SMS/EndUserMessagingSMSChannelAdmin.xaml",
    Icon = "pack://application:,,,/PelneRex.Client;component/EndUserMessaging/images/endusermessaging_logo.png")]
public partial class EndUserMessagingSMSChannelAdmin
{
    /// <summary>
    /// One worker is reused for every popup opening, so a load is started only when none is
    /// running.
    /// </summary>
    private readonly BackgroundWorker _loadAmazonS3BucketFoldersBackgroundWorker;

    public EndUserMessagingSMSChannelAdmin()
    {
        this.InitializeComponent();
        
        // The handlers are attached once here. When the worker is started from the UI thread,
        // RunWorkerCompleted is raised back on that thread, so its handler may touch controls.
        this._loadAmazonS3BucketFoldersBackgroundWorker = new BackgroundWorker();
        this._loadAmazonS3BucketFoldersBackgroundWorker.DoWork += this.LoadAmazonS3BucketFoldersBackgroundWorker_DoWork;
        this._loadAmazonS3BucketFoldersBackgroundWorker.RunWorkerCompleted += this.LoadAmazonS3BucketFoldersBackgroundWorker_RunWorkerCompleted;
    }

    public override string DisplayName => "AWS End User Messaging";

    public override string Icon => "pack://application:,,,/PelneRex.Client;component/EndUserMessaging/images/endusermessaging_logo.png";
    public override string ContactKeyName => "Phone Number";

    public override string ContactKeyPluralName => "Phone Numbers";

    public override string Category => Plugins.Globalization.Shared.Mobile;

    public override Type ObjectType => typeof(ChannelEndUserMessagingSMS);

    public override ISerializor CreateNewObjectInstance()
    {
        return new ChannelEndUserMessagingSMS();
    }

    protected override void OnCurrentChannelChanged()
    {
        try
        {
            if (this.CurrentChannel is not ChannelEndUserMessagingSMS channel)
            {
                return;
            }

            this.SecretKeyEditor.Password = channel.SecretKey.ClearTextPassword;
            this.SecretKeyEditor.UseSecret = channel.SecretKey.UseKeyVaultSecret;
            this.SecretKeyEditor.SecretText = channel.SecretKey.KeyVaultSecretName;
        }
        catch (Exception exception)
        {
            // Unlike the edit handlers, this method logs a failure and then rethrows it to the
            // caller instead of handling it as a UI error.
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    private void SecretKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            // Edits made while closing, or when no SMS channel is selected, are not copied to the
            // channel's SecretKey.
            if (this.CurrentChannel is ChannelEndUserMessagingSMS channel && !this.IsClosing)
            {
                channel.SecretKey.ClearTextPassword = this.SecretKeyEditor.Password;
            }
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    private void SecretKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            if (this.CurrentChannel is ChannelEndUserMessagingSMS channel && !this.IsClosing)
            {
                channel.SecretKey.UseKeyVaultSecret = this.SecretKeyEditor.UseSecret;
            }
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    private void SecretKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            if (this.CurrentChannel is ChannelEndUserMessagingSMS channel && !this.IsClosing)
            {
                channel.SecretKey.KeyVaultSecretName = this.SecretKeyEditor.SecretText;
            }
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    private void AmazonS3EcpButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // A missing access or secret key is thrown by the popup method and reaches the user
            // through HandleUIException.
            this.Control_ShowAmazonS3BucketFolderPopup();
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    private void CancelAmazonS3EcpFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            this.AmazonS3EcpPopup.IsOpen = false;
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    private void RetrieveAmazonS3EcpFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // Selection problems, such as no folder being chosen, are thrown as exceptions with a
            // message and handled here.
            this.Control_ChooseAmazonS3BucketFolder();
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    private void ClearAmazonS3EcpButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // Only a channel that is a ChannelPinpointSms is cleared; for any other type the click
            // does nothing.
            if (this.CurrentChannel is not ChannelPinpointSms chan)
            {
                return;
            }

            chan.AmazonS3BucketFolder = null;
            chan.AmazonS3BucketFolderId = null;
            chan.AmazonS3BucketRootFolder = null;
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    private void Control_ShowAmazonS3BucketFolderPopup()
    {
        try
        {
            // Validation runs before the popup opens, so missing credentials stop the flow while
            // the popup is still closed.
            this.ValidateAwsCredentials();
            this.AmazonS3EcpWaitOverlay.IsWaiting = true;
            this.AmazonS3EcpPopup.IsOpen = true;
            this.AmazonS3TreeFolders.ShowRecentItems = false;
            this.AmazonS3TreeFolders.ShowRecycleBin = false;
            this.AmazonS3TreeFolders.ShowUserFolder = false;
            // RunWorkerAsync throws on a busy worker. A second click during a load therefore
            // reuses the running load, whose completion also clears the overlay.
            if (!this._loadAmazonS3BucketFoldersBackgroundWorker.IsBusy)
            {
                this._loadAmazonS3BucketFoldersBackgroundWorker.RunWorkerAsync();
            }
        }
        catch (Exception)
        {
            // Resets the overlay for any failure after it was set, then rethrows so the click
            // handler reports the failure.
            this.AmazonS3EcpWaitOverlay.IsWaiting = false;
            throw;
        }
    }

    private void Control_ChooseAmazonS3BucketFolder()
    {
        if (this.CurrentChannel is not IChannelAmazonPinpoint chan)
        {
            return;
        }

        if (this.AmazonS3TreeFolders.ChosenStorageItem == null)
        {
            throw new Exception("Amazon S3 bucket folder must be selected");
        }

        // The chosen item must be a ContentManagementFolderItem; any other storage item type is
        // rejected with a message.
        var folder = this.AmazonS3TreeFolders.ChosenStorageItem;
        if (folder is not ContentManagementFolderItem contentManagementFolderItem)
        {
            throw new Exception("Please select Amazon S3 bucket folder");
        }

        // The folder's ConnectorID must resolve to an IContentManagementConnector in the session's
        // ContentManagementConnectors collection. A missing collection or item yields null, and
        // the selection is refused.
        var connector = this.PageHost.CurrentSession.GetObjectCollection(typeof(ContentManagementConnectors), false)?.GetSerializationCollectionItem(contentManagementFolderItem.ConnectorID) as IContentManagementConnector;
        if (connector == null)
        {
            throw new Exception("Please select valid Amazon S3 bucket folder");
        }

        // The folder is stored and the popup is closed before the root lookup, so the folder stays
        // set even when no matching root is found.
        chan.AmazonS3BucketFolder = new ContentManagementFolderSerializor(contentManagementFolderItem);
        this.AmazonS3EcpPopup.IsOpen = false;

        var connectorVm = this.AmazonS3TreeFolders.RootViewModel.Children
            .OfType<FolderViewModel>()
            .Where(c => c.StorageItem.IsExternal && c.StorageItem is ContentManagementConnectorRoot && c.ID == contentManagementFolderItem.ConnectorID)
            .FirstOrDefault();

        if (connectorVm == null)
        {
            return;
        }

        chan.AmazonS3BucketFolderId = connectorVm.StorageItem.ID.ToString();
        chan.AmazonS3BucketRootFolder = connectorVm.StorageItem as ContentManagementConnectorRoot;
        if (string.IsNullOrEmpty(chan?.AmazonS3BucketFolderId))
        {
            return;
        }

        // A non-empty id is parsed back to a Guid and the root is read again from the session,
        // replacing the tree's instance. A result that is not a ContentManagementConnectorRoot
        // leaves the field null.
        chan.AmazonS3BucketRootFolder = StorageItemHelper.GetFolder(this.PageHost.CurrentSession, Guid.Parse(chan.AmazonS3BucketFolderId)) as ContentManagementConnectorRoot;
    }

    private void ValidateAwsCredentials()
    {
        var message = new System.Text.StringBuilder(128);
        if (this.CurrentChannel is not ChannelEndUserMessagingSMS channel)
        {
            return;
        }

        // Both checks run before anything is thrown, so a channel missing both keys reports both
        // messages, one per line, in a single exception.
        if (string.IsNullOrWhiteSpace(channel.AccessKey))
        {
            message.AppendLine(Plugins.Validation.PluginValidationIssue.PleaseProvideAccountAccessKey());
        }

        // The secret key counts as provided only when its encrypted form is not blank; the
        // clear-text value is not checked.
        if (string.IsNullOrWhiteSpace(channel.SecretKey.EncryptedPassword))
        {
            message.AppendLine(Plugins.Validation.PluginValidationIssue.ProvideSecretKey());
        }

        if (message.Length == 0)
        {
            return;
        }

        throw new Exception(message.ToString());
    }

    private void LoadAmazonS3BucketFoldersBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            // The overlay is cleared first, so it goes away on error, cancellation and success
            // alike.
            this.AmazonS3EcpWaitOverlay.IsWaiting = false;
            // Error is checked before Result, because reading Result after a failed DoWork throws.
            if (e.Error != null)
            {
                throw new Exception("Failed to load root folders", e.Error);
            }

            // A cancelled run, or a result that is not an ObservableCollection<FolderStorageItem>,
            // leaves the tree unchanged.
            if (e.Cancelled || e.Result == null || e.Result is not ObservableCollection<FolderStorageItem> items)
            {
                return;
            }

            this.AmazonS3TreeFolders.InitialiseUserFolderDetails(this.PageHost.CurrentSession);
            this.AmazonS3TreeFolders.RootViewModel = new FolderViewModel(items, null);
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    /// <summary>
    /// Runs on a worker thread. Exceptions thrown here reach the completion handler as e.Error and
    /// do not reach the caller.
    /// </summary>
    private void LoadAmazonS3BucketFoldersBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // The refresh comes before the read, so GetRootFolders returns the refreshed set.
        StorageItemHelper.RefreshRootFolders(this.PageHost.CurrentSession);
        var folders = StorageItemHelper.GetRootFolders(this.PageHost.CurrentSession);
        // Connector roots whose TypeName is not the Amazon S3 connector are removed, and items
        // that are not connector roots stay. ToList takes a snapshot of the matches, so the
        // removals do not change the collection while it is being enumerated.
        foreach (var connector in folders.OfType<ContentManagementConnectorRoot>()
                                         .Where(x => x.TypeName != "PelneRex.Amazon.Shared.AmazonS3.AWSConnector").ToList())
        {
            folders.Remove(connector);
        }

        e.Result = folders;
    }
}
