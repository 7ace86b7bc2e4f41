/*
 * Lets a user edit a Facebook audience channel: the client secret, the OAuth access token with its
 * ad accounts and pages, US state limited-data-use entries, and an external folder for data files.
 * The channel being edited comes from CurrentChannel (the secret push reads DataContext), and the
 * XAML routes editor events, commands and button clicks to the handlers here. Token exchange runs
 * on one BackgroundWorker. Its DoWork fills a RequestAction that RunWorkerCompleted applies back
 * to the channel on the UI thread. Folder browsing uses a second worker, which loads root folders
 * for a popup tree before the user picks a folder.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ClientFramework;
using ClientFramework.Execution;
using ClientFramework.Helpers;
using ClientFramework.ViewModels;
using Newtonsoft.Json;
using Plugins.Exceptions;
using Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using Telerik.Windows.Controls;
using ClientStorageItemHelper = ClientFramework.Storage.StorageItemHelper;

/// <summary>
/// Interaction logic for FacebookAudienceChannelAdmin.xaml.
/// </summary>
[ResonancePlugin("113CBCB5-D699-4E80-8367-5B72732D2064", TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookAudienceChannelAdmin", DescriptionKey = "PelneRex.Plugins.Globalization.Shared.FacebookAudience", IsAdministrationRequired = false, Type = "ChannelAdminDesigner", XAMLFileName = "/PelneRex.Client;component/FacebookAudienceChannelAdmin.xaml", Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png", IsDocumentDatabaseEnabled = true)]
[SuppressMessage("Design", "CA1001:Potentially missing Dispose implementation", Justification = "Is done in Unloaded event")]
public partial class FacebookAudienceChannelAdmin
{
    /// <summary>
    /// Maps each CustomerFileSource value to its localized display text, one entry per source, for
    /// use as binding data.
    /// </summary>
    public static readonly Dictionary<CustomerFileSource, string> CustomerFileSources = new Dictionary<CustomerFileSource, string>
        {
            { CustomerFileSource.UserProvidedOnly, Plugins.Globalization.Shared.UserProvidedOnly },
            { CustomerFileSource.PartnerProvidedOnly, Plugins.Globalization.Shared.PartnerProvidedOnly },
            { CustomerFileSource.BothUserandPartnerProvided, Plugins.Globalization.Shared.BothUserPartnerProvided },
        };

    /// <summary>
    /// Runs the access-token exchange off the UI thread. DoWork builds the RequestAction result and
    /// RunWorkerCompleted applies it to the channel.
    /// </summary>
    private readonly BackgroundWorker _facebookBackgroundWorker;

    /// <summary>
    /// Captured when the verification URL box loads, so that authorize, reset and a completed token
    /// exchange can clear it. It stays null until then, and every use checks for that.
    /// </summary>
    private TextBox _verificationUrlTextBox;

    /// <summary>
    /// Backing field for IsBusy. It is true while a token exchange is running.
    /// </summary>
    private bool _isBusy;

    /// <summary>
    /// Loads the content-management root folders for the external-folder popup. Its completed
    /// handler always turns off the wait overlay.
    /// </summary>
    private readonly BackgroundWorker _loadDataFileRootFoldersWorker;

    /// <summary>
    /// Each worker's handlers are attached once here, so both workers can be started again and
    /// again for the life of the control.
    /// </summary>
    public FacebookAudienceChannelAdmin()
    {
        InitializeComponent();
        this._facebookBackgroundWorker = new BackgroundWorker();
        this._facebookBackgroundWorker.WorkerSupportsCancellation = true;
        this._facebookBackgroundWorker.DoWork += this.FacebookBackgroundWorker_DoWork;
        this._facebookBackgroundWorker.RunWorkerCompleted += this.FacebookBackgroundWorker_RunWorkerCompleted;
        this._loadDataFileRootFoldersWorker = new BackgroundWorker();
        this._loadDataFileRootFoldersWorker.DoWork += this.LoadDataFileRootFoldersWorker_DoWork;
        this._loadDataFileRootFoldersWorker.RunWorkerCompleted += this.LoadDataFileRootFoldersWorker_RunWorkerCompleted;
    }

    /// <summary>
    /// Raises a property change on every set, so bindings see both the start and the end of a token
    /// exchange.
    /// </summary>
    public bool IsBusy
    {
        get
        {
            return this._isBusy;
        }

        set
        {
            this._isBusy = value;
            this.RaisePropertyChanged(nameof(this.IsBusy));
        }
    }

    /// <summary>
    /// Builds a new dictionary on each read, pairing each supported ApiVersion with its short
    /// label, newest first.
    /// </summary>
    public Dictionary<ApiVersion, string> ApiVersions
    {
        get
        {
            return new Dictionary<ApiVersion, string>
            {
            { ApiVersion.V24, "v24" },
            { ApiVersion.V23, "v23" },
            { ApiVersion.V22, "v22" }
            };
        }
    }

    public override string DisplayName
    {
        get { return Plugins.Globalization.Shared.FacebookAudienceName; }
    }

    public override string Icon
    {
        get { return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png"; }
    }

    /// <summary>
    /// Any failure while constructing a new channel is wrapped in FacebookPelneRexException, so the
    /// caller gets the Facebook-specific creation error.
    /// </summary>
    public override ISerializor CreateNewObjectInstance()
    {
        try
        {
            return new ChannelFacebookAudience();
        }
        catch (Exception ex)
        {
            throw FacebookPelneRexException.FailedToCreateANewFacebookAudienceChannelObject(ex);
        }
    }

    public override Type ObjectType
    {
        get
        {
            return typeof(ChannelFacebookAudience);
        }
    }

    public override string Category
    {
        get
        {
            return Plugins.Globalization.Shared.DataOnboarding;
        }
    }

    /// <summary>
    /// Runs when the edited channel switches. Channels of other types are ignored. For a Facebook
    /// audience channel it pushes the stored secret into the editor and resolves the saved external
    /// folder.
    /// </summary>
    protected override void OnCurrentChannelChanged()
    {
        try
        {
            var channel = this.CurrentChannel as ChannelFacebookAudience;

            if (channel == null)
            {
                return;
            }

            this.SetAppSecret();

            // setup selected external folder
            this.TrySetupSelectedDataFileExternalFolder(channel);
        }
        catch (Exception ex)
        {
            // Errors are shown through the UI exception handler and not rethrown, so a broken
            // secret template or folder lookup does not stop the channel from switching.
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Loading the control pushes the secret again, because the secret editor may not have existed
    /// yet when the channel was first set.
    /// </summary>
    private void FacebookAudienceChannelAdmin_OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            this.SetAppSecret();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// This handler and the next two copy editor changes back into the channel's ClientSecret,
    /// which is the reverse of SetAppSecret. While IsClosing is true, no write-back happens.
    /// </summary>
    private void ClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            var channel = this.CurrentChannel as ChannelFacebookAudience;

            if (channel != null && this.IsClosing == false)
            {
                var keyVaultSecretEditor = sender as ClientFramework.Controls.KeyVaultSecretEditor;

                if (keyVaultSecretEditor != null)
                {
                    channel.ClientSecret.ClearTextPassword = keyVaultSecretEditor.Password;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Mirrors the editor's key-vault toggle into ClientSecret.UseKeyVaultSecret.
    /// </summary>
    private void ClientSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            var channel = this.CurrentChannel as ChannelFacebookAudience;

            if (channel != null && this.IsClosing == false)
            {
                var keyVaultSecretEditor = sender as ClientFramework.Controls.KeyVaultSecretEditor;

                if (keyVaultSecretEditor != null)
                {
                    channel.ClientSecret.UseKeyVaultSecret = keyVaultSecretEditor.UseSecret;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Mirrors the editor's key-vault secret name into ClientSecret.KeyVaultSecretName.
    /// </summary>
    private void ClientSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            var channel = this.CurrentChannel as ChannelFacebookAudience;

            if (channel != null && this.IsClosing == false)
            {
                var keyVaultSecretEditor = sender as ClientFramework.Controls.KeyVaultSecretEditor;

                if (keyVaultSecretEditor != null)
                {
                    channel.ClientSecret.KeyVaultSecretName = keyVaultSecretEditor.SecretText;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Starts the token exchange from the URL the user pasted.
    /// </summary>
    private void GetAccessTokenButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var channel = this.CurrentChannel as ChannelFacebookAudience;

            if (channel == null)
            {
                return;
            }

            // A click while an exchange is still running is ignored, not queued. Calling
            // RunWorkerAsync on a busy BackgroundWorker would throw.
            if (!this._facebookBackgroundWorker.IsBusy)
            {
                // The worker gets the object returned by CopySerializorObject plus the current
                // VerificationURL. Its results are applied to the live channel only in
                // RunWorkerCompleted, after an ID match.
                RequestAction obj = new RequestAction { ActionType = RequestActionType.GetLongTermToken, FacebookChannel = channel.CopySerializorObject(), VerificationUrl = channel.VerificationURL };
                this._facebookBackgroundWorker.RunWorkerAsync(obj);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// The box is captured only while a Facebook audience channel is current. A later Loaded event
    /// replaces the earlier reference.
    /// </summary>
    private void VerificationUrlTextBox_OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            if (this.CurrentChannel is ChannelFacebookAudience)
            {
                var textBox = sender as TextBox;

                if (textBox != null)
                {
                    this._verificationUrlTextBox = textBox;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    #region Helpers

    /// <summary>
    /// Finds the KeyVaultSecretEditor inside the properties template and loads the channel's
    /// ClientSecret values into it. This reads DataContext, not CurrentChannel.
    /// </summary>
    private void SetAppSecret()
    {
        try
        {
            var channel = this.DataContext as ChannelFacebookAudience;

            if (channel != null)
            {
                var ccPresenter = FacebookClientHelper.FindVisualChild<ContentPresenter>(this.PropertiesContentControl);

                // If the template has no ContentPresenter yet, the method returns quietly. A later
                // OnLoaded or channel change tries again.
                if (ccPresenter == null)
                {
                    return;
                }

                var clientSecretEditor = (ClientFramework.Controls.KeyVaultSecretEditor)ccPresenter.ContentTemplate.FindName("ClientSecretEditor", ccPresenter);

                if (clientSecretEditor != null)
                {
                    clientSecretEditor.Password = channel.ClientSecret.ClearTextPassword;
                    clientSecretEditor.UseSecret = channel.ClientSecret.UseKeyVaultSecret;
                    clientSecretEditor.SecretText = channel.ClientSecret.KeyVaultSecretName;
                }
            }
        }
        catch (Exception ex)
        {
            // The error is logged and rethrown, and each caller reports it through its own UI
            // handler.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #endregion

    #region Commands

    /// <summary>
    /// Enables the Facebook and list commands only while a Facebook audience channel is current. In
    /// every other case e.CanExecute stays as it was, and other commands are left for other
    /// bindings.
    /// </summary>
    private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        if (!(this.CurrentChannel is ChannelFacebookAudience))
        {
            return;
        }

        if (e.Command == FacebookCommands.AuthorizeCommand ||
            e.Command == FacebookCommands.ResetAuthorizationCommand ||
            e.Command == FacebookCommands.CopyAuthorizationUrlCommand)
        {
            e.CanExecute = true;
        }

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
    /// Handles authorize, reset, copy URL and the add/remove commands for limited-data-use states.
    /// Any exception, including the credential checks, ends up in the UI exception handler.
    /// </summary>
    private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        try
        {
            var channel = this.CurrentChannel as ChannelFacebookAudience;

            if (channel == null)
            {
                return;
            }

            if (e.Command == FacebookCommands.AuthorizeCommand)
            {
                // Authorization needs valid credentials. CredentialIssue supplies the text shown
                // to the user when they are missing.
                if (!channel.IsAuthorizationAllowed)
                {
                    throw FacebookUserException.WithMessage(channel.CredentialIssue());
                }

                FacebookClientHelper.AuthorizeFacebook(channel);

                // After authorizing, the verification URL box is cleared so the user can paste the
                // fresh redirect URL.
                if (this._verificationUrlTextBox != null)
                {
                    this._verificationUrlTextBox.Text = string.Empty;
                }
            }

            if (e.Command == FacebookCommands.ResetAuthorizationCommand)
            {
                channel.ResetAuthorization();

                if (this._verificationUrlTextBox != null)
                {
                    this._verificationUrlTextBox.Text = string.Empty;
                }
            }

            // Copies the authentication URL so it can be opened elsewhere. The flags set below put
            // the next token exchange on the offline path in DoWork.
            if (e.Command == FacebookCommands.CopyAuthorizationUrlCommand)
            {
                if (!channel.IsAuthorizationAllowed)
                {
                    throw FacebookUserException.WithMessage(channel.CredentialIssue());
                }

                Clipboard.SetText(channel.GetAuthenticationUrl());

                UIHelper.SetStatusBarText(Plugins.Globalization.Shared.AuthorizationURLCopiedToClipboard);

                channel.IsRequestingAccessToken = true;
                channel.IsOfflineAuthentication = true;
                channel.RequiresSaveChannel = true;
            }

            if (e.Command == ResonanceCommands.AddNewItem)
            {
                // The collection is created on first add, so a channel without entries starts a
                // new list.
                channel.LimitedDataUseUsStates ??= new ObservableCollection<LimitedDataUseUsState>();
                channel.LimitedDataUseUsStates.Add(new LimitedDataUseUsState());
            }
            else if (e.Command == ResonanceCommands.RemoveItem)
            {
                // Only a LimitedDataUseUsState passed as the command parameter is removed. Any
                // other parameter does nothing, and so does a null list.
                if (e.Parameter is LimitedDataUseUsState comment)
                {
                    channel.LimitedDataUseUsStates?.Remove(comment);
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    #endregion

    #region Facebook Background Thread

    /// <summary>
    /// When a control inside a list row gets focus, the row that contains it is selected.
    /// </summary>
    private void Control_GotFocus(object sender, RoutedEventArgs e)
    {
        try
        {
            if (e.OriginalSource is FrameworkElement frameworkElement)
            {
                UIHelper.SelectListRow(frameworkElement);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Runs on the worker thread. It exchanges the token from the verification URL and collects ad
    /// accounts, either directly (online) or through server-side jobs (offline).
    /// </summary>
    private void FacebookBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        try
        {
            this.IsBusy = true;

            if (e.Argument is not RequestAction requestAction)
            {
                return;
            }

            if (requestAction.FacebookChannel is ChannelFacebookAudience channelFacebook)
            {
                // The result is set before any call that can throw, so the catch block can attach
                // a parsed Facebook error to this RequestAction.
                e.Result = requestAction;

                // extract token
                var accessToken = FacebookConnection.GetTokenFromUrl(requestAction.VerificationUrl);

                // do online oauth
                if (channelFacebook.IsOfflineAuthentication == false && string.IsNullOrWhiteSpace(accessToken) == false)
                {
                    string longTermToken = channelFacebook.GetLongTermToken(accessToken);

                    requestAction.Result.LongTermToken = longTermToken;

                    channelFacebook.SetLongTermToken(longTermToken);

                    // get adaccounts
                    channelFacebook.GetAdAccounts();

                    requestAction.Result.AdAccounts = channelFacebook.AdAccounts;

                    // Get Pages
                    channelFacebook.GetAdminPages();

                    return;
                }

                // Online mode with no token in the URL cannot go on, so the failure goes back as a
                // message and not as an exception.
                if (channelFacebook.IsOfflineAuthentication == false)
                {
                    requestAction.ErrorMessage = Plugins.Globalization.Shared.CannotConnectToFacebook;
                    return;
                }

                // do offline oauth and all request that required access token
                var result = ClientJobHelper.PerformOfflineConfiguration(this.PageHost.CurrentSession, channelFacebook.ID, requestAction.ActionType.ToString(), accessToken, channelFacebook.Name);

                if (string.IsNullOrEmpty(result.ErrorMessage) == false)
                {
                    requestAction.ErrorMessage = result.ErrorMessage;
                    return;
                }

                requestAction.Result.LongTermToken = result.ResultBody;

                // The second job reuses the long-term token to list ad accounts. Its body is JSON
                // for a List<AdAccountData> and is parsed only when it is not empty.
                result = ClientJobHelper.PerformOfflineConfiguration(this.PageHost.CurrentSession, channelFacebook.ID, RequestActionType.GetAdAccounts.ToString(), requestAction.Result.LongTermToken, channelFacebook.Name);

                if (string.IsNullOrEmpty(result.ErrorMessage) == false)
                {
                    requestAction.ErrorMessage = result.ErrorMessage;
                    return;
                }

                if (string.IsNullOrEmpty(result.ResultBody) == false)
                {
                    requestAction.Result.AdAccounts = JsonConvert.DeserializeObject<List<AdAccountData>>(result.ResultBody);
                }

                // The pages job is run with the same token. Its result is not read.
                ClientJobHelper.PerformOfflineConfiguration(this.PageHost.CurrentSession, channelFacebook.ID, RequestActionType.GetFacebookPages.ToString(), requestAction.Result.LongTermToken, channelFacebook.Name);
            }
        }
        catch (Exception error)
        {
            // If the message parses as a Facebook error and the RequestAction is already in
            // e.Result, the display text (or the raw message when that text is empty) is kept as
            // ErrorMessage. Otherwise the exception itself becomes the result.
            var serverError = new FacebookError();

            if (serverError.ParseError(error.Message) && e.Result is RequestAction serverRequestAction)
            {
                if (!string.IsNullOrEmpty(serverError.GetDisplayError()))
                {
                    serverRequestAction.ErrorMessage = serverError.GetDisplayError();
                }
                else
                {
                    serverRequestAction.ErrorMessage = error.Message;
                }
            }
            else
            {
                e.Result = error;
            }
        }
    }

    /// <summary>
    /// Runs on the UI thread. It turns failures into user messages and applies a successful token
    /// exchange to the current channel.
    /// </summary>
    private void FacebookBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            if (e.Result is Exception exception)
            {
                // Two known exception messages from a malformed verification URL are shown as one
                // friendly "invalid URL" error. Any other exception is rethrown as it is.
                if (string.Equals(exception.Message, "This operation is not supported for a relative URI.", StringComparison.InvariantCultureIgnoreCase) ||
                    string.Equals(exception.Message, "Invalid verification URL", StringComparison.InvariantCultureIgnoreCase))
                {
                    throw FacebookUserException.TheVerificationUrlYouHaveEnteredIsNotValid();
                }

                throw exception;
            }

            if (this.CurrentChannel is ChannelFacebookAudience channel)
            {
                if (e.Result is RequestAction requestAction)
                {
                    if (!string.IsNullOrEmpty(requestAction.ErrorMessage))
                    {
                        throw FacebookUserException.WithMessage(requestAction.ErrorMessage);
                    }

                    // Results are applied only when the request came from a channel with the same
                    // ID as the current one, so switching channels during the exchange does not
                    // overwrite another channel.
                    if (requestAction.ActionType == RequestActionType.GetLongTermToken && requestAction.FacebookChannel?.ID == channel.ID)
                    {
                        channel.SetLongTermToken(requestAction.Result.LongTermToken);
                        channel.AdAccounts = requestAction.Result.AdAccounts;
                        channel.IsRequestingAccessToken = false;
                        // The pending-token and save flags set by the copy-URL command are reset
                        // once the token has been stored.
                        channel.RequiresSaveChannel = false;

                        // The new AdAccounts list replaces the old objects, so the saved
                        // AdAccountId is looked up again to reselect the matching account. If none
                        // matches, AdAccount is left as it was.
                        if (channel.AdAccountId != null)
                        {
                            AdAccountData selectedAdAccount = channel.AdAccounts.FirstOrDefault(rec => rec.AccountID == channel.AdAccountId);

                            if (selectedAdAccount != null)
                            {
                                channel.AdAccount = selectedAdAccount;
                            }
                        }

                        if (this._verificationUrlTextBox != null)
                        {
                            this._verificationUrlTextBox.Text = string.Empty;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Errors raised above, including the rethrown worker exception and user messages, are
            // shown here. The finally block still clears IsBusy.
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // finish process
            this.IsBusy = false;
        }
    }

    #endregion

    #region External Folder

    private void DataFileExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            this.Control_ShowDataFileExternalFolderPopup();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Removes the folder choice by clearing the folder, its root ID and the resolved root
    /// together.
    /// </summary>
    private void ClearDataFileExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            var channel = this.CurrentChannel as ChannelFacebookAudience;

            if (channel == null)
            {
                return;
            }

            channel.DataFileExternalFolder = null;
            channel.DataFileExternalFolderId = null;
            channel.DataFileExternalRootFolder = null;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void RetrieveDataFileExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            this.Control_ChooseDataFileExternalFolder();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void CancelDataFileExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            this.DataFileExternalFolderPopup.IsOpen = false;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Opens the folder picker with a wait overlay, hides the recent, recycle-bin and user nodes,
    /// and loads the root folders in the background.
    /// </summary>
    private void Control_ShowDataFileExternalFolderPopup()
    {
        try
        {
            this.DataFileFoldersWaitOverlay.IsWaiting = true;

            this.DataFileExternalFolderPopup.IsOpen = true;

            this.DataFileTreeFolders.ShowRecentItems = false;
            this.DataFileTreeFolders.ShowRecycleBin = false;
            this.DataFileTreeFolders.ShowUserFolder = false;

            this._loadDataFileRootFoldersWorker.RunWorkerAsync();
        }
        catch (Exception)
        {
            // If starting the load throws, for example because the worker is still busy, the
            // overlay is turned off before the error is passed on, so the picker is not left
            // waiting forever.
            this.DataFileFoldersWaitOverlay.IsWaiting = false;

            throw;
        }
    }

    /// <summary>
    /// Stores the folder chosen in the tree and records its connector root, then refreshes the
    /// display name.
    /// </summary>
    private void Control_ChooseDataFileExternalFolder()
    {
        var channel = this.CurrentChannel as ChannelFacebookAudience;

        if (channel == null)
        {
            return;
        }

        // Nothing chosen and a chosen item that is not a ContentManagementFolderItem each give a
        // different user message.
        if (this.DataFileTreeFolders.ChosenStorageItem == null)
        {
            throw new FacebookUserException("Data files external folder must be selected");
        }

        var dataFileLink = this.DataFileTreeFolders.ChosenStorageItem;

        var folder = dataFileLink as ContentManagementFolderItem;

        if (folder == null)
        {
            throw new FacebookUserException("Please select data files external folder");
        }
        else
        {
            channel.DataFileExternalFolder = new ContentManagementFolderSerializor(folder);
        }

        this.DataFileExternalFolderPopup.IsOpen = false;

        // Finds the top-level external connector root whose ID equals the folder's ConnectorID.
        // Only the root's own children are searched.
        var externalFolder = this.DataFileTreeFolders.RootViewModel.Children.OfType<FolderViewModel>().Where(c => c.FolderStorageItem.IsExternal && c.FolderStorageItem is ContentManagementConnectorRoot && c.ID == folder.ConnectorID).FirstOrDefault();

        // If no root matches, the folder is still stored but the root ID and the display name are
        // not updated.
        if (externalFolder == null)
        {
            return;
        }

        channel.DataFileExternalFolderId = externalFolder.FolderStorageItem.ID.ToString();
        channel.DataFileExternalRootFolder = externalFolder.FolderStorageItem as ContentManagementConnectorRoot;

        this.TrySetupSelectedDataFileExternalFolder(channel);
    }

    /// <summary>
    /// Turns the stored root ID back into a connector root from storage. When both the root and the
    /// folder are known, it builds the display name.
    /// </summary>
    private void TrySetupSelectedDataFileExternalFolder(ChannelFacebookAudience channel)
    {
        try
        {
            // A null channel or an empty ID means no folder has been chosen, so there is nothing
            // to resolve.
            if (string.IsNullOrEmpty(channel?.DataFileExternalFolderId))
            {
                return;
            }

            // The ID must parse as a Guid. If it does not, the FormatException lands in the catch
            // below. A folder that is not a ContentManagementConnectorRoot resolves to null.
            channel.DataFileExternalRootFolder = ClientStorageItemHelper.GetFolder(this.PageHost.CurrentSession, new Guid(channel.DataFileExternalFolderId)) as ContentManagementConnectorRoot;

            if (channel.DataFileExternalRootFolder != null && channel.DataFileExternalFolder != null)
            {
                // For example, a root named "Drive" and a folder named "Exports" give "Drive -
                // Exports".
                channel.DataFileExternalFolderFormattedName = $"{channel.DataFileExternalRootFolder.Name} - {channel.DataFileExternalFolder.Name}";
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Runs on the worker thread. It refreshes the root folders for the session before reading
    /// them. An exception here reaches the completed handler through e.Error.
    /// </summary>
    private void LoadDataFileRootFoldersWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        ClientStorageItemHelper.RefreshRootFolders(this.PageHost.CurrentSession);
        ObservableCollection<FolderStorageItem> rootFolders = ClientStorageItemHelper.GetRootFolders(this.PageHost.CurrentSession);
        e.Result = rootFolders;
    }

    /// <summary>
    /// The overlay is cleared first so it goes away on success, cancellation and failure alike.
    /// </summary>
    private void LoadDataFileRootFoldersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            this.DataFileFoldersWaitOverlay.IsWaiting = false;

            if (e.Cancelled)
            {
                return;
            }

            if (e.Error == null)
            {
                // On success the user folder details are set up before RootViewModel is replaced,
                // and the new tree has no parent.
                if (e.Result is ObservableCollection<FolderStorageItem> rootFolders)
                {
                    this.DataFileTreeFolders.InitialiseUserFolderDetails(this.PageHost.CurrentSession);
                    this.DataFileTreeFolders.RootViewModel = new FolderViewModel(rootFolders, null);
                    return;
                }
            }

            // The underlying error text is included when there is one. A result of the wrong type
            // gives the generic message.
            if (e.Error != null)
            {
                throw new FacebookPelneRexException($"Failed to load data files external provider root folders with error: {e.Error.Message}");
            }

            throw new FacebookPelneRexException("Failed to load files external provider root folders");
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    #endregion
}
