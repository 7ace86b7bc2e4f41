/*
 * Provides the WPF admin designer plugin for RabbitMQ queue connectors. It gives the queue
 * connector admin framework a display name, an icon and the connector type, and it creates new
 * RabbitMQConnector instances. When the base class signals a new current connector, the password
 * editor is filled from that connector's Password settings. After that, each editor change event
 * writes its one field back to the connector, unless the view is closing. On load, the session's
 * key vault availability is copied into a bindable property, and exceptions raised in UI handlers
 * go to the shared UI exception handler instead of propagating.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.QueueConnectorAdmin;
using PelneRex.Resonance.RabbitMQ;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.RabbitMQ
{
    /// <summary>
    /// Interaction logic for RabbitMQConnectorAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "FC2973D4-9D79-4742-86BA-A31B3B8B8E83",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.RabbitMQConnectorAdmin",
        Type = "QueueConnectorAdminDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/rabbit-mq-logo-64px.png",
        IsAdministrationRequired = false,
        XAMLFileName = "/PelneRex.Client;component/RabbitMQConnectorAdmin.xaml")]
    public partial class RabbitMQConnectorAdmin : QueueConnectorAdminBase
    {
        /// <summary>
        /// Backing field for HasKeyVaultProvider. It stays false until the Loaded handler copies
        /// the session value.
        /// </summary>
        private bool _hasKeyVaultProvider;

        public RabbitMQConnectorAdmin()
            : base()
        {
            this.InitializeComponent();
        }

        public bool HasKeyVaultProvider
        {
            get
            {
                return this._hasKeyVaultProvider;
            }
            set
            {
                // Returning early on an equal value means PropertyChanged is raised only on a real
                // change.
                if (this._hasKeyVaultProvider == value)
                {
                    return;
                }
                this._hasKeyVaultProvider = value;
                this.RaisePropertyChanged(nameof(HasKeyVaultProvider));
            }
        }

        public override string DisplayName
        {
            get
            {
                return Plugins.Globalization.Shared.RabbitMQ;
            }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/rabbit-mq-logo-64px.png";
            }
        }

        /// <summary>
        /// Any failure while constructing the connector is passed to a RabbitMQ-specific exception
        /// factory, and the exception it returns is thrown.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new RabbitMQConnector();
            }
            catch (Exception ex)
            {
                throw RabbitMQPelneRexException.FailedToCreateANewRabbitMQConnectorObject(ex);
            }
        }

        /// <summary>
        /// Must name the same type that CreateNewObjectInstance creates. Keep the two in step if
        /// the connector class changes.
        /// </summary>
        public override Type ObjectType
        {
            get
            {
                return typeof(RabbitMQConnector);
            }
        }

        protected override void OnCurrentQueueConnectorChanged()
        {
            try
            {
                // A null connector or one of another type leaves the editor's current contents
                // untouched.
                if (this.CurrentQueueConnector is RabbitMQConnector conn)
                {
                    this.PasswordEditor.Password = conn.Password.ClearTextPassword;
                    this.PasswordEditor.UseSecret = conn.Password.UseKeyVaultSecret;
                    this.PasswordEditor.SecretText = conn.Password.KeyVaultSecretName;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs on every Loaded event, so the property reflects the session as it is each
            // time the view loads.
            this.HasKeyVaultProvider = ClientSessionHelper.CurrentSession.HasKeyVaultProvider;
        }

        private void PasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // The IsClosing check stops changes raised while the view shuts down from being
                // written into the connector.
                if (this.CurrentQueueConnector is RabbitMQConnector conn && !this.IsClosing)
                {
                    conn.Password.ClearTextPassword = this.PasswordEditor.Password;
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
                // Same guard as the password handler. Only the key vault toggle is copied here.
                if (this.CurrentQueueConnector is RabbitMQConnector conn && !this.IsClosing)
                {
                    conn.Password.UseKeyVaultSecret = this.PasswordEditor.UseSecret;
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
                // Same guard again. Only the secret name is copied back, and the clear-text
                // password is left as it is.
                if (this.CurrentQueueConnector is RabbitMQConnector conn && !this.IsClosing)
                {
                    conn.Password.KeyVaultSecretName = this.PasswordEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
