/*
 * Provides the WPF admin view for a Google Firebase direct channel, binding two secret editors to
 * the channel's client secret and web API key and driving its OAuth authorization.
 * OnCurrentChannelChanged copies channel values into the editors, and the editor change handlers
 * copy edits back onto the current ChannelGoogleFirebaseDirect. AuthorizeCommand passes the
 * channel's authentication URL to GoogleFirebaseHelper, after which the auth browser callbacks
 * read the code or error from the query string and call Authorize or ResetAuthorization. A stored
 * verification URL offers a manual route to the same code. Most handlers catch exceptions and pass
 * them to AppMessageExceptionHandler.
 */
using System.Windows;
using System.Windows.Controls;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Google.Shared.GoogleFirebase;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Serialization;
using PelneRex.Plugins.Globalization;
using System;
using System.Web;
using PelneRex.Google.Client.GoogleFirebase.Commands;
using System.Windows.Input;

namespace PelneRex.Google.Client.GoogleFirebase
{
    [ResonancePlugin("6ec8fe35-e2cd-443f-9f2f-3a818a6d2f57",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.GoogleFirebaseDirectChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.GoogleFirebaseDirect",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/GoogleFirebase/GoogleFirebaseDirectChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/GoogleFirebase/images/FirebaseLogo.png",
        IsDocumentDatabaseEnabled = true
        )]
    public partial class GoogleFirebaseDirectChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// Set only by VerificationUrlTextBox_OnLoaded, so it stays null until then and is
        /// null-checked before being cleared.
        /// </summary>
        private TextBox? _verificationUrlTextBox;

        #region Plugin Tab Standard View Properties

        public GoogleFirebaseDirectChannelAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The contact key for this channel type is a phone number.
        /// </summary>
        public override string DisplayName => Plugins.Globalization.Shared.GoogleFirebaseDirect;
        public override string Icon => "pack://application:,,,/PelneRex.Client;component/GoogleFirebase/images/FirebaseLogo.png";
        public override string ContactKeyName => "Phone Number";
        public override string ContactKeyPluralName => "Phone Numbers";
        public override string Category => Plugins.Globalization.Shared.Mobile;

