/*
 * Provides a WPF designer panel for a Bitly adaptor: it creates new adaptor instances, copies the
 * adaptor's client secret into ClientSecretEditor and writes edits back, and drives a
 * browser-based authorization flow. The flow has a fixed order: the start button opens the
 * adaptor's authentication URL and sets IsRequestingAccessToken, and the access-token button later
 * takes the "code" query parameter from VerificationUrl and exchanges it through Authorize. Every
 * handler that touches the adaptor first checks that CurrentAdaptor is a BitlyAdaptor. Handlers
 * send exceptions to AppMessageExceptionHandler so they do not escape the WPF event.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.AdaptorDesigner;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.WebAdapters.BitlyClient
{
    /// <summary>
    /// Interaction logic for BitlyAdaptorAdmin.xaml
    /// </summary>
    [ResonancePlugin("75918c45-49cf-4634-9ab3-1361c43c0812", TitleKey = "PelneRex.Plugins.Globalization.Shared.BitlyAdapterAdmin", IsAdministrationRequired = false, Type = "WebAdaptorDesigner", XAMLFileName = "/PelneRex.Client;component/BitlyAdaptorAdmin.xaml")]
    public partial class BitlyAdaptorAdmin : WebAdaptorDesignerBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts false and is refreshed from the current client session when the control loads.
        /// </summary>
        private bool _hasKeyVaultProvider = false;

        public BitlyAdaptorAdmin()
        {
            InitializeComponent();
        }

        public bool HasKeyVaultProvider
        {
            get
            {
                return this._hasKeyVaultProvider;
            }
            set
            {
                // Returns early on an equal value, so PropertyChanged fires only on a real change.
                if (this._hasKeyVaultProvider == value)
                {
                    return;
                }
                this._hasKeyVaultProvider = value;
                this.RaisePropertyChanged("HasKeyVaultProvider");
            }
        }
        public event PropertyChangedEventHandler? PropertyChanged;
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string DisplayName
        {
            get { return PelneRex.Plugins.Globalization.Shared.Bitly; }
        }
        public override string Icon
        {
            get { return "/PelneRex.Client;component/images/webstats_64.png"; }
        }

        /// <summary>
        /// A construction failure is passed as the argument to a Bitly-specific exception factory,
        /// and the exception it returns is thrown.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new BitlyAdaptor();
            }
            catch (Exception ex)
            {
                throw BitlyPelneRexException.FailedToCreateANewBitlyAdapterObject(ex);
            }
        }

        public override Type ObjectType
        {
            get { return typeof(BitlyAdaptor); }
        }

        public override bool CleanAuthWebBrowserCache
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Copies the three client secret fields into the editor. For a null or non-Bitly adaptor
        /// only the password is cleared, and UseSecret and SecretText keep their previous values.
        /// </summary>
        protected override void OnCurrentAdaptorChanged()
        {
            try
            {
                if (this.CurrentAdaptor is BitlyAdaptor adaptor)
                {
                    this.ClientSecretEditor.Password = adaptor.ClientSecret.ClearTextPassword;

                    this.ClientSecretEditor.UseSecret = adaptor.ClientSecret.UseKeyVaultSecret;
                    this.ClientSecretEditor.SecretText = adaptor.ClientSecret.KeyVaultSecretName;
                }
                else
                {
                    this.ClientSecretEditor.Password = string.Empty;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void GetAccessTokenButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(this.CurrentAdaptor is BitlyAdaptor bitlyAdaptor))
                {
                    return;
                }
                if (Uri.TryCreate(bitlyAdaptor.VerificationUrl, UriKind.RelativeOrAbsolute, out var result))
                {
                    string text = HttpUtility.ParseQueryString(result.Query).Get("code");
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        bitlyAdaptor.AccessToken = bitlyAdaptor.Authorize(text);
                        // VerificationUrl is cleared and the requesting state ends only when the
                        // token is non-blank. A blank token leaves both unchanged, so the user can
                        // try again.
                        if (!string.IsNullOrWhiteSpace(bitlyAdaptor.AccessToken))
                        {
                            bitlyAdaptor.VerificationUrl = string.Empty;
                            bitlyAdaptor.IsRequestingAccessToken = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void StartAuthButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(this.CurrentAdaptor is BitlyAdaptor bitlyAdaptor))
                {
                    return;
                }
                // With UseShellExecute set, the operating system opens the URL in its default
                // handler. Disposing the Process object afterwards only releases the handle and
                // leaves the browser open.
                using (System.Diagnostics.Process process = new System.Diagnostics.Process())
                {
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.FileName = bitlyAdaptor.GetAuthenticationUrl();
                    process.Start();
                }
                // This runs only after Start returns, so a launch failure skips it and goes to the
                // catch block.
                bitlyAdaptor.IsRequestingAccessToken = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Does nothing when the current adaptor is not a BitlyAdaptor.
        /// </summary>
        private void ResetAuthButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                (this.CurrentAdaptor as BitlyAdaptor)?.ResetAuthorization();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
        {
            // Going through the property setter raises PropertyChanged whenever the session value
            // differs from the stored one, so bindings pick up the change.
            this.HasKeyVaultProvider = ClientSessionHelper.CurrentSession.HasKeyVaultProvider;
        }

        /// <summary>
        /// This handler and the two below each write one client secret field from the editor back
        /// to the adaptor. The IsClosing check keeps edits made while the designer is closing from
        /// reaching the adaptor.
        /// </summary>
        private void ClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var adaptor = this.CurrentAdaptor as BitlyAdaptor;
                if (null != adaptor && !this.IsClosing)
                {
                    adaptor.ClientSecret.ClearTextPassword = this.ClientSecretEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Switches the adaptor between the clear-text password and the key vault secret, following
        /// the editor's toggle.
        /// </summary>
        private void ClientSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var adaptor = this.CurrentAdaptor as BitlyAdaptor;
                if (null != adaptor && !this.IsClosing)
                {
                    adaptor.ClientSecret.UseKeyVaultSecret = this.ClientSecretEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Stores the key vault secret name the user typed, whatever the UseSecret setting is.
        /// </summary>
        private void ClientSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var adaptor = this.CurrentAdaptor as BitlyAdaptor;
                if (null != adaptor && !this.IsClosing)
                {
                    adaptor.ClientSecret.KeyVaultSecretName = this.ClientSecretEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
