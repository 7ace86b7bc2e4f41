/*
 * Code-behind for the Customer Match channel admin view, registered as a channel admin designer
 * plugin that creates ChannelGoogleAdsCustomerMatch objects. When the current channel changes,
 * each secret editor (client secret, developer token) is filled from the channel, and the editors'
 * change handlers copy edits back unless the view is closing. Authorization takes two steps: the
 * authorize command validates credentials and opens the channel's authentication URL, then the
 * access-token button takes the code parameter from VerificationURL and calls Authorize. Handler
 * exceptions go to AppMessageExceptionHandler instead of escaping.
 */
using PelneRex.Google.Client.GoogleAds.Commands;
using PelneRex.Google.Shared.GoogleAds;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Diagnostics;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Plugins.Exceptions;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Google.Client.GoogleAds
{
    [ResonancePlugin(
        "1fb9713d-0c9e-4ef6-9b9b-55a639356542",
        Title = "Google Ads Customer Match channel admin",
        Description = "Google Ads Customer Match channel admin",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/GoogleAds/GoogleAdsCustomerMatchChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/GoogleAds/images/GoogleAds.png",
        IsDocumentDatabaseEnabled = true
    )]
    public partial class GoogleAdsCustomerMatchChannelAdmin : ChannelAdminBase
    {
        public GoogleAdsCustomerMatchChannelAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataOnboarding comes from the static import of PelneRex.Plugins.Globalization.Shared.
        /// </summary>
        public override string Category => DataOnboarding;

        public override string DisplayName => "Google Ads Customer Match";

        public override string Icon => "pack://application:,,,/PelneRex.Client;component/GoogleAds/images/GoogleAds.png";

        public override Type ObjectType => typeof(ChannelGoogleAdsCustomerMatch);

        /// <summary>
        /// Any exception from the constructor is replaced by a plugin-specific exception; the
        /// caught one is not passed to it.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelGoogleAdsCustomerMatch();
            }
            catch (Exception)
            {
                throw GoogleAdsPelneRexException.FailedToCreateANewGoogleAdsCustomerMatchChannelObject();
            }
        }

        protected override void OnCurrentChannelChanged()
        {
            try
            {
                // For a null channel or another channel type, only the two Password fields are
                // cleared; the UseSecret and SecretText values already shown stay as they were.
                if (CurrentChannel is ChannelGoogleAdsCustomerMatch googleAdsChannel)
                {
                    ClientSecretEditor.Password = googleAdsChannel.ClientSecret.ClearTextPassword;
                    ClientSecretEditor.UseSecret = googleAdsChannel.ClientSecret.UseKeyVaultSecret;
                    ClientSecretEditor.SecretText = googleAdsChannel.ClientSecret.KeyVaultSecretName;
                    
                    DeveloperTokenEditor.Password = googleAdsChannel.DeveloperToken.ClearTextPassword;
                    DeveloperTokenEditor.UseSecret = googleAdsChannel.DeveloperToken.UseKeyVaultSecret;
                    DeveloperTokenEditor.SecretText = googleAdsChannel.DeveloperToken.KeyVaultSecretName;
                }
                else
                {
                    ClientSecretEditor.Password = string.Empty;
                    DeveloperTokenEditor.Password = string.Empty;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// With no Customer Match channel loaded, CanExecute keeps its default of false. Otherwise
        /// every routed command is enabled, except authorize and reset, which follow
        /// CanAuthorizeOrReset.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (CurrentChannel is ChannelGoogleAdsCustomerMatch googleAdsChannel)
            {
                e.CanExecute = true;
                if (e.Command == AuthorizationCommands.ResetAuthorizationCommand ||
                    e.Command == AuthorizationCommands.AuthorizeCommand)
                {
                    e.CanExecute = googleAdsChannel.CanAuthorizeOrReset;
                }
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // For any other channel type the handler returns early, so the commands have no
                // effect.
                if (CurrentChannel is not ChannelGoogleAdsCustomerMatch googleAdsChannel)
                {
                    return;
                }

                if (e.Command == AuthorizationCommands.ResetAuthorizationCommand)
                {
                    // The verification box is emptied after a reset so an old redirect URL is not
                    // left on screen.
                    googleAdsChannel.ResetAuthorization();
                    // The text box is known only after its Loaded handler has run, so the
                    // reference can still be null here.
                    if (_verificationUrlTextBox != null)
                    {
                        _verificationUrlTextBox.Text = string.Empty;
                    }
                }
                else if (e.Command == AuthorizationCommands.AuthorizeCommand)
                {
                    // Validation comes first, so bad credentials throw into the catch below before
                    // anything is launched.
                    GoogleAdsHelper.ValidateCredentials(googleAdsChannel);
                    using (var proc = new Process())
                    {
                        // Shell execution hands the URL to the operating system's default handler;
                        // disposing the Process object afterwards does not close what was opened.
                        proc.StartInfo.UseShellExecute = true;
                        proc.StartInfo.FileName = googleAdsChannel.GetAuthenticationURL();
                        proc.Start();
                    }

                    // Clears any verification URL left from an earlier attempt.
                    if (_verificationUrlTextBox != null)
                    {
                        _verificationUrlTextBox.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The IsClosing check keeps editor changes raised during closing from overwriting the
        /// channel; the five handlers below use the same guard for the other secret fields.
        /// </summary>
        private void ClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelGoogleAdsCustomerMatch googleAdsChannel && !this.IsClosing)
                {
                    googleAdsChannel.ClientSecret.ClearTextPassword = ClientSecretEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ClientSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelGoogleAdsCustomerMatch googleAdsChannel && !this.IsClosing)
                {
                    googleAdsChannel.ClientSecret.UseKeyVaultSecret = ClientSecretEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ClientSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelGoogleAdsCustomerMatch googleAdsChannel && !this.IsClosing)
                {
                    googleAdsChannel.ClientSecret.KeyVaultSecretName = ClientSecretEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void DeveloperTokenEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelGoogleAdsCustomerMatch googleAdsChannel && !this.IsClosing)
                {
                    googleAdsChannel.DeveloperToken.ClearTextPassword = DeveloperTokenEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void DeveloperTokenEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelGoogleAdsCustomerMatch googleAdsChannel && !this.IsClosing)
                {
                    googleAdsChannel.DeveloperToken.UseKeyVaultSecret = DeveloperTokenEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void DeveloperTokenEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is ChannelGoogleAdsCustomerMatch googleAdsChannel && !this.IsClosing)
                {
                    googleAdsChannel.DeveloperToken.KeyVaultSecretName = DeveloperTokenEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Set by VerificationUrlTextBox_OnLoaded so the command handlers can clear the box; it
        /// stays null until that event fires while a Customer Match channel is loaded.
        /// </summary>
        private TextBox _verificationUrlTextBox;
        private void VerificationUrlTextBox_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The box is remembered only when a Customer Match channel is current at load
                // time; a box loaded while another channel type is current is not captured by that
                // load.
                if (CurrentChannel is ChannelGoogleAdsCustomerMatch)
                {
                    if (sender is TextBox textBox)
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
        /// Completes authorization from the URL the user was redirected to; an empty or whitespace
        /// VerificationURL makes it do nothing.
        /// </summary>
        private void GetAccessTokenButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel is not ChannelGoogleAdsCustomerMatch googleAdsChannel)
                {
                    return;
                }

                if (!string.IsNullOrWhiteSpace(googleAdsChannel.VerificationURL))
                {
                    // A string that is not an absolute URI throws UriFormatException here, which
                    // the catch reports.
                    var redirectUri = new Uri(googleAdsChannel.VerificationURL);
                    var queryParams = HttpUtility.ParseQueryString(redirectUri.Query);
                    // For a URL ending in ?code=abc&scope=x this gives abc; when there is no code
                    // parameter, Get returns null and that null becomes the access code.
                    var accessCode = queryParams.Get("code");
                    googleAdsChannel.AccessCode = accessCode;
                    googleAdsChannel.Authorize();
                }
            }
            catch (Exception ex)
            {
                // This handler alone also puts the error message on the status bar.
                UIHelper.SetStatusBarText(ex.Message);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