        /// <summary>
        /// Returns the same type that ObjectType reports.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new ChannelGoogleFirebaseDirect();
        }

        public override Type ObjectType => typeof(ChannelGoogleFirebaseDirect);

        #endregion

        /// <summary>
        /// Each secret is loaded as clear-text password, key-vault flag and key-vault secret name.
        /// For any other channel type only the passwords are blanked, while the UseSecret flags and
        /// secret names keep what they last showed.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                if (CurrentChannel is ChannelGoogleFirebaseDirect channel)
                {
                    this.ClientSecretEditor.Password = channel.ClientSecret.ClearTextPassword;
                    this.ClientSecretEditor.UseSecret = channel.ClientSecret.UseKeyVaultSecret;
                    this.ClientSecretEditor.SecretText = channel.ClientSecret.KeyVaultSecretName;

                    this.WebApiKeyEditor.Password = channel.WebApiKey.ClearTextPassword;
                    this.WebApiKeyEditor.UseSecret = channel.WebApiKey.UseKeyVaultSecret;
                    this.WebApiKeyEditor.SecretText = channel.WebApiKey.KeyVaultSecretName;
                }
                else
                {
                    this.ClientSecretEditor.Password = string.Empty;
                    this.WebApiKeyEditor.Password = string.Empty;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #region Credentials

        /// <summary>
        /// The six editor handlers each copy one editor value onto ClientSecret or WebApiKey. They
        /// do nothing for another channel type or once IsClosing is set, so changes raised while
        /// the view closes never reach the channel.
        /// </summary>
        private void ClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelGoogleFirebaseDirect channel && !this.IsClosing)
                {
                    channel.ClientSecret.ClearTextPassword = this.ClientSecretEditor.Password;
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
                if (this.CurrentChannel is ChannelGoogleFirebaseDirect channel && !this.IsClosing)
                {
                    channel.ClientSecret.UseKeyVaultSecret = this.ClientSecretEditor.UseSecret;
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
                if (this.CurrentChannel is ChannelGoogleFirebaseDirect channel && !this.IsClosing)
                {
                    channel.ClientSecret.KeyVaultSecretName = this.ClientSecretEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void WebApiKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelGoogleFirebaseDirect channel && !this.IsClosing)
                {
                    channel.WebApiKey.ClearTextPassword = this.WebApiKeyEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void WebApiKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelGoogleFirebaseDirect channel && !this.IsClosing)
                {
                    channel.WebApiKey.UseKeyVaultSecret = this.WebApiKeyEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void WebApiKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelGoogleFirebaseDirect channel && !this.IsClosing)
                {
                    channel.WebApiKey.KeyVaultSecretName = this.WebApiKeyEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        /// <summary>
        /// When the address contains RedirectUri and the channel is not yet authorized, the query
        /// is handled, but closeBrowser stays false on this path whatever HandleWebBrowserEvent
        /// returns. Otherwise the browser closes exactly when the channel reports IsAuthorized. A
        /// non-Firebase channel leaves it false.
        /// </summary>
        public override void OnAuthWebBrowserNavigated(Uri uri, out bool closeBrowser)
        {
            closeBrowser = false;

            if (this.CurrentChannel is ChannelGoogleFirebaseDirect channel)
            {
                // Contains is a substring test, so a redirect carrying a query string still
                // matches.
                if (uri.ToString().Contains(channel.RedirectUri) && (!channel.IsAuthorized))
                {
                    HandleWebBrowserEvent(uri);
                }
                else
                {
                    closeBrowser = channel.IsAuthorized;
                }
            }

        }

        /// <summary>
        /// Here the result of HandleWebBrowserEvent decides directly whether the browser closes.
        /// </summary>
        public override void OnAuthWebBrowserNavigating(Uri uri, out bool closeBrowser)
        {
            closeBrowser = HandleWebBrowserEvent(uri);
        }

        /// <summary>
        /// Returns whether the browser should close. Example: ?error=access_denied resets
        /// authorization and returns true; ?code=abc stores abc as AccessCode, calls Authorize and
        /// returns true only if an access token resulted; with neither, it returns true only when
        /// both tokens already exist and the URL is not the Google auth page.
        /// </summary>
        private bool HandleWebBrowserEvent(Uri uri)
        {
            var firebaseChannel = this.CurrentChannel as ChannelGoogleFirebaseDirect;

            // If navigating to final URL, get and handle the "code" if present, otherwise the "error". Then close the browser.
            if (uri != null)
            {
                var queryString = HttpUtility.ParseQueryString(uri.Query);

                var authorizationCode = queryString.Get("code");

                var error = queryString.Get("error");

                // An error wins over a code: any non-blank error clears authorization even if a
                // code is also present.
                if (!string.IsNullOrWhiteSpace(error))
                {
                    firebaseChannel?.ResetAuthorization();
                    return true;
                }

                // The redirect may arrive without a "code", so check for it.
                if (string.IsNullOrWhiteSpace(authorizationCode))
                {
                    // If we have the refresh and access tokens, and the uri does not contain "https://accounts.google.com/o/oauth2/auth", the user has not logged in again - indicate by returning false for closeBrowser
                    if (!string.IsNullOrWhiteSpace(firebaseChannel?.AccessToken)
                        && (!string.IsNullOrWhiteSpace(firebaseChannel.RefreshToken))
                        && (!HttpUtility.UrlDecode(uri.ToString()).Contains("https://accounts.google.com/o/oauth2/auth")))
                    {
                        // The URL is decoded before the auth-page test so an encoded form is still
                        // detected, and passing the AccessToken test proves firebaseChannel is not
                        // null here. Holding both tokens is taken as already authorized.
                        firebaseChannel.IsAuthorized = true;
                        return true;
                    }

                    return false;
                }

                // A non-blank code with no Firebase channel has nowhere to go, so the browser
                // stays open.
                if (firebaseChannel == null)
                    return false;

                firebaseChannel.AccessCode = authorizationCode;
                firebaseChannel.Authorize();

                // Success is judged only by AccessToken being non-blank after Authorize.
                return !string.IsNullOrWhiteSpace(firebaseChannel.AccessToken);
            }

            return false;
        }

        /// <summary>
        /// With a Firebase channel, every command is enabled except the two authorization commands,
        /// which follow CanAuthorizeOrReset. For other channel types CanExecute is left at its
        /// default, which WPF treats as disabled.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CurrentChannel is ChannelGoogleFirebaseDirect channel)
            {
                e.CanExecute = true;
                if ((e.Command == AuthorizationCommands.ResetAuthorizationCommand) || (e.Command == AuthorizationCommands.AuthorizeCommand))
                {
                    e.CanExecute = channel.CanAuthorizeOrReset;
                }
            }
        }

        /// <summary>
        /// Reset clears the channel's authorization and the verification URL box. Authorize first
        /// asks ValidateCredentials whether the channel is already authenticated, and only if not
        /// passes the authentication URL to AuthorizeGoogleFirebase and clears the box.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is not ChannelGoogleFirebaseDirect channel)
                    return;

                if (e.Command == AuthorizationCommands.ResetAuthorizationCommand)
                {
                    channel.ResetAuthorization();

                    if (_verificationUrlTextBox != null)
                        _verificationUrlTextBox.Text = string.Empty;
                }
                else if (e.Command == AuthorizationCommands.AuthorizeCommand)
                {
                    GoogleFirebaseHelper.ValidateCredentials(channel, out var authenticated);
                    if (!authenticated)
                    {
                        GoogleFirebaseHelper.AuthorizeGoogleFirebase(channel.GetAuthenticationURL());

                        if (_verificationUrlTextBox != null)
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
        /// A non-null Error becomes a user exception shown through the UI handler; a null Error is
        /// ignored.
        /// </summary>
        private void Connector_AuthorizationCompleted(object sender, AuthorizationInfoEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw GoogleDriveUserException.AuthorizingCodeHasFailed(e.Error);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Takes the code parameter from the channel's VerificationURL and authorizes with it; a
        /// blank URL does nothing. If the URL has no code, AccessCode becomes null before Authorize
        /// runs. A relative or malformed URL makes new Uri throw, and that message goes to the
        /// status bar as well as the handler.
        /// </summary>
        private void GetAccessTokenButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is not ChannelGoogleFirebaseDirect channel)
                    return;

                if (!string.IsNullOrWhiteSpace(channel.VerificationURL))
                {
                    var queryString = HttpUtility.ParseQueryString(new Uri(channel.VerificationURL).Query);

                    var authorizationCode = queryString.Get("code");

                    channel.AccessCode = authorizationCode;
                    channel.Authorize();
                }
            }
            catch (Exception ex)
            {
                UIHelper.SetStatusBarText(ex.Message);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The box is remembered only while a Firebase channel is current; otherwise the reset and
        /// authorize paths cannot clear it.
        /// </summary>
        private void VerificationUrlTextBox_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelGoogleFirebaseDirect &&
                    sender is TextBox textBox)
                {
                    _verificationUrlTextBox = textBox;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
