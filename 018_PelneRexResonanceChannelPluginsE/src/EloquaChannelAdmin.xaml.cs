/*
 * Code-behind for the Eloqua channel administration page: it keeps the channel's client secret in
 * step with a secret editor, runs an authorization-code flow, and loads email groups and email,
 * campaign and dynamic-content folders from the server. Each long step has its own
 * BackgroundWorker: a UI handler checks the current ChannelEloqua, sets a busy flag or wait
 * overlay, and starts the worker with a configuration object. DoWork runs
 * ClientJobHelper.PerformOfflineConfiguration on a task and polls it every 500 ms.
 * RunWorkerCompleted then writes the result into the channel or a bound folder collection, and any
 * failure goes to AppMessageExceptionHandler. Authorization takes two steps in order: Authorize
 * opens the browser, then Get Access Token reads the code from the pasted verification URL and
 * trades it for a refresh token.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Commands;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Controls;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Folders;
using PelneRex.Resonance.ChannelPlugins.Eloqua.OfflineChannelConfiguration;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using System;
using System.Threading;
using System.Windows.Controls;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System.Diagnostics;
using System.Web;

namespace  PelneRex.Resonance.ChannelPlugins.Eloqua
{
    /// <summary>
    /// Interaction logic for EloquaChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "1171FC6E-8BFD-4C1D-A366-60EA1DBBA5E4",
        Type = "ChannelAdminDesigner",
        IsAdministrationRequired = false,
        IsDocumentDatabaseEnabled = true,
        XAMLFileName = "/PelneRex.Client;component/EloquaChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/eloqua.png",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.EloquaChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.Eloqua")]
    public partial class EloquaChannelAdmin
    {
        /// <summary>
        /// Only this worker is created with cancellation support, so Control_ResetAuthorization can
        /// stop a pending token request. The other four workers always run until their last page
        /// has loaded or a call fails.
        /// </summary>
        private readonly BackgroundWorker _requestAccessTokenBackgroundWorker;
        private readonly BackgroundWorker _emailGroupsBackgroundWorker;
        private readonly BackgroundWorker _emailDataFoldersBackgroundWorker;
        private readonly BackgroundWorker _campaignDataFoldersBackgroundWorker;
        private readonly BackgroundWorker _dynamicContentFoldersBackgroundWorker;

        /// <summary>
        /// Each worker gets its DoWork and RunWorkerCompleted handlers once, here. A worker can't
        /// be started again while IsBusy is true, so the Control_* methods check IsBusy first and
        /// leave any request that is already running alone.
        /// </summary>
        public EloquaChannelAdmin()
        {
            InitializeComponent();

            _requestAccessTokenBackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _requestAccessTokenBackgroundWorker.DoWork += RequestAccessTokenBackgroundWorker_DoWork;
            _requestAccessTokenBackgroundWorker.RunWorkerCompleted += RequestAccessTokenBackgroundWorker_RunWorkerCompleted;

            _emailGroupsBackgroundWorker = new BackgroundWorker();
            _emailGroupsBackgroundWorker.DoWork += EmailGroupsBackgroundWorker_DoWork;
            _emailGroupsBackgroundWorker.RunWorkerCompleted += EmailGroupsBackgroundWorker_RunWorkerCompleted;

            _emailDataFoldersBackgroundWorker = new BackgroundWorker();
            _emailDataFoldersBackgroundWorker.DoWork += EmailDataFoldersBackgroundWorker_DoWork;
            _emailDataFoldersBackgroundWorker.RunWorkerCompleted +=
                EmailDataFoldersBackgroundWorker_RunWorkerCompleted;

            _campaignDataFoldersBackgroundWorker = new BackgroundWorker();
            _campaignDataFoldersBackgroundWorker.DoWork += CampaignDataFoldersBackgroundWorker_DoWork;
            _campaignDataFoldersBackgroundWorker.RunWorkerCompleted +=
                CampaignDataFoldersBackgroundWorker_RunWorkerCompleted;

            _dynamicContentFoldersBackgroundWorker = new BackgroundWorker();
            _dynamicContentFoldersBackgroundWorker.DoWork += DynamicContentFoldersBackgroundWorker_DoWork;
            _dynamicContentFoldersBackgroundWorker.RunWorkerCompleted +=
                DynamicContentFoldersBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Fixed metadata for the hosting framework. ObjectType names the same ChannelEloqua type
        /// that CreateNewObjectInstance builds, and contacts are keyed by email address.
        /// </summary>
        public override string DisplayName => "Eloqua";
        public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/eloqua.png";
        public override string ContactKeyName => "Email Address";
        public override string ContactKeyPluralName => "Email Addresses";
        public override string Category => "Email";
        public override Type ObjectType => typeof(ChannelEloqua);

        /// <summary>
        /// Each read builds a new dictionary. Its keys are display labels and its values are ISO
        /// 8601 durations, so "2 weeks" maps to P2W.
        /// </summary>
        public IReadOnlyDictionary<string, string> ImportDefinitionRetentionPeriods => new Dictionary<string, string>
        {
            {"1 hour", "PT1H"},
            {"7 days", "P7D"},
            {"2 weeks", "P2W"}
        };

        /// <summary>
        /// Any exception from the ChannelEloqua constructor is caught and replaced by the plugin's
        /// own failure exception, so callers only ever see that one kind of error from this method.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelEloqua();
            }
            catch (Exception)
            {
                throw EloquaPelneRexException.FailedToCreateANewChannelEloquaChannelObject();
            }
        }

        protected override void OnLoadComplete()
        {
            // Hands the page host to the field-mappings control once loading is complete.
            FieldMappingsControl.SetPageHost(PageHost);
        }

        /// <summary>
        /// Copies the channel's stored client secret into the editor: the clear-text password,
        /// whether a key-vault secret is used, and that secret's name. If the new channel is not a
        /// ChannelEloqua, the editor keeps its old values. The three ClientSecretEditor_*Changed
        /// handlers below write edits back the other way.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                if (!(CurrentChannel is ChannelEloqua channel)) return;
                ClientSecretEditor.Password = channel.ClientSecret.ClearTextPassword;
                ClientSecretEditor.UseSecret = channel.ClientSecret.UseKeyVaultSecret;
                ClientSecretEditor.SecretText = channel.ClientSecret.KeyVaultSecretName;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #region Access Token

        /// <summary>
        /// Backing field for IsAuthorizing. It is true only while the token worker is running.
        /// </summary>
        private bool _isAuthorizing;

        /// <summary>
        /// Setting the same value again raises no change notification, so bindings refresh only on
        /// a real transition.
        /// </summary>
        public bool IsAuthorizing
        {
            get => _isAuthorizing;
            set
            {
                if (_isAuthorizing == value) return;
                _isAuthorizing = value;
                RaisePropertyChanged("IsAuthorizing");
            }
        }

        /// <summary>
        /// Holds the URL the user pastes after approving access in the browser.
        /// Control_GetAccessToken reads the "code" query parameter from it, and
        /// Control_ResetAuthorization sets it to empty.
        /// </summary>
        private string _verificationUrl;

        public string VerificationUrl
        {
            get => _verificationUrl;
            set
            {
                if (_verificationUrl == value) return;
                _verificationUrl = value;
                RaisePropertyChanged("VerificationUrl");
            }
        }

        /// <summary>
        /// Runs after the token worker finishes. IsAuthorizing is cleared before any check so the
        /// busy indicator goes away on failure too. A worker error is rethrown, and a null or
        /// whitespace result counts as a failed authorization. That includes the case where DoWork
        /// returned early because its argument had the wrong type. Only on success is the result
        /// stored as RefreshToken and IsRequestingAccessToken cleared. On any failure the channel
        /// keeps its earlier values and the error is reported.
        /// </summary>
        private void RequestAccessTokenBackgroundWorker_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            try
            {
                IsAuthorizing = false;

                if (e.Error != null) throw e.Error;

                if (string.IsNullOrWhiteSpace(e.Result?.ToString()))
                    throw new EloquaUserException("Failed to authorize the specified credentials");

                if (!(CurrentChannel is ChannelEloqua channel))
                    throw EloquaUserException.EloquaChannelIsNotValid();

                channel.RefreshToken = e.Result.ToString();

                channel.IsRequestingAccessToken = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on the worker thread. It sends the authorization code through
        /// PerformOfflineConfiguration, using the channel ID, name and operation type taken from
        /// the argument object.
        /// </summary>
        private void RequestAccessTokenBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!(e.Argument is OfflineChannelAuthConfiguration args)) return;
            var clientSession = this.PageHost.CurrentSession;
            var configurationTask = System.Threading.Tasks.Task<OfflineConfigurationResults>.Factory.StartNew(() =>
            {
                return ClientJobHelper.PerformOfflineConfiguration(
                    clientSession,
                    args.Channel.ID,
                    args.OperationType,
                    args.AuthorizationCode,
                    args.Channel.Name
                );
            });
            // Polls the task every 500 ms instead of blocking on it, so a cancellation request
            // from Control_ResetAuthorization is seen within about half a second.
            var worker = (BackgroundWorker)sender;

            while (!System.Threading.Tasks.Task.WhenAll(configurationTask).IsCompleted)
            {
                // Cancellation ends the worker by throwing rather than by setting e.Cancel.
                // RunWorkerCompleted therefore reports it as an error with this message.
                if (worker.CancellationPending)
                {
                    try
                    {
                        configurationTask.Dispose();
                    }
                    catch
                    {
                        // Avoid crashing here, this is just to clean up the task to avoid memory/handle leak.
                    }

                    throw new EloquaUserException("Request access token has been cancelled");
                }

                Thread.Sleep(500);
            }
            // By now the task has finished. GetAwaiter().GetResult() rethrows a task failure as
            // its original exception rather than wrapped in an AggregateException, so it reaches
            // e.Error unchanged.
            var results = configurationTask.ConfigureAwait(false).GetAwaiter().GetResult();
            // The server call reports failure through ErrorMessage instead of throwing. Any
            // non-empty message becomes a user exception, and the response body is only used when
            // there is no error.
            if (!string.IsNullOrEmpty(results.ErrorMessage))
            {
                throw EloquaUserException.WithMessage(results.ErrorMessage);
            }
            e.Result = results.ResultBody;
        }

        /// <summary>
        /// Writes the editor's password back into the channel's secret unless the page is closing.
        /// This handler and the two after it are the reverse of OnCurrentChannelChanged.
        /// </summary>
        private void ClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelEloqua channel && !IsClosing)
                {
                    channel.ClientSecret.ClearTextPassword = ClientSecretEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// Keeps the channel's choice between a clear-text secret and a key-vault secret in step
        /// with the editor. The write is skipped while the page is closing.
        /// </summary>
        private void ClientSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelEloqua channel && !IsClosing)
                {
                    channel.ClientSecret.UseKeyVaultSecret = ClientSecretEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Stores the key-vault secret name typed in the editor on the current channel. The write
        /// is skipped while the page is closing.
        /// </summary>
        private void ClientSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelEloqua channel && !IsClosing)
                {
                    channel.ClientSecret.KeyVaultSecretName = ClientSecretEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
        #region Commands

        /// <summary>
        /// Commands are always enabled. Each handler checks its own inputs and throws a user
        /// exception, which CommandBinding_OnExecuted reports.
        /// </summary>
        private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Routes the three Eloqua commands by reference equality. Any other command does nothing.
        /// An exception from a handler is shown to the user instead of reaching the dispatcher.
        /// </summary>
        private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == EloquaCommands.AuthorizeCommand)
                {
                    this.Control_AuthorizeAccount();
                }
                else if (e.Command == EloquaCommands.ResetAuthorizationCommand)
                {
                    this.Control_ResetAuthorization();
                }
                else if (e.Command == EloquaCommands.GetAccessTokenCommand)
                {
                    this.Control_GetAccessToken();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// First step of authorization. All missing or invalid settings are collected, one per
        /// line, so the user sees every problem at once. For example, a blank client ID together
        /// with the redirect URL "callback", which is not an absolute URI, gives a two-line
        /// message. Only when all of them pass does the authorization URL open.
        /// </summary>
        private void Control_AuthorizeAccount()
        {
            if (!(this.CurrentChannel is ChannelEloqua channel)) throw EloquaUserException.EloquaChannelIsNotValid();

            var errors = new System.Text.StringBuilder(128);

            if (string.IsNullOrWhiteSpace(channel.ClientId))
            {
                errors.AppendLine(PluginValidationIssue.PleaseProvideClientID());
            }
            if (string.IsNullOrWhiteSpace(channel.ClientSecret.ClearTextPassword))
            {
                errors.AppendLine(PluginValidationIssue.PleaseProvideClientSecret());
            }
            if (string.IsNullOrWhiteSpace(channel.RedirectUrl) || !Uri.TryCreate(channel.RedirectUrl, UriKind.Absolute, out _))
            {
                errors.AppendLine(PluginValidationIssue.PleaseProvideValidRedirectURL());
            }
            if (errors.Length > 0)
            {
                throw EloquaUserException.WithMessage(errors.ToString());
            }

            // UseShellExecute hands the URL to the shell, which opens it in the default browser.
            // Disposing the Process object afterwards only releases its handle; the browser keeps
            // running.
            using (var process = new System.Diagnostics.Process())
            {
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.FileName = EloquaHelper.GetAuthorizationUrl(channel).ToString();
                process.Start();
            }

            // Set only after the browser launched without throwing. It marks that the user is
            // expected to come back with a verification URL.
            channel.IsRequestingAccessToken = true;
        }

        /// <summary>
        /// Clears every piece of authorization state, both on the page and on the channel,
        /// including the stored refresh token. A token request still running is asked to cancel.
        /// Its worker then throws, and RunWorkerCompleted reports that as an error without writing
        /// a token.
        /// </summary>
        private void Control_ResetAuthorization()
        {
            if (!(this.CurrentChannel is ChannelEloqua channel)) throw EloquaUserException.EloquaChannelIsNotValid();

            IsAuthorizing = false;
            VerificationUrl = string.Empty;
            channel.RefreshToken = null;
            channel.IsRequestingAccessToken = false;

            if (_requestAccessTokenBackgroundWorker.IsBusy)
            {
                _requestAccessTokenBackgroundWorker.CancelAsync();
            }
        }


        /// <summary>
        /// Second step of authorization. The pasted URL must be absolute, have a query string, and
        /// hold a non-blank "code" parameter. For example, a query of "?code=abc&amp;state=1" gives
        /// the code "abc". Each failure throws before any state changes.
        /// </summary>
        private void Control_GetAccessToken()
        {
            if (string.IsNullOrWhiteSpace(VerificationUrl) ||
                !Uri.TryCreate(VerificationUrl, UriKind.Absolute, out var url) ||
                string.IsNullOrWhiteSpace(url.Query))
            {
                throw new EloquaUserException("Please provide valid verification URL");
            }

            var parameters = HttpUtility.ParseQueryString(url.Query);
            if (!parameters.HasKeys() || !parameters.AllKeys.Contains("code"))
            {
                throw new EloquaUserException("Please provide valid verification URL");
            }

            var code = parameters.Get("code");
            if (string.IsNullOrWhiteSpace(code))
            {
                throw new EloquaUserException("Authorization code in the verification URL could not be found");
            }

            // A request that is already running is left alone and this click is ignored without a
            // message. IsAuthorizing is only set once a new request is really started.
            if (_requestAccessTokenBackgroundWorker.IsBusy) return;

            IsAuthorizing = true;

            var parameter = new OfflineChannelAuthConfiguration
            {
                Channel = CurrentChannel,
                AuthorizationCode = code
            };

            _requestAccessTokenBackgroundWorker.RunWorkerAsync(parameter);
        }
        #endregion

        #region Email Groups

        /// <summary>
        /// Backing field for IsRetrievingEmailGroups. It is true while the email-group worker is
        /// running.
        /// </summary>
        private bool _isRetrievingEmailGroups;

        public bool IsRetrievingEmailGroups
        {
            get => _isRetrievingEmailGroups;
            set
            {
                if (_isRetrievingEmailGroups == value) return;
                _isRetrievingEmailGroups = value;
                RaisePropertyChanged("IsRetrievingEmailGroups");
            }
        }

        /// <summary>
        /// Clears the busy flag first, then reports any worker error using only its message. An
        /// empty or null group list returns without touching the channel, so the groups loaded
        /// before stay in place.
        /// </summary>
        private void EmailGroupsBackgroundWorker_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            try
            {
                IsRetrievingEmailGroups = false;

                if (e.Error != null)
                    throw EloquaUserException.WithMessage(e.Error.Message);

                var emailGroups = (List<EmailGroup>) e.Result;
                if (emailGroups == null || !emailGroups.Any()) return;

                if (!(CurrentChannel is ChannelEloqua channel))
                    throw EloquaUserException.EloquaChannelIsNotValid();

                channel.EmailGroups = emailGroups;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Loads every email group page by page, 1000 per request, starting at page 1. Only a blank
        /// response body or an empty array ends the loop. For example, pages of 1000, 1000 and 400
        /// groups take a fourth request that comes back empty, and the result holds 2400 groups.
        /// </summary>
        private void EmailGroupsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!(e.Argument is OfflineChannelEmailGroupsConfiguration args)) return;

            var page = 1;
            var fetch = true;
            var clientSession = this.PageHost.CurrentSession;
            var groups = new List<EmailGroup>();

            while (fetch)
            {
                var jsonArgs = new JObject
                {
                    ["page"] = page,
                    ["count"] = 1000
                };
                // The page arguments are sent as JSON text through the same
                // PerformOfflineConfiguration call used for the token. The JObject is built fresh
                // each pass, so each task sees its own page number.
                var configurationTask = System.Threading.Tasks.Task<OfflineConfigurationResults>.Factory.StartNew(() =>
                {
                    var encryptArgs = jsonArgs.ToString();
                    return ClientJobHelper.PerformOfflineConfiguration(
                        clientSession,
                        args.Channel.ID,
                        args.OperationType,
                        encryptArgs,
                        args.Channel.Name
                    );
                });
                // Blocks this worker thread until the page request completes. This worker does not
                // support cancellation, so there is no way out of the wait early.
                while (!System.Threading.Tasks.Task.WhenAll(configurationTask).IsCompleted)
                {
                    Thread.Sleep(500);
                }
                var results = configurationTask.ConfigureAwait(false).GetAwaiter().GetResult();
                if (!string.IsNullOrEmpty(results.ErrorMessage))
                {
                    throw EloquaUserException.WithMessage(results.ErrorMessage);
                }
                // A missing or empty page ends the loop without adding anything and without
                // increasing the page number.
                fetch = !string.IsNullOrWhiteSpace(results.ResultBody);
                if (fetch)
                {
                    var pages = JsonConvert.DeserializeObject<EmailGroup[]>(results.ResultBody);
                    fetch = pages != null && pages.Any();
                    if (fetch)
                    {
                        groups.AddRange(pages);
                        page++;
                    }
                }
            }

            e.Result = groups;
        }

        private void EmailGroupsRefreshButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_RefreshEmailGroups();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Groups can only be fetched after authorization. A second click while a fetch is running
        /// is ignored, and the busy flag is set just before the worker starts.
        /// </summary>
        private void Control_RefreshEmailGroups()
        {
            if (!(CurrentChannel is ChannelEloqua channel))
                throw EloquaUserException.EloquaChannelIsNotValid();

            if (!channel.IsAuthorized)
            {
                throw new EloquaUserException("Please authorize this channel before refreshing email groups");
            }

            if (_emailGroupsBackgroundWorker.IsBusy) return;

            IsRetrievingEmailGroups = true;

            var parameter = new OfflineChannelEmailGroupsConfiguration
            {
                Channel = channel
            };

            _emailGroupsBackgroundWorker.RunWorkerAsync(parameter);
        }

        #endregion

        #region Data Folders

        /// <summary>
        /// Backing field for the email folder collection that the email folder tree shows.
        /// </summary>
        private RootDataFolders _emailDataFolders;

        /// <summary>
        /// A new collection is sorted by Name ascending before the change is raised, so the tree
        /// shows it already sorted. Setting null clears the tree without sorting.
        /// </summary>
        public RootDataFolders EmailDataFolders
        {
            get => _emailDataFolders;
            set
            {
                if (_emailDataFolders == value) return;
                _emailDataFolders = value;

                if (_emailDataFolders != null)
                {
                    CollectionViewHelper.ApplySorting(_emailDataFolders, "Name",
                        ListSortDirection.Ascending);
                }

                RaisePropertyChanged("EmailDataFolders");
            }
        }

        /// <summary>
        /// The three folder completion handlers share one shape. A worker error is wrapped with a
        /// folder-specific message. An empty result leaves the collection null, because the fetch
        /// method cleared it before starting. Each item EloquaHelper.GetDataFolders returns becomes
        /// one RootDataFolder. The finally block hides the wait overlay on every path, including
        /// failures.
        /// </summary>
        private void EmailDataFoldersBackgroundWorker_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error is Exception ex)
                {
                    throw new EloquaUserException("Failed to load email folders", ex);
                }

                if (!(CurrentChannel is ChannelEloqua channel))
                    throw EloquaUserException.EloquaChannelIsNotValid();

                if (!(e.Result is List<Folder> dataSets) || !dataSets.Any()) return;

                var dataFolders = EloquaHelper.GetDataFolders(channel, dataSets);
                var rootDataFolders = new RootDataFolders();

                foreach (var rootFolder in dataFolders)
                {
                    rootDataFolders.Add(new RootDataFolder(rootFolder));
                }

                this.EmailDataFolders = rootDataFolders;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                EmailDataFoldersWaitOverlay.IsWaiting = false;
            }
        }

        /// <summary>
        /// Returns the full list of email folders from LoadDataFolders. An argument of any other
        /// type leaves the result null, which the completion handler treats as empty.
        /// </summary>
        private void EmailDataFoldersBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!(e.Argument is OfflineChannelFoldersConfiguration args)) return;

            e.Result = this.LoadDataFolders("email", args.Channel, args.OperationType);
        }

        private void EmailDataFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_FetchEmailDataFolders();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clears only the channel's selected email folder. The formatted folder name set by
        /// Control_ChooseEmailDataFolder is not changed here.
        /// </summary>
        private void ClearEmailDataFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(CurrentChannel is ChannelEloqua channel)) return;

                channel.SelectedEmailDataFolder = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ChooseEmailDataFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ChooseEmailDataFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the popup without changing the channel's selection.
        /// </summary>
        private void CancelEmailDataFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                EmailDataFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The tree holds root wrappers and plain folders. A selected root is unwrapped to its
        /// RootFolder, and anything else must be a DataFolder.
        /// </summary>
        private void Control_ChooseEmailDataFolder()
        {
            if (!(CurrentChannel is ChannelEloqua channel)) return;

            var dataFolder =
                EmailDataFolderTreeView.SelectedItem is RootDataFolder rootFolder
                    ? rootFolder.RootFolder
                    : EmailDataFolderTreeView.SelectedItem as DataFolder;

            // The throw expression runs before the assignment. With nothing valid selected, the
            // old selection stays and the popup stays open.
            channel.SelectedEmailDataFolder = dataFolder ??
                                              throw new EloquaUserException(
                                                  "Please select email folder");

            // Stores the selected folder's path for display next to the selection.
            channel.EmailDataFolderFormattedName = dataFolder.GetCurrentFolderPath();

            EmailDataFolderPopup.IsOpen = false;
        }

        /// <summary>
        /// The old folders are cleared and the overlay and popup shown before the IsBusy check. A
        /// second click while loading reopens the popup, and the running worker fills it when it
        /// finishes.
        /// </summary>
        private void Control_FetchEmailDataFolders()
        {
            if (!(CurrentChannel is ChannelEloqua channel)) return;

            EmailDataFolders = null;
            EmailDataFoldersWaitOverlay.IsWaiting = true;
            EmailDataFolderPopup.IsOpen = true;

            if (_emailDataFoldersBackgroundWorker.IsBusy) return;

            var parameter = new OfflineChannelFoldersConfiguration
            {
                Channel = channel,
                FolderType = "email"
            };

            _emailDataFoldersBackgroundWorker.RunWorkerAsync(parameter);
        }

        /// <summary>
        /// Backing field for the campaign folder collection, filled by the campaign folder worker.
        /// </summary>
        private RootDataFolders _campaignDataFolders;

        /// <summary>
        /// Same rules as EmailDataFolders: no notification on the same reference, and a non-null
        /// collection is sorted by Name ascending before it is raised.
        /// </summary>
        public RootDataFolders CampaignDataFolders
        {
            get => _campaignDataFolders;
            set
            {
                if (_campaignDataFolders == value) return;
                _campaignDataFolders = value;

                if (_campaignDataFolders != null)
                {
                    CollectionViewHelper.ApplySorting(_campaignDataFolders, "Name",
                        ListSortDirection.Ascending);
                }

                RaisePropertyChanged("CampaignDataFolders");
            }
        }

        /// <summary>
        /// Same flow as the email folder handler. Errors are wrapped as "Failed to load campaign
        /// folders", an empty result leaves the tree empty, and the overlay is always hidden.
        /// </summary>
        private void CampaignDataFoldersBackgroundWorker_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error is Exception ex)
                {
                    throw new EloquaUserException("Failed to load campaign folders", ex);
                }

                if (!(CurrentChannel is ChannelEloqua channel))
                    throw EloquaUserException.EloquaChannelIsNotValid();

                if (!(e.Result is List<Folder> dataSets) || !dataSets.Any()) return;

                var dataFolders = EloquaHelper.GetDataFolders(channel, dataSets);
                var rootDataFolders = new RootDataFolders();

                foreach (var rootFolder in dataFolders)
                {
                    rootDataFolders.Add(new RootDataFolder(rootFolder));
                }

                this.CampaignDataFolders = rootDataFolders;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                CampaignDataFoldersWaitOverlay.IsWaiting = false;
            }
        }

        /// <summary>
        /// Loads all campaign folders, using "campaign" as the folder type sent to the server.
        /// </summary>
        private void CampaignDataFoldersBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!(e.Argument is OfflineChannelFoldersConfiguration args)) return;

            e.Result = this.LoadDataFolders("campaign", args.Channel, args.OperationType);
        }

        private void CampaignDataFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_FetchCampaignDataFolders();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clears only the selected campaign folder. The formatted name is left unchanged.
        /// </summary>
        private void ClearCampaignDataFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(CurrentChannel is ChannelEloqua channel)) return;

                channel.SelectedCampaignDataFolder = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ChooseCampaignDataFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ChooseCampaignDataFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CancelCampaignDataFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                CampaignDataFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same order as the email fetch: clear, show the overlay, open the popup, then start the
        /// worker only if it is idle.
        /// </summary>
        private void Control_FetchCampaignDataFolders()
        {
            if (!(CurrentChannel is ChannelEloqua channel)) return;

            CampaignDataFolders = null;
            CampaignDataFoldersWaitOverlay.IsWaiting = true;
            CampaignDataFolderPopup.IsOpen = true;

            if (_campaignDataFoldersBackgroundWorker.IsBusy) return;

            var parameter = new OfflineChannelFoldersConfiguration
            {
                Channel = channel,
                FolderType = "campaign"
            };

            _campaignDataFoldersBackgroundWorker.RunWorkerAsync(parameter);
        }

        /// <summary>
        /// Unwraps a root selection, throws if nothing valid is selected, and stores both the
        /// folder and its formatted path before closing the popup.
        /// </summary>
        private void Control_ChooseCampaignDataFolder()
        {
            if (!(CurrentChannel is ChannelEloqua channel)) return;

            var dataFolder =
                CampaignDataFolderTreeView.SelectedItem is RootDataFolder rootFolder
                    ? rootFolder.RootFolder
                    : CampaignDataFolderTreeView.SelectedItem as DataFolder;

            channel.SelectedCampaignDataFolder = dataFolder ??
                                                 throw new EloquaUserException(
                                                     "Please select campaign folder");

            channel.CampaignDataFolderFormattedName = dataFolder.GetCurrentFolderPath();

            CampaignDataFolderPopup.IsOpen = false;
        }


        /// <summary>
        /// Backing field for the dynamic-content folder collection shown in its own tree.
        /// </summary>
        private RootDataFolders _dynamicContentFolders;

        /// <summary>
        /// Sorted by Name ascending when a non-null collection is assigned, as with the other two
        /// folder collections.
        /// </summary>
        public RootDataFolders DynamicContentFolders
        {
            get => _dynamicContentFolders;
            set
            {
                if (_dynamicContentFolders == value) return;
                _dynamicContentFolders = value;

                if (_dynamicContentFolders != null)
                {
                    CollectionViewHelper.ApplySorting(_dynamicContentFolders, "Name",
                        ListSortDirection.Ascending);
                }

                RaisePropertyChanged("DynamicContentFolders");
            }
        }

        private void DynamicContentFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_FetchDynamicContentFolders();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clears only the selected dynamic-content folder. Its formatted name is left unchanged.
        /// </summary>
        private void ClearDynamicContentFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(CurrentChannel is ChannelEloqua channel)) return;

                channel.SelectedDynamicContentFolder = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ChooseDynamicContentFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ChooseDynamicContentFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CancelDynamicContentFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                DynamicContentFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same flow as the other folder handlers, with its own error message. The finally block
        /// makes sure the dynamic-content overlay never stays in its waiting state.
        /// </summary>
        private void DynamicContentFoldersBackgroundWorker_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error is Exception ex)
                {
                    throw new EloquaUserException("Failed to load dynamic content folders", ex);
                }

                if (!(CurrentChannel is ChannelEloqua channel))
                    throw EloquaUserException.EloquaChannelIsNotValid();

                if (!(e.Result is List<Folder> dataSets) || !dataSets.Any()) return;

                var dataFolders = EloquaHelper.GetDataFolders(channel, dataSets);
                var rootDataFolders = new RootDataFolders();

                foreach (var rootFolder in dataFolders)
                {
                    rootDataFolders.Add(new RootDataFolder(rootFolder));
                }

                this.DynamicContentFolders = rootDataFolders;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                DynamicContentFoldersWaitOverlay.IsWaiting = false;
            }
        }

        /// <summary>
        /// Loads all dynamic-content folders, using "dynamicContent" as the folder type.
        /// </summary>
        private void DynamicContentFoldersBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!(e.Argument is OfflineChannelFoldersConfiguration args)) return;

            e.Result = this.LoadDataFolders("dynamicContent",args.Channel,args.OperationType);
        }

        /// <summary>
        /// Resets the tree and shows the popup even when a load is already running. In that case
        /// only the running load fills it.
        /// </summary>
        private void Control_FetchDynamicContentFolders()
        {
            if (!(CurrentChannel is ChannelEloqua channel)) return;

            DynamicContentFolders = null;
            DynamicContentFoldersWaitOverlay.IsWaiting = true;
            DynamicContentFolderPopup.IsOpen = true;

            if (_dynamicContentFoldersBackgroundWorker.IsBusy) return;

            var parameter = new OfflineChannelFoldersConfiguration
            {
                Channel = channel,
                FolderType = "dynamicContent"
            };

            _dynamicContentFoldersBackgroundWorker.RunWorkerAsync(parameter);
        }

        /// <summary>
        /// Unwraps a root selection and refuses an empty one. The channel keeps both the folder and
        /// its formatted path.
        /// </summary>
        private void Control_ChooseDynamicContentFolder()
        {
            if (!(CurrentChannel is ChannelEloqua channel)) return;

            var dataFolder =
                DynamicContentFolderTreeView.SelectedItem is RootDataFolder rootFolder
                    ? rootFolder.RootFolder
                    : DynamicContentFolderTreeView.SelectedItem as DataFolder;

            channel.SelectedDynamicContentFolder = dataFolder ??
                                                   throw new EloquaUserException(
                                                       "Please select dynamic content folder");

            channel.DynamicContentFolderFormattedName = dataFolder.GetCurrentFolderPath();

            DynamicContentFolderPopup.IsOpen = false;
        }
        #endregion


        /// <summary>
        /// Shared paging loop for all three folder workers. It runs on the worker thread and asks
        /// for up to 1000 folders per page of the given type until a blank body or an empty array
        /// comes back. Each page's ErrorMessage is checked before its body, so a failure on a later
        /// page throws and drops the pages already loaded.
        /// </summary>
        private List<Folder> LoadDataFolders(string folderType, IChannel channel, string opsType)
        {
            var page = 1;
            var fetch = true;
            var clientSession = this.PageHost.CurrentSession;
            var folders = new List<Folder>();

            while (fetch)
            {
                // The folder type goes in the JSON together with the page number and size. For
                // example, the first email request carries page 1, count 1000 and type "email".
                var jsonArgs = new JObject
                {
                    ["page"] = page,
                    ["count"] = 1000,
                    ["type"] = folderType
                };
                
                var configurationTask = System.Threading.Tasks.Task<OfflineConfigurationResults>.Factory.StartNew(() =>
                {
                    var encryptArgs = jsonArgs.ToString();
                    return ClientJobHelper.PerformOfflineConfiguration(
                        clientSession,
                        channel.ID,
                        opsType,
                        encryptArgs,
                        channel.Name
                    );
                });
                while (!System.Threading.Tasks.Task.WhenAll(configurationTask).IsCompleted)
                {
                    Thread.Sleep(500);
                }
                // The task has already finished here, so GetResult returns at once or rethrows the
                // task's original exception into the worker.
                var results = configurationTask.ConfigureAwait(false).GetAwaiter().GetResult();
                if (!string.IsNullOrEmpty(results.ErrorMessage))
                {
                    throw EloquaUserException.WithMessage(results.ErrorMessage);
                }
                fetch = !string.IsNullOrWhiteSpace(results.ResultBody);
                if (fetch)
                {
                    var pages = JsonConvert.DeserializeObject<Folder[]>(results.ResultBody);
                    fetch = pages != null && pages.Any();
                    if (fetch)
                    {
                        folders.AddRange(pages);
                        page++;
                    }
                }
            }

            // The list keeps the server's order. Sorting by Name happens later, in the collection
            // setters, once the list has been wrapped in RootDataFolders.
            return folders;
        }
    }
}
