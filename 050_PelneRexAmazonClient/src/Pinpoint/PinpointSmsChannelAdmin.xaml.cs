/*
 * Edits an SMS channel of type ChannelPinpointSms in a WPF designer. The secret key editor mirrors
 * the channel's SecretKey fields, and three popups let the user pick a Pinpoint application and
 * two Amazon S3 bucket folders. Each popup first checks that an access key and a secret key are
 * present, then opens behind a wait overlay while a BackgroundWorker loads data off the UI thread.
 * The application list comes from PinpointHelper using the channel's settings; the folder list
 * comes from the session's storage root folders, trimmed to Amazon S3 connector roots, and one
 * load fills both folder trees. Choosing an item in a popup writes it onto CurrentChannel, and the
 * clear buttons set those fields back to null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Amazon.Shared.Pinpoint;
using PelneRex.Amazon.Shared.Pinpoint.SMS;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

#nullable enable

namespace PelneRex.Amazon.Client.Pinpoint;

[PelneRex.Shared.Plugins.ResonancePlugin(
    "8358f57e-d672-48db-b0b8-eab63ab0c1f1",
    Title = "Amazon Pinpoint SMS",
    IsAdministrationRequired = false,
    Type = "ChannelAdminDesigner",
    XAMLFileName = "/PelneRex.Client;component/Pinpoint/PinpointSmsChannelAdmin.xaml",
    Icon = "pack://application:,,,/PelneRex.Client;component/Pinpoint/images/pinpoint_300x300.png")]
public partial class PinpointSmsChannelAdmin
{
    /// <summary>
    /// Loads the Pinpoint application list for the application popup; its IsBusy check keeps a
    /// second click from starting a second load.
    /// </summary>
    private readonly BackgroundWorker _loadPinpointApplicationsBackgroundWorker = new();
    /// <summary>
    /// One worker serves both S3 popups, so a single completed load fills both the ECP tree and the
    /// event tree.
    /// </summary>
    private readonly BackgroundWorker _loadAmazonS3BucketFoldersBackgroundWorker = new();

    public PinpointSmsChannelAdmin()
    {
        InitializeComponent();

        // Handlers are attached once, here. RunWorkerCompleted runs on the UI thread when
        // RunWorkerAsync is called from it, so the completion handlers may touch controls; DoWork
        // runs on a thread-pool thread and must not.
        _loadPinpointApplicationsBackgroundWorker.DoWork += LoadPinpointApplicationsBackgroundWorker_DoWork;
        _loadPinpointApplicationsBackgroundWorker.RunWorkerCompleted += LoadPinpointApplicationsBackgroundWorker_RunWorkerCompleted;
        
        _loadAmazonS3BucketFoldersBackgroundWorker.DoWork += LoadAmazonS3BucketFoldersBackgroundWorker_DoWork;
        _loadAmazonS3BucketFoldersBackgroundWorker.RunWorkerCompleted += LoadAmazonS3BucketFoldersBackgroundWorker_RunWorkerCompleted;
    }

    public override string DisplayName => "AWS End User Messaging";

    public override string Icon => "pack://application:,,,/PelneRex.Client;component/Pinpoint/images/pinpoint_300x300.png";

    public override string ContactKeyName => "Phone Number";

    public override string ContactKeyPluralName => "Phone Numbers";

    public override string Category => PelneRex.Plugins.Globalization.Shared.Mobile;

    public override Type ObjectType => typeof(ChannelPinpointSms);

    public override ISerializor CreateNewObjectInstance() => new ChannelPinpointSms();

    protected override void OnCurrentChannelChanged()
    {
        try
        {
            // For any other channel type, nothing is loaded and the editor keeps its previous
            // values.
            if (CurrentChannel is not ChannelPinpointSms pech)
                return;            

            SecretKeyEditor.Password = pech.SecretKey.ClearTextPassword;
            SecretKeyEditor.UseSecret = pech.SecretKey.UseKeyVaultSecret;
            SecretKeyEditor.SecretText = pech.SecretKey.KeyVaultSecretName;
            
            // Resolves both stored S3 root folders from their saved IDs so the bindings show them
            // without the user reopening a popup.
            InitializeSelectedAmazonS3BucketFolder();
        }
        catch (Exception e)
        {
            // Unlike the UI event handlers below, this logs the failure and rethrows it to the
            // caller rather than swallowing it.
            LoggerHelper.HandleException(e, "Business Error");

            throw;
        }
    }
    
    private List<PinpointApplicationInfo>? _pinpointApplications;
    public List<PinpointApplicationInfo>? PinpointApplications
    {
        get => _pinpointApplications;
        set
        {
            // Reference comparison: assigning the same list instance raises no change
            // notification, which is why the completion handler always builds a new list.
            if (_pinpointApplications == value)
                return;

            _pinpointApplications = value;

            RaisePropertyChanged(nameof(PinpointApplications));
        }
    }

    private PinpointApplicationInfo? _pinpointApplicationChosen;
    public PinpointApplicationInfo? PinpointApplicationChosen
    {
        get => _pinpointApplicationChosen;
        set
        {
            if (_pinpointApplicationChosen == value)
                return;

            _pinpointApplicationChosen = value;

            RaisePropertyChanged(nameof(PinpointApplicationChosen));
        }
    }

    private void SecretKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
    {
        try
        {     
            if (CurrentChannel is not ChannelPinpointSms pech)
                return;

            // Once IsClosing is set, editor changes are no longer written back to the channel.
            if (IsClosing)
                return;
            
            pech.SecretKey.ClearTextPassword = SecretKeyEditor.Password;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void SecretKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            if (CurrentChannel is not ChannelPinpointSms pech)
                return;

            if (IsClosing)
                return;
            
            pech.SecretKey.UseKeyVaultSecret = SecretKeyEditor.UseSecret;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void SecretKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            if (CurrentChannel is not ChannelPinpointSms pech)
                return;

            if (IsClosing)
                return;
            
            pech.SecretKey.KeyVaultSecretName = SecretKeyEditor.SecretText;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void PinpointApplicationButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            Control_ShowPinpointApplicationsPopup();
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void ClearPinpointApplicationButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {            
            if (CurrentChannel is not ChannelPinpointSms pech)
                return;

            // Clears the stored application on the channel as well as the popup's list and current
            // choice, so a later open starts empty.
            pech.PinpointApplication = null;
            PinpointApplications = null;
            PinpointApplicationChosen = null;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void CancelPinpointApplicationButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            PinpointApplicationsPopup.IsOpen = false;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void RetrievePinpointApplicationButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            if (CurrentChannel is not ChannelPinpointSms ecu)
                return;

            // With no choice made, the UserException is thrown before the popup is closed, so the
            // popup stays open and the user sees the message.
            ecu.PinpointApplication = PinpointApplicationChosen ?? throw new UserException("Please choose an Amazon Pinpoint application");
            
            PinpointApplicationsPopup.IsOpen = false;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void LoadPinpointApplicationsBackgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            // The overlay is cleared first so it never stays stuck on a cancelled, failed or empty
            // result.
            PinpointApplicationsWaitOverlay.IsWaiting = false;

            if (e.Cancelled)
                return;

            // Error is checked before Result because reading Result on a failed BackgroundWorker
            // throws; only the inner message reaches the user.
            if (e.Error != null)
                throw UserException.WithMessage(e.Error.Message);

            // A null or differently typed result leaves PinpointApplications at the null that the
            // popup set before the load started.
            if (e.Result is not IEnumerable<PinpointApplicationInfo> pinpointApplicationInfos)
                return;

            PinpointApplications = new List<PinpointApplicationInfo>(pinpointApplicationInfos);
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    /// <summary>
    /// The argument is whatever CopySerializorObject(false) returned in
    /// Control_ShowPinpointApplicationsPopup; the cast requires a ChannelPinpointSms, and any
    /// exception here arrives in the completion handler as e.Error.
    /// </summary>
    private static void LoadPinpointApplicationsBackgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
        => e.Result = PinpointHelper.GetAwsPinpointApplications((ChannelPinpointSms)e.Argument!);

    private void AmazonS3EcpButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            Control_ShowAmazonS3BucketFolderPopup();
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void CancelAmazonS3EcpFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            AmazonS3EcpPopup.IsOpen = false;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void RetrieveAmazonS3EcpFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            Control_ChooseAmazonS3BucketFolder();
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void ClearAmazonS3EcpButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {            
            if (CurrentChannel is not ChannelPinpointSms pech)
                return;

            // Resets all three ECP folder fields together, so the folder, its connector ID and its
            // resolved root never disagree.
            pech.AmazonS3BucketFolder = null;            
            pech.AmazonS3BucketFolderId = null;            
            pech.AmazonS3BucketRootFolder = null;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }
    
    private void CancelAmazonS3EventFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            AmazonS3EventPopup.IsOpen = false;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void RetrieveAmazonS3EventFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            Control_ChooseAmazonS3EventBucketFolder();
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }   
    
    private void AmazonS3EventButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            Control_ShowAmazonS3EventBucketFolderPopup();
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void ClearAmazonS3EventButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {           
            // The event folder fields belong to IChannelAmazonPinpointEvent, so this clear works
            // on any channel implementing that interface, not only ChannelPinpointSms.
            if (CurrentChannel is not IChannelAmazonPinpointEvent peu)
                return;

            peu.AmazonS3EventBucketFolder = null;            
            peu.AmazonS3EventBucketFolderId = null;            
            peu.AmazonS3EventBucketRootFolder = null;
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void LoadAmazonS3BucketFoldersBackgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            // Both overlays are cleared because either popup may be waiting on this shared worker.
            AmazonS3EcpWaitOverlay.IsWaiting = false;
            AmazonS3EventWaitOverlay.IsWaiting = false;

            if (e.Error != null)
                throw new UserException("Failed to load root folders", e.Error);

            // Cancelled is tested before Result, and the || short-circuits, because reading Result
            // on a cancelled BackgroundWorker throws; a result that is not an
            // ObservableCollection<FolderStorageItem> is ignored.
            if (e.Cancelled || e.Result == null || e.Result is not ObservableCollection<FolderStorageItem> folders)
                return;

            // Both trees get their own FolderViewModel over the same folders collection, so a load
            // started from either popup also refreshes the other.
            AmazonS3TreeFolders.InitialiseUserFolderDetails(PageHost.CurrentSession);
            AmazonS3TreeFolders.RootViewModel = new FolderViewModel(folders, null);

            AmazonS3EventTreeFolders.InitialiseUserFolderDetails(PageHost.CurrentSession);
            AmazonS3EventTreeFolders.RootViewModel = new FolderViewModel(folders, null);
        }
        catch (Exception s)
        {
            AppMessageExceptionHandler.HandleUIException(s, "UI Policy");
        }
    }

    private void LoadAmazonS3BucketFoldersBackgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
    {
        // Runs on the worker thread: the root folders are refreshed, then read, using the page's
        // current session.
        StorageItemHelper.RefreshRootFolders(PageHost.CurrentSession);

        var storageCollection = StorageItemHelper.GetRootFolders(PageHost.CurrentSession);

        // Only connector roots of a different connector type are removed; items that are not
        // ContentManagementConnectorRoot stay. ToList takes a snapshot first, because removing
        // from the collection while enumerating it would throw.
        foreach (var storage in storageCollection.OfType<ContentManagementConnectorRoot>().Where(x => x.TypeName != "PelneRex.Amazon.Shared.AmazonS3.AWSConnector").ToList()) 
            storageCollection.Remove(storage);

        // The completion handler only uses this value if it is an
        // ObservableCollection<FolderStorageItem>.
        e.Result = storageCollection;
    }

    /// <summary>
    /// The show pinpoint application popup.
    /// </summary> 
    private void Control_ShowPinpointApplicationsPopup()
    {
        try
        {
            // Missing credentials raise a UserException here, before the popup opens or any load
            // starts.
            ValidateAwsCredentials();

            if (CurrentChannel is not ChannelPinpointSms ecu)
                return;

            // Empties the list and choice so entries from an earlier load are not shown while the
            // new one runs.
            PinpointApplications = null;
            PinpointApplicationChosen = null;

            PinpointApplicationsWaitOverlay.IsWaiting = true;

            PinpointApplicationsPopup.IsOpen = true;

            // If a load is already running, the popup still opens with the overlay on; that load's
            // completion clears the overlay and fills the list.
            if (_loadPinpointApplicationsBackgroundWorker.IsBusy)
                return;

            // The worker receives the object returned by CopySerializorObject(false), not
            // CurrentChannel itself.
            _loadPinpointApplicationsBackgroundWorker.RunWorkerAsync(ecu.CopySerializorObject(false));
        }
        catch (Exception)
        {
            // Turns the overlay off so a failure here does not leave the popup blocked, then lets
            // the button handler report the error.
            PinpointApplicationsWaitOverlay.IsWaiting = false;

            throw;
        }
    }

    /// <summary>
    /// The show amazon s3 bucket folder popup.
    /// </summary>  
    private void Control_ShowAmazonS3BucketFolderPopup()
    {
        try
        {
            ValidateAwsCredentials();

            AmazonS3EcpWaitOverlay.IsWaiting = true;
            AmazonS3EcpPopup.IsOpen = true;
            AmazonS3TreeFolders.ShowRecentItems = false;
            AmazonS3TreeFolders.ShowRecycleBin = false;
            AmazonS3TreeFolders.ShowUserFolder = false;

            // As with the application popup, a running load is reused: its completion fills this
            // tree and clears this overlay.
            if (_loadAmazonS3BucketFoldersBackgroundWorker.IsBusy)
                return;

            _loadAmazonS3BucketFoldersBackgroundWorker.RunWorkerAsync();
        }
        catch (Exception)
        {
            AmazonS3EcpWaitOverlay.IsWaiting = false;

            throw;
        }
    }

    /// <summary>
    /// The choose amazon s3 bucket folder.
    /// </summary> 
    [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
    [SuppressMessage("ReSharper", "EventExceptionNotDocumented")]
    private void Control_ChooseAmazonS3BucketFolder()
    {
        // Checks run in order: a chosen item, a folder item, then a connector in the session's
        // ContentManagementConnectors collection with the folder's ConnectorID; the first failure
        // throws a UserException and leaves the popup open.
        if (CurrentChannel is not IChannelAmazonPinpoint pai)
            return;

        if (AmazonS3TreeFolders.ChosenStorageItem == null)
            throw new UserException("Amazon S3 bucket folder must be selected");

        if (AmazonS3TreeFolders.ChosenStorageItem is not ContentManagementFolderItem folder)
            throw new UserException("Please select Amazon S3 bucket folder");

        if (PageHost.CurrentSession.GetObjectCollection(typeof(ContentManagementConnectors), false)?.GetSerializationCollectionItem(folder.ConnectorID) is not IContentManagementConnector _)
            throw new UserException("Please select valid Amazon S3 bucket folder");

        // The folder is stored and the popup closed before the connector root lookup below, so the
        // folder is kept even if no matching root is found.
        pai.AmazonS3BucketFolder = new ContentManagementFolderSerializor(folder);
        
        AmazonS3EcpPopup.IsOpen = false;

        // Finds the top-level tree node for the folder's connector: it must be external, a
        // ContentManagementConnectorRoot, and have ID equal to ConnectorID.
        var amazonS3Folders = AmazonS3TreeFolders.RootViewModel.Children.OfType<FolderViewModel>()
                                                 .Where(
                                                        c => c.StorageItem.IsExternal &&
                                                        c.StorageItem is ContentManagementConnectorRoot &&
                                                        c.ID == folder.ConnectorID
                                                       )
                                                 .FirstOrDefault();

        // With no matching root node, the previous AmazonS3BucketFolderId and
        // AmazonS3BucketRootFolder are left unchanged.
        if (amazonS3Folders == null)
            return;

        pai.AmazonS3BucketFolderId = amazonS3Folders.StorageItem.ID.ToString();
        pai.AmazonS3BucketRootFolder = amazonS3Folders.StorageItem as ContentManagementConnectorRoot;

        if (string.IsNullOrEmpty(pai?.AmazonS3BucketFolderId))
            return;

        // Replaces the root taken from the tree with the one StorageItemHelper.GetFolder returns
        // for the same ID; if that is not a ContentManagementConnectorRoot, the as cast stores
        // null. Guid.Parse throws FormatException if the ID text is not a GUID.
        pai.AmazonS3BucketRootFolder = StorageItemHelper.GetFolder(PageHost.CurrentSession, Guid.Parse(pai.AmazonS3BucketFolderId)) as ContentManagementConnectorRoot;        
    }

    /// <summary>
    /// The show amazon s3 event bucket folder popup.
    /// </summary> 
    private void Control_ShowAmazonS3EventBucketFolderPopup()
    {
        try
        {
            ValidateAwsCredentials();
            
            AmazonS3EventWaitOverlay.IsWaiting = true;
            AmazonS3EventPopup.IsOpen = true;
            AmazonS3EventTreeFolders.ShowRecentItems = false;
            AmazonS3EventTreeFolders.ShowRecycleBin = false;
            AmazonS3EventTreeFolders.ShowUserFolder = false;

            if (_loadAmazonS3BucketFoldersBackgroundWorker.IsBusy)
                return;

            _loadAmazonS3BucketFoldersBackgroundWorker.RunWorkerAsync();
        }
        catch (Exception)
        {
            AmazonS3EventWaitOverlay.IsWaiting = false;

            throw;
        }
    }

    /// <summary>
    /// The choose amazon s3 event bucket folder.
    /// </summary> 
    [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
    [SuppressMessage("ReSharper", "EventExceptionNotDocumented")]
    private void Control_ChooseAmazonS3EventBucketFolder()
    {
        if (CurrentChannel is not IChannelAmazonPinpointEvent paiu)
            return;

        if (AmazonS3EventTreeFolders.ChosenStorageItem == null)
            throw new UserException("Amazon S3 event bucket folder must be selected");

        // Same checks and order as Control_ChooseAmazonS3BucketFolder, applied to the event tree
        // and the event folder fields.
        if (AmazonS3EventTreeFolders.ChosenStorageItem is not ContentManagementFolderItem folder)
            throw new UserException("Please select Amazon S3 event bucket folder");

        if (PageHost.CurrentSession.GetObjectCollection(typeof(ContentManagementConnectors), false)?.GetSerializationCollectionItem(folder.ConnectorID) is not IContentManagementConnector _)
            throw new UserException("Please select valid Amazon S3 event bucket folder");

        paiu.AmazonS3EventBucketFolder = new ContentManagementFolderSerializor(folder);

        AmazonS3EventPopup.IsOpen = false;

        var amazonS3Folders = AmazonS3EventTreeFolders.RootViewModel.Children.OfType<FolderViewModel>()
                                                      .Where(
                                                             c => c.StorageItem.IsExternal &&
                                                             c.StorageItem is ContentManagementConnectorRoot &&
                                                             c.ID == folder.ConnectorID
                                                            )
                                                      .FirstOrDefault();

        if (amazonS3Folders == null)
            return;

        // If no root node matched above, these event fields keep their earlier values while
        // AmazonS3EventBucketFolder has already changed.
        paiu.AmazonS3EventBucketFolderId = amazonS3Folders.StorageItem.ID.ToString();
        paiu.AmazonS3EventBucketRootFolder = amazonS3Folders.StorageItem as ContentManagementConnectorRoot;

        if (string.IsNullOrEmpty(paiu.AmazonS3EventBucketFolderId))
            return;

        paiu.AmazonS3EventBucketRootFolder = StorageItemHelper.GetFolder(PageHost.CurrentSession, Guid.Parse(paiu.AmazonS3EventBucketFolderId)) as ContentManagementConnectorRoot;        
    }   
    
    private void ValidateAwsCredentials()
    {
        // Collects every missing item so one message reports both at once: with an empty access
        // key and an empty encrypted secret key, the UserException text has two lines.
        var resultIssues = new StringBuilder(128);

        // For a channel that is not ChannelPinpointSms, no check is made and the popup proceeds.
        if (CurrentChannel is not ChannelPinpointSms pech)
            return;

        if (string.IsNullOrWhiteSpace(pech.AccessKey))
            resultIssues.AppendLine(PluginValidationIssue.PleaseProvideAccountAccessKey());

        // The encrypted form of the secret key is tested here; the key vault fields are not
        // examined.
        if (string.IsNullOrWhiteSpace(pech.SecretKey.EncryptedPassword))
            resultIssues.AppendLine(PluginValidationIssue.ProvideSecretKey());
        
        if (resultIssues.Length == 0)
            return;

        throw new UserException(resultIssues.ToString());
    }
    
    private void InitializeSelectedAmazonS3BucketFolder()
    {
        if (CurrentChannel is not IChannelAmazonPinpointEvent channelEvents)
            return;

        // Both IDs must be present; if either is blank, neither root folder is resolved.
        if (string.IsNullOrWhiteSpace(channelEvents.AmazonS3BucketFolderId))
            return;

        if (string.IsNullOrWhiteSpace(channelEvents.AmazonS3EventBucketFolderId))
            return;

        // Guid.Parse throws FormatException on an ID that is not a GUID, and
        // OnCurrentChannelChanged then logs and rethrows it. A lookup that yields something other
        // than a ContentManagementConnectorRoot stores null.
        channelEvents.AmazonS3BucketRootFolder = StorageItemHelper.GetFolder(PageHost.CurrentSession, Guid.Parse(channelEvents.AmazonS3BucketFolderId)) as ContentManagementConnectorRoot;
        channelEvents.AmazonS3EventBucketRootFolder = StorageItemHelper.GetFolder(PageHost.CurrentSession, Guid.Parse(channelEvents.AmazonS3EventBucketFolderId)) as ContentManagementConnectorRoot;
    }
}
