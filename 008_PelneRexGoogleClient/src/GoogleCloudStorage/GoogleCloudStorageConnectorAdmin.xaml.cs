/*
 * Serves as the admin editor for a cloud storage content connector. It creates the connector
 * object and, whenever the current connector changes, copies the connector's client secret and API
 * key settings into two secret editor controls. Each later editor change is written back to the
 * connector. Three buttons drive authorization: one opens the connector's authentication URL in
 * the default browser, one reads a code or an error from the connector's VerificationUrl query
 * string and then authorizes, and one resets. Most handlers catch their own exceptions and pass
 * them to AppMessageExceptionHandler.HandleUIException instead of letting them propagate.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Google.Shared.GoogleCloudStorage;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.ContentConnectorAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Plugins.Globalization;
using Telerik.Windows.Controls;
using KeyVaultSecretEditor=PelneRex.Resonance.ClientFramework.Controls.KeyVaultSecretEditor;
using PelneRex.Resonance.ClientFramework.Helpers;

namespace PelneRex.Google.Client.GoogleCloudStorage
{
    /// <summary>
    /// Interaction logic for GoogleCloudStorageConnectorAdmin.xaml
    /// </summary>
    [ResonancePlugin("11C1B8C6-EB9C-48EB-812F-E8520E9F1C34",
        Type = "ContentConnectorAdminDesigner",
        IsAdministrationRequired = false,
        TitleKey = "PelneRex.Plugins.Globalization.Shared.GoogleCloudStorageContentConnectorAdmin",
        XAMLFileName = "/PelneRex.Client;component/GoogleCloudStorage/GoogleCloudStorageConnectorAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/GoogleCloudStorage/images/Google-Cloud-Storage-Logo.png")]
    public partial class GoogleCloudStorageConnectorAdmin : ContentConnectorAdminBase
    {
        /// <summary>
        /// Backing field for HasKeyVaultProvider, filled from the current client session when the
        /// control loads.
        /// </summary>
        private bool _hasKeyVaultProvider;

        public GoogleCloudStorageConnectorAdmin()
        {
            InitializeComponent();
        }

        public bool HasKeyVaultProvider
        {
            get { return _hasKeyVaultProvider; }
            set
            {
                // Returning early on an unchanged value means RaisePropertyChanged fires only on a
                // real change.
                if (_hasKeyVaultProvider == value) return;
                
                _hasKeyVaultProvider = value;

                RaisePropertyChanged("HasKeyVaultProvider");
            }
        }

        public override string DisplayName
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.GoogleCloudStorage;
            }
        }

        public override string Icon
        {
            get
            {
                // Repeats the Icon value given in the ResonancePlugin attribute, so a new logo
                // path has to be set in both places.
                return "pack://application:,,,/PelneRex.Client;component/GoogleCloudStorage/images/Google-Cloud-Storage-Logo.png";
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new GoogleCloudStorageConnector();
            }
            catch (Exception)
            {
                // Any exception from the constructor is replaced by this plugin exception, and the
                // original exception is not passed into it.
                throw GoogleCloudStoragePelneRexException.FailedToCreateANewGoogleDriveConnectorObject();
            }
        }

        public override Type ObjectType
        {
            get { return typeof(GoogleCloudStorageConnector); }
        }

        protected override void OnCurrentConnectorChanged()
        {
            try
            {
                if (CurrentConnector is GoogleCloudStorageConnector connector)
                {
                    // Removing the handler before adding it keeps exactly one subscription when
                    // the same connector becomes current again. Without this, every repeat would
                    // add another handler and report each authorization error once more.
                    connector.AuthorizationCompleted -= Connector_AuthorizationCompleted;
                    connector.AuthorizationCompleted += Connector_AuthorizationCompleted;

                    // Each secret is loaded as three fields: the clear-text value, whether a key
                    // vault secret is used instead, and the vault secret name. The editor change
                    // handlers below write the same three fields back.
                    ClientSecretEditor.Password = connector.ClientSecret.ClearTextPassword;
                    ClientSecretEditor.UseSecret = connector.ClientSecret.UseKeyVaultSecret;
                    ClientSecretEditor.SecretText = connector.ClientSecret.KeyVaultSecretName;

                    ApiKeyEditor.Password = connector.ApiKey.ClearTextPassword;
                    ApiKeyEditor.UseSecret = connector.ApiKey.UseKeyVaultSecret;
                    ApiKeyEditor.SecretText = connector.ApiKey.KeyVaultSecretName;
                }
            }
            catch (Exception e)
            {
                AppMessageExceptionHandler.HandleUIException(e);
            }
        }

        private void Connector_AuthorizationCompleted(object sender, AuthorizationInfoEventArgs e)
        {
            try
            {
                // A null Error means authorization succeeded, and nothing is done in that case.
                if (e.Error != null)
                {
                    // An aggregate is unwrapped to its base exception so that the message shown is
                    // the underlying cause. Both throws here land in the catch below and are
                    // displayed, not propagated.
                    if (e.Error is AggregateException exception)
                    {
                        throw GoogleDriveUserException.WithMessage(exception.GetBaseException().Message);
                    }
                    throw GoogleDriveUserException.AuthorizingCodeHasFailed(e.Error);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
        {
            // This handler has no try block; it reads the session flag each time the control
            // loads.
            HasKeyVaultProvider = ClientSessionHelper.CurrentSession.HasKeyVaultProvider;
        }

        private void ClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Every editor handler follows this pattern: it writes one editor value to the
                // matching ClientSecret or ApiKey property. The write is skipped when the current
                // connector is not this type or when IsClosing is true.
                if (CurrentConnector is GoogleCloudStorageConnector connector && !IsClosing)
                {
                    connector.ClientSecret.ClearTextPassword = ClientSecretEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void ClientSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is GoogleCloudStorageConnector connector && !IsClosing)
                {
                    connector.ClientSecret.UseKeyVaultSecret = ClientSecretEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void ClientSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is GoogleCloudStorageConnector connector && !IsClosing)
                {
                    connector.ClientSecret.KeyVaultSecretName = ClientSecretEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void ApiKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same write-back pattern as the client secret handlers, applied to the ApiKey
                // fields.
                if (CurrentConnector is GoogleCloudStorageConnector connector && !IsClosing)
                {
                    connector.ApiKey.ClearTextPassword = ApiKeyEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void ApiKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is GoogleCloudStorageConnector connector && !IsClosing)
                {
                    connector.ApiKey.UseKeyVaultSecret = ApiKeyEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void ApiKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is GoogleCloudStorageConnector connector && !IsClosing)
                {
                    connector.ApiKey.KeyVaultSecretName = ApiKeyEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Stays null until the text box's Loaded event fires while a connector of this type is
        /// current.
        /// </summary>
        public TextBox? VerificationUrlTextBox { get; private set; }

        private void VerificationUrlTextBox_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is GoogleCloudStorageConnector && sender is TextBox box)
                {
                    VerificationUrlTextBox = box;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void GetAccessTokenButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is GoogleCloudStorageConnector connection)
                {
                    // A null or unparseable VerificationUrl raises a user exception, which the
                    // catch below reports.
                    if (!Uri.TryCreate(connection.VerificationUrl, UriKind.RelativeOrAbsolute, out var uri))
                    {
                        throw new GoogleCloudStorageUserException("Authorization URL is not valid");
                    }

                    // ParseQueryString decodes values, so a query "?code=ab%2Fc&error=" gives code
                    // "ab/c" and an empty error.
                    var queryString = HttpUtility.ParseQueryString(uri.Query);

                    var code = queryString.Get("code");
                    var error = queryString.Get("error");

                    // An error parameter that is not blank takes priority over any code in the
                    // same URL.
                    if (!String.IsNullOrWhiteSpace(error))
                        throw new GoogleCloudStorageUserException($"Authorization has failed. {error}");

                    // With no code in the URL, existing access and refresh tokens, and a decoded
                    // connection string that does not contain the Google OAuth auth endpoint, the
                    // connector is marked authorized without calling Authorize. For example, a
                    // second click after a successful authorization ends here.
                    if (String.IsNullOrWhiteSpace(code) && !String.IsNullOrWhiteSpace(connection.AccessToken) &&
                        !String.IsNullOrWhiteSpace(connection.RefreshToken) &&
                        !HttpUtility.UrlDecode(connection.ToString() ?? String.Empty).Contains("https://accounts.google.com/o/oauth2/auth"))
                    {
                        connection.IsAuthorized = true;
                        return;
                    }

                    // Reaching this point without a code means neither a fresh code nor usable
                    // stored tokens exist. The message points the user to reset authorization.
                    if (String.IsNullOrEmpty(code))
                    {
                        throw new GoogleCloudStorageUserException("Authorization access code is missing. Please reset authorization");
                    }

                    // The code is stored on the connector before Authorize is called, so Authorize
                    // runs with it in place.
                    connection.AccessCode = code;
                    connection.Authorize();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void ResetAuthButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is GoogleCloudStorageConnector connection)
                {
                    // Clearing authorization state is left entirely to the connector.
                    connection.ResetAuthorization();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void StartAuthButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is GoogleCloudStorageConnector connection)
                {
                    using Process p = new Process();
                    // Shell execute hands the URL to the system's default handler, normally a
                    // browser, instead of trying to run it as an executable. On .NET Core the
                    // default is false, and starting a URL that way fails.
                    p.StartInfo.UseShellExecute = true;
                    // The URL comes from the connector; a failure to build or open it is reported
                    // through the catch below.
                    p.StartInfo.FileName = connection.GetAuthenticationUrl();
                    p.Start();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
