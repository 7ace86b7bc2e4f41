/*
 * Provides the WPF editor page that the administration host loads as a plugin to create and edit
 * Amazon S3 connector objects. When the base class reports a new CurrentConnector, the secret key
 * and KMS encryption key settings are copied from that connector into two editor controls. Each
 * later edit in those controls is written straight back to the same connector, so the connector
 * object itself holds the edited state. Every handler sends exceptions to the shared UI exception
 * handler instead of letting them escape the event.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.ContentConnectorAdmin;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Markup;

namespace PelneRex.Amazon.Client.AmazonS3
{
    /// <summary>
    /// Interaction logic for AWSConnectorAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "d35e8be9-d564-423f-a17b-9ca6d0031f8c",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.AWSS3ContentConnectorAdmin",
        IsAdministrationRequired = false,
        Type = "ContentConnectorAdminDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/AmazonS3/images/AWS_S3_64.png",
        XAMLFileName = "/PelneRex.Client;component/AmazonS3/AWSConnectorAdmin.xaml")]
    public partial class AWSConnectorAdmin : Resonance.ClientFramework.ContentConnectorAdmin.ContentConnectorAdminBase
    {
        /// <summary>
        /// Backing field for HasKeyVaultProvider; it stays false until the Loaded handler reads the
        /// session value.
        /// </summary>
        private bool _hasKeyVaultProvider;

        public AWSConnectorAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises a change notification only when the value actually differs, so setting the same
        /// session value again notifies no listeners.
        /// </summary>
        public bool HasKeyVaultProvider
        {
            get { return _hasKeyVaultProvider; }
            set
            {
                if (_hasKeyVaultProvider != value)
                {
                    _hasKeyVaultProvider = value;
                    RaisePropertyChanged(nameof(HasKeyVaultProvider));
                }
            }
        }

        public override string DisplayName => PelneRex.Plugins.Globalization.Shared.AmazonWebServicesS3;
        public override string Icon => "pack://application:,,,/PelneRex.Client;component/AmazonS3/images/AWS_S3_64.png";
        /// <summary>
        /// Supplies a fresh AWSConnector when a new connector is created; any failure during
        /// construction is rethrown wrapped in the connector-specific exception, with the original
        /// as its cause.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new Shared.AmazonS3.AWSConnector();
            }
            catch (Exception ex)
            {
                throw AWSPelneRexException.FailedToCreateNewAmazonWebServicesS3ConnectorObject(ex);
            }
        }

        /// <summary>
        /// Names the connector type this designer edits, matching the instance
        /// CreateNewObjectInstance returns.
        /// </summary>
        public override Type ObjectType => typeof(Shared.AmazonS3.AWSConnector);

        /// <summary>
        /// Pushes the stored secret key and KMS key settings into the editors; null or a connector
        /// of another type leaves the editors untouched. Each key carries three parts that are kept
        /// together: the clear-text value, whether a key vault secret is used instead, and that
        /// secret's name.
        /// </summary>
        protected override void OnCurrentConnectorChanged()
        {
            try
            {
                if (CurrentConnector is Shared.AmazonS3.AWSConnector connector)
                {
                    this.SecretKeyEditor.Password = connector.SecretKey.ClearTextPassword;
                    this.SecretKeyEditor.UseSecret = connector.SecretKey.UseKeyVaultSecret;
                    this.SecretKeyEditor.SecretText = connector.SecretKey.KeyVaultSecretName;
                    this.KmsEncryptionKeyEditor.Password = connector.KmsEncryptionKey.ClearTextPassword;
                    this.KmsEncryptionKeyEditor.UseSecret = connector.KmsEncryptionKey.UseKeyVaultSecret;
                    this.KmsEncryptionKeyEditor.SecretText = connector.KmsEncryptionKey.KeyVaultSecretName;
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared handler under the "UI Policy" category rather than being
                // thrown out of the change notification.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reads key vault availability from the current client session each time the page raises
        /// Loaded.
        /// </summary>
        private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
        {
            this.HasKeyVaultProvider = ClientSessionHelper.CurrentSession.HasKeyVaultProvider;
        }

        /// <summary>
        /// Writes the edited secret key text back to the connector; the other five change handlers
        /// follow the same pattern for the remaining secret key and KMS key fields.
        /// </summary>
        private void SecretKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // The IsClosing check stops changes raised while the page is closing from being
                // written into the connector.
                if (CurrentConnector is Shared.AmazonS3.AWSConnector connector && !IsClosing)
                {
                    connector.SecretKey.ClearTextPassword = this.SecretKeyEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SecretKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is Shared.AmazonS3.AWSConnector connector && !IsClosing)
                {
                    connector.SecretKey.UseKeyVaultSecret = this.SecretKeyEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SecretKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is Shared.AmazonS3.AWSConnector connector && !IsClosing)
                {
                    connector.SecretKey.KeyVaultSecretName = this.SecretKeyEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void KmsEncryptionKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is Shared.AmazonS3.AWSConnector connector && !IsClosing)
                {
                    connector.KmsEncryptionKey.ClearTextPassword = this.KmsEncryptionKeyEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void KmsEncryptionKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is Shared.AmazonS3.AWSConnector connector && !IsClosing)
                {
                    connector.KmsEncryptionKey.UseKeyVaultSecret = this.KmsEncryptionKeyEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void KmsEncryptionKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is Shared.AmazonS3.AWSConnector connector && !IsClosing)
                {
                    connector.KmsEncryptionKey.KeyVaultSecretName = this.KmsEncryptionKeyEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
