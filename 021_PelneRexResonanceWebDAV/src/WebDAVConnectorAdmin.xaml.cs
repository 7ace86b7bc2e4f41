/*
 * Lets a user edit a WebDAV connector in a WPF admin panel, working on the connector that the base
 * class exposes as CurrentConnector. When that connector changes, its password settings
 * (clear-text password, whether to use a key vault secret, and the secret name) are copied into
 * PasswordEditor. Each later edit in PasswordEditor raises an event whose handler writes that one
 * value back to the connector, unless the panel is closing. On load, the panel reads from the
 * current client session whether a key vault provider exists. Exceptions from these steps go to
 * the shared UI exception handler.
 */
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.ContentConnectorAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.WebDAV;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.WebDAV
{
    using Globalization = global::PelneRex.Plugins.Globalization;
    /// <summary>
    /// Interaction logic for WebDAVConnectorAdmin.xaml
    /// </summary>
    public partial class WebDAVConnectorAdmin : ContentConnectorAdminBase
    {
        /// <summary>
        /// Backing field for HasKeyVaultProvider; false until ThisConnector_Loaded reads the
        /// session.
        /// </summary>
        bool _hasKeyVaultProvider = false;

        public WebDAVConnectorAdmin()
        {
            this.InitializeComponent();
        }

        public bool HasKeyVaultProvider
        {
            get
            {
                return _hasKeyVaultProvider;
            }
            set
            {
                // Notifies only on a real change, so setting the same value twice raises no
                // PropertyChanged.
                if (_hasKeyVaultProvider != value)
                {
                    _hasKeyVaultProvider = value;
                    this.RaisePropertyChanged(nameof(HasKeyVaultProvider));
                }
            }
        }

        public override string DisplayName => Globalization.Shared.WebDAV;

        public override string Icon => $"pack://application:,,,/PelneRex.Client;component/images/webdav-logo.png";

        public override Type ObjectType => typeof(WebDAVConnector);

        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new WebDAVConnector();
            }
            catch (Exception ex)
            {
                // The caught exception is passed to a WebDAV-specific factory, and the exception
                // it returns is thrown in its place.
                throw WebDAVPelneRexException.FailedToCreateANewWebDAVConnectorObject(ex);
            }
        }

        protected override void OnCurrentConnectorChanged()
        {
            try
            {
                // A null connector or one of another type fails this match, which leaves the
                // editor unchanged.
                if (this.CurrentConnector is WebDAVConnector c)
                {
                    this.PasswordEditor.Password = c.Password.ClearTextPassword;
                    this.PasswordEditor.UseSecret = c.Password.UseKeyVaultSecret;
                    this.PasswordEditor.SecretText = c.Password.KeyVaultSecretName;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported through the UI handler under the "UI Policy" label rather
                // than thrown to the caller.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
        {
            // Check for key vault provider.
            this.HasKeyVaultProvider = ClientSessionHelper.CurrentSession.HasKeyVaultProvider;
        }

        private void PasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Editor changes that arrive while the panel is closing are not copied to the
                // connector.
                if (this.CurrentConnector is WebDAVConnector c && !this.IsClosing)
                {
                    c.Password.ClearTextPassword = this.PasswordEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void PasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentConnector is WebDAVConnector c && !this.IsClosing)
                {
                    // Like the other two handlers, this writes only its own field, so each field
                    // changes on its own event.
                    c.Password.UseKeyVaultSecret = this.PasswordEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void PasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentConnector is WebDAVConnector c && !this.IsClosing)
                {
                    c.Password.KeyVaultSecretName = this.PasswordEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
