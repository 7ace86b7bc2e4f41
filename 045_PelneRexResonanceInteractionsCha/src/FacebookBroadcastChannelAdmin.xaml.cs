/*
 * Provides the WPF admin editor for a Facebook broadcast channel, keeping a templated
 * client-secret editor and the channel's ClientSecret in step in both directions. It also runs the
 * authorize, reset and copy-URL commands and fetches tokens in the background. The token button
 * hands a RequestAction to a BackgroundWorker, whose DoWork either exchanges the verification
 * URL's token directly or, for offline authentication, asks ClientJobHelper for each result, then
 * collects pages and ad accounts by action kind. RunWorkerCompleted, back on the UI thread,
 * reports errors or copies the results onto the current channel. IsBusy brackets that work, and
 * _verificationUrlTextBox is cleared after each finished step.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Newtonsoft.Json;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Interaction logic for FacebookBroadcastChannelAdmin.xaml
    /// </summary>
    [PelneRex.Shared.Plugins.ResonancePlugin(
        "d90d984a-1d36-4432-9a03-b68f981586df",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookBroadcastChannelAdmin",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/FacebookBroadcastChannelAdmin.xaml",
        Icon = "/PelneRex.Client;component/images/facebook_256.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class FacebookBroadcastChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// Captured when the verification URL box loads and null until then, so every use checks it
        /// before clearing the text after authorize, reset or a successful token fetch.
        /// </summary>
        private TextBox _verificationUrlTextBox;
        /// <summary>
        /// Backing field for IsBusy: set true when background work starts and false in the
        /// completion handler's finally block, whatever the outcome.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// The single worker for token requests. A new request is started only while it is idle,
        /// because a BackgroundWorker cannot run twice at once.
        /// </summary>
        private readonly BackgroundWorker _facebookBackgroundWorker;

        public FacebookBroadcastChannelAdmin()
        {
            InitializeComponent();

            // The handlers are attached once here. The worker's Result carries either a
            // RequestAction or an Exception to the completion handler.
            _facebookBackgroundWorker = new BackgroundWorker() { WorkerSupportsCancellation = true };
            _facebookBackgroundWorker.DoWork += FacebookBackgroundWorker_DoWork;
            _facebookBackgroundWorker.RunWorkerCompleted += FacebookBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged, so bindings
        /// refresh each time.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Builds a new dictionary on every read, so each caller gets a fresh instance of the three
        /// API versions and their short labels.
        /// </summary>
        public Dictionary<ApiVersion, string> ApiVersions
        {
            get
            {
                return new Dictionary<ApiVersion, string>()
                {
                    {ApiVersion.V24, "v24" },
                    {ApiVersion.V23, "v23" },
                    {ApiVersion.V22, "v22"}
                };
            }
        }

        public override string DisplayName => "Facebook";

        public override string Icon => "/PelneRex.Client;component/images/facebook_256.png";

        /// <summary>
        /// Any failure while constructing the channel object is rethrown as a
        /// FacebookPelneRexException built from the original exception.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelFacebookBroadcast();
            }
            catch (Exception e)
            {
                throw FacebookPelneRexException.FailedToCreateANewFacebookCallChannelObject(e);
            }
        }

        public override Type ObjectType => typeof(ChannelFacebookBroadcast);

        public override string Category => PelneRex.Plugins.Globalization.Shared.Social;

        /// <summary>
        /// Refreshes the client-secret editor from the newly selected channel. Errors are reported
        /// to the user instead of propagating.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                SetAppSecret();
            }
            catch (Exception e)
            {
                AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
            }
        }

        /// <summary>
        /// Copies the editor's clear-text password into the channel. It is ignored while the view
        /// is closing or when the current channel is not a Facebook broadcast channel.
        /// </summary>
        private void ClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Handle password changed event
                if (CurrentChannel is ChannelFacebookBroadcast channel && !IsClosing)
                {
                    var keyVaultSecretEditor = sender as KeyVaultSecretEditor;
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
        /// Uses the same guards as the password handler and copies whether the Key Vault secret is
        /// used.
        /// </summary>
        private void ClientSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelFacebookBroadcast channel && !IsClosing)
                {
                    var keyVaultSecretEditor = sender as KeyVaultSecretEditor;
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
        /// Copies the Key Vault secret name typed into the editor onto the channel, under the same
        /// guards.
        /// </summary>
        private void ClientSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelFacebookBroadcast channel && !IsClosing)
                {
                    var keyVaultSecretEditor = sender as KeyVaultSecretEditor;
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
        /// The second call site for SetAppSecret: the editor sits inside a content template, so it
        /// may only be found once the view has loaded.
        /// </summary>
        private void FacebookBroadcastChannelAdmin_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                SetAppSecret();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Starts the background token request for the current channel from its verification URL,
        /// and does nothing for other channel types.
        /// </summary>
        private void GetAccessTokenButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var channel = CurrentChannel as ChannelFacebookBroadcast;
                if (channel == null) 
                { return; }

                // A click made while a request is still running is ignored without any message.
                if (!_facebookBackgroundWorker.IsBusy)
                {
                    // The channel and the URL are packed into one RequestAction, which DoWork
                    // fills in and hands back as its Result.
                    var requestAction = new RequestAction()
                    {
                        ActionType = RequestActionType.GetLongTermToken,
                        FacebookChannel = channel.CopySerializorObject(),
                        VerificationUrl = channel.VerificationURL
                    };
                    _facebookBackgroundWorker.RunWorkerAsync(requestAction);

                    // Runs right after RunWorkerAsync returns, on the UI thread, while the request
                    // may still be in progress.
                    channel.PageName = string.Empty;
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Keeps a reference to the verification URL box so later steps can clear it. The reference
        /// is taken only when the current channel is a Facebook broadcast channel.
        /// </summary>
        private void VerificationUrlTextBox_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelFacebookBroadcast)
                {
                    var textBox = sender as TextBox;
                    if (textBox != null)
                    {
                        _verificationUrlTextBox = textBox;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enables the commands bound here only while the current channel is a Facebook broadcast
        /// channel.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CurrentChannel is ChannelFacebookBroadcast;
        }

        /// <summary>
        /// Handles the three Facebook commands. A user exception thrown for a credential problem is
        /// caught below and shown through HandleUIException.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var channel = CurrentChannel as ChannelFacebookBroadcast;
                if (channel == null) { return; }

                if (e.Command == FacebookCommands.AuthorizeCommand)
                {
                    // Stops before any authorization attempt when the credentials are incomplete,
                    // and shows the channel's own description of the problem.
                    if (!channel.IsAuthorizationAllowed)
                    {
                        throw FacebookUserException.WithMessage(channel.CredentialIssue());
                    }

                    FacebookClientHelper.AuthorizeFacebook(channel);

                    // Clear the verification URL to start the authorization process
                    if (_verificationUrlTextBox != null)
                    {
                        _verificationUrlTextBox.Text = string.Empty;
                    }
                }

                if (e.Command == FacebookCommands.ResetAuthorizationCommand)
                {
                    // Resets the channel's authorization state; any verification URL still shown
                    // is cleared as well.
                    channel.ResetAuthorization();
                    
                    if (_verificationUrlTextBox != null)
                    {
                        _verificationUrlTextBox.Text = string.Empty;
                    }
                }

                // Offline variant: the authorization URL goes to the clipboard instead of being
                // opened here, and the verification URL is later pasted back for the token button.
                if (e.Command == FacebookCommands.CopyAuthorizationUrlCommand)
                {
                    if (!channel.IsAuthorizationAllowed)
                    {
                        throw FacebookUserException.WithMessage(channel.CredentialIssue());
                    }

                    Clipboard.SetText(channel.GetAuthenticationUrl());
                    UIHelper.SetStatusBarText(PelneRex.Plugins.Globalization.Shared.AuthorizationURLCopiedToClipboard);
                    // These flags send the next token request down the offline path in DoWork and
                    // mark the channel as needing a save. A successful completion clears
                    // IsRequestingAccessToken and RequiresSaveChannel again.
                    channel.IsRequestingAccessToken = true;
                    channel.IsOfflineAuthentication = true;
                    channel.RequiresSaveChannel = true;
               }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Pushes ClientSecret's password, Key Vault flag and secret name from the DataContext
        /// channel into the templated editor, the reverse of the three editor handlers.
        /// </summary>
        private void SetAppSecret()
        {
            try
            {
                var channel = DataContext as ChannelFacebookBroadcast;
                if (channel != null)
                {
                    var contentPresenter =
                        FacebookClientHelper.FindVisualChild<ContentPresenter>(PropertiesContentControl);
                    // With no presenter generated yet there is nothing to fill, so it returns
                    // without change; the Loaded handler and channel changes call it again.
                    if (contentPresenter == null)
                    {
                        return;
                    }
                    // FindName yields null when the template has no element of that name, which
                    // the check below covers. An element of another type would make the cast
                    // throw.
                    var clientSecretEditor =
                        (KeyVaultSecretEditor)contentPresenter.ContentTemplate.FindName(
                            "ClientSecretEditor", contentPresenter);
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
                // The error is logged here and rethrown; both callers catch it and report it to
                // the user.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs on a worker thread and catches its exceptions, so failures reach the completion
        /// handler either as an ErrorMessage on the RequestAction or as the Exception itself in
        /// e.Result.
        /// </summary>
        private void FacebookBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                IsBusy = true;
                if (e.Argument is RequestAction requestAction)
                {
                    var channel = requestAction.FacebookChannel as ChannelFacebookBroadcast;
                    if (channel != null)
                    {
                        // Result is set before any network call so that the catch block can still
                        // attach a parsed Facebook error to this request.
                        e.Result = requestAction;
                        // The token is read from the verification URL before a path is chosen and
                        // is used on both paths.
                        var accessToken = FacebookConnection.GetTokenFromUrl(requestAction.VerificationUrl);

                        // Direct path: the short token is exchanged here for a long-term token,
                        // which is stored both on the request and on the request's channel object.
                        if (!channel.IsOfflineAuthentication)
                        {
                            if (!String.IsNullOrWhiteSpace(accessToken))
                            {
                                // Get a long term token
                                accessToken = channel.GetLongTermToken(accessToken);
                                requestAction.Result.LongTermToken = accessToken;
                                channel.SetLongTermToken(accessToken);

                                // Example: a Marketing channel fetches both pages and ad accounts,
                                // a Post channel only pages, and a Lookalike channel only ad
                                // accounts.
                                if (channel.IsPostAction || channel.IsMarketingAction)
                                {
                                    // Get the FB Pages that the user is an admin for only if action is Post or Marketing
                                    requestAction.Result.FacebookPages = channel.GetAdminPages();
                                }

                                if (channel.IsMarketingAction || channel.IsLookalikeAction)
                                {
                                    channel.GetAdAccounts();
                                    requestAction.Result.AdAccounts = channel.AdAccounts;

                                    channel.GetAdminPages();
                                }

                                // Success on the direct path; ErrorMessage stays unset.
                                return;
                            }
                            
                            // Set the global error message
                            requestAction.ErrorMessage = PelneRex.Plugins.Globalization.Shared.CannotConnectToFacebook;
                            // Reached only when the verification URL yielded no token.
                            return;
                        }

                        // Offline path: each step is a separate PerformOfflineConfiguration call
                        // named by a RequestActionType. This first call exchanges the URL's token,
                        // and its ResultBody holds the long-term token.
                        var offlineConfigurationResults = ClientJobHelper.PerformOfflineConfiguration(PageHost.CurrentSession, channel.ID,
                            requestAction.ActionType.ToString(), accessToken, channel.Name);

                        // The first error message returned stops the remaining calls and is passed
                        // on unchanged.
                        if (!String.IsNullOrEmpty(offlineConfigurationResults.ErrorMessage))
                        {
                            requestAction.ErrorMessage = offlineConfigurationResults.ErrorMessage;
                            return;
                        }

                        requestAction.Result.LongTermToken = offlineConfigurationResults.ResultBody;

                        // The page and ad-account calls below pass the long-term token just
                        // returned, not the short one from the URL.
                        if (channel.IsPostAction || channel.IsMarketingAction)
                        {
                            // Get the FB Pages that the user is an admin for only if action is Post or Marketing

                            offlineConfigurationResults = ClientJobHelper.PerformOfflineConfiguration(PageHost.CurrentSession, channel.ID,
                                RequestActionType.GetFacebookPages.ToString(), requestAction.Result.LongTermToken, channel.Name);
                            if (!String.IsNullOrEmpty(offlineConfigurationResults.ErrorMessage))
                            {
                                requestAction.ErrorMessage = offlineConfigurationResults.ErrorMessage;
                                return;
                            }

                            // An empty body leaves FacebookPages unassigned here; completion
                            // replaces PageNames only when FacebookPages is not null.
                            if (!String.IsNullOrEmpty(offlineConfigurationResults.ResultBody))
                            {
                                requestAction.Result.FacebookPages =
                                JsonConvert.DeserializeObject<List<FacebookPage>>(offlineConfigurationResults.ResultBody);
                            }
                        }

                        if (channel.IsMarketingAction || channel.IsLookalikeAction)
                        {
                            offlineConfigurationResults = ClientJobHelper.PerformOfflineConfiguration(PageHost.CurrentSession, channel.ID,
                                RequestActionType.GetAdAccounts.ToString(), requestAction.Result.LongTermToken, channel.Name);
                            if (!String.IsNullOrEmpty(offlineConfigurationResults.ErrorMessage))
                            {
                                requestAction.ErrorMessage = offlineConfigurationResults.ErrorMessage;
                                return;
                            }

                            // Ad account data is deserialized from the JSON body in the same way,
                            // and an empty body leaves AdAccounts untouched.
                            if (!String.IsNullOrEmpty(offlineConfigurationResults.ResultBody))
                            {
                                requestAction.Result.AdAccounts =
                                JsonConvert.DeserializeObject<List<AdAccountData>>(offlineConfigurationResults.ResultBody);
                            }
                           
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // If the message parses as a Facebook error and the request was already recorded
                // in Result, the readable error, or failing that the raw message, goes into
                // ErrorMessage. Any other failure is passed on as the Exception itself.
                var facebookError = new FacebookError();
                if (facebookError.ParseError(exception.Message) && e.Result is RequestAction requestAction)
                {
                    if (!String.IsNullOrEmpty(facebookError.GetDisplayError()))
                    {
                        requestAction.ErrorMessage = facebookError.GetDisplayError();
                    }
                    else
                    {
                        requestAction.ErrorMessage = exception.Message;
                    }
                }
                else
                {
                    e.Result = exception;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. Any error found here is thrown, then caught by the
        /// outer catch so it reaches the user through HandleUIException.
        /// </summary>
        private void FacebookBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                var ex = e.Result as Exception;
                if (ex != null)
                {
                    // Two known messages are replaced by a user exception about an invalid
                    // verification URL; the comparison ignores case.
                    if (String.Equals(ex.Message, "This operation is not supported for a relative URI.", StringComparison.InvariantCultureIgnoreCase) || 
                        String.Equals(ex.Message, "Invalid verification URL", StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw FacebookUserException.TheVerificationUrlYouHaveEnteredIsNotValid();
                    }
                    
                    // Any other exception is rethrown to the outer catch.
                    throw ex;
                }

                // Results are applied to the current channel only when it is the one the request
                // was made for; a token for a channel no longer selected is dropped.
                var channel = CurrentChannel as ChannelFacebookBroadcast;
                if (channel != null)
                {
                    var requestAction = e.Result as RequestAction;
                    if (requestAction != null)
                    {
                        // An error recorded by DoWork is shown to the user, and nothing from the
                        // request is applied.
                        if (!String.IsNullOrEmpty(requestAction.ErrorMessage))
                        {
                            throw FacebookUserException.WithMessage(requestAction.ErrorMessage);
                        }

                        if (requestAction.ActionType == RequestActionType.GetLongTermToken && requestAction.FacebookChannel?.ID == channel.ID)
                        {
                            channel.SetLongTermToken(requestAction.Result.LongTermToken);
                            if (channel.IsPostAction || channel.IsMarketingAction)
                            {
                                if (requestAction.Result.FacebookPages != null)
                                {
                                    // Only the page names are kept on the channel; the rest of
                                    // each FacebookPage is not stored.
                                    channel.PageNames = requestAction.Result.FacebookPages.Select(page => page.PageName).ToList();
                                }
                            }

                            if (channel.IsMarketingAction || channel.IsLookalikeAction)
                            {
                                if (requestAction.Result.AdAccounts != null)
                                {
                                    channel.AdAccounts = requestAction.Result.AdAccounts;
                                }
                            }
                            
                            // Ends the request state set by the copy-URL command and clears the
                            // save flag.
                            channel.IsRequestingAccessToken = false;
                            channel.RequiresSaveChannel = false;
                            
                            // Clears the used verification URL from the box after a successful
                            // token fetch.
                            if (_verificationUrlTextBox != null)
                            {
                                _verificationUrlTextBox.Text = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
            finally
            {
                // Runs on every outcome, including errors reported above, so the busy indicator is
                // reset each time.
                IsBusy = false;
            }
        }
    }
}
