/*
 * Admin designer for the Drupal content connector. It gives the host its display name, icon and
 * connector type, and it creates new DrupalConnector instances. It also mirrors the connector's
 * password settings through the password editor control. When a connector becomes current, its
 * clear-text password, secret flag and secret name are pushed into the editor, and each editor
 * change event copies one value back. On load, the session's key-vault availability is copied into
 * a bindable flag.
 */
using PelneRex.Resonance.ClientFramework.ContentConnectorAdmin;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace PelneRex.Resonance.Drupal
{
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Resonance.ClientFramework.Helpers;

    /// <summary>
    /// Interaction logic for DrupalConnectorAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "189EF139-408D-44DE-B92C-30A6833F1512",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.DrupalContentConnectorAdmin",
        IsAdministrationRequired = false,
        Type = "ContentConnectorAdminDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/drupal_64.png",
        XAMLFileName = "/PelneRex.Client;component/DrupalConnectorAdmin.xaml")]
    public partial class DrupalConnectorAdmin : ContentConnectorAdminBase
    {
        /// <summary>
        /// Backing field for HasKeyVaultProvider; it stays false until the Loaded handler reads the
        /// current session.
        /// </summary>
        private bool _hasKeyVaultProvider = false;
        public bool HasKeyVaultProvider
        {
            get
            {
                return this._hasKeyVaultProvider;
            }
            set
            {
                // Returning early on an equal value means bindings are not sent a change
                // notification when nothing changed.
                if (this._hasKeyVaultProvider == value)
                {
                    return;
                }
                this._hasKeyVaultProvider = value;
                RaisePropertyChanged("HasKeyVaultProvider");
            }
        }

        public DrupalConnectorAdmin()
        {
            InitializeComponent();
        }

        public override string DisplayName
        {
            get
            {
                return Plugins.Globalization.Shared.Drupal;
            }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/drupal_64.png";
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new DrupalConnector();
            }
            catch (Exception ex)
            {
                // Any failure while constructing the connector is rethrown as a Drupal-specific
                // exception that carries the original exception.
                throw DrupalPelneRexException.FailedToCreateANewDrupalConnectorObject(ex);
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(DrupalConnector);
            }
        }

        protected override void OnCurrentConnectorChanged()
        {
            try
            {
                // The pattern match skips the editor update when no connector is current or the
                // current one is not a DrupalConnector.
                if (CurrentConnector as DrupalConnector is DrupalConnector c)
                {
                    PasswordEditor.Password = c.Password.ClearTextPassword;
                    PasswordEditor.UseSecret = c.Password.UseKeyVaultSecret;
                    PasswordEditor.SecretText = c.Password.KeyVaultSecretName;
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the UI exception handler rather than propagating out of the
                // connector-change callback.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
        {
            // Read on each Loaded event; the property raises a change notification only when the
            // value differs from the last one.
            this.HasKeyVaultProvider = ClientSessionHelper.CurrentSession.HasKeyVaultProvider;
        }

        private void PasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector as DrupalConnector is DrupalConnector c)
                {
                    // Editor changes made while the view is closing are not written back, so the
                    // connector keeps the values it had at that point.
                    if (this.IsClosing == false)
                    {
                        c.Password.ClearTextPassword = PasswordEditor.Password;
                    }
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
                // Same guard as the password handler: only a current DrupalConnector is updated,
                // and only while the view is not closing.
                if (CurrentConnector as DrupalConnector is DrupalConnector c)
                {
                    if (this.IsClosing == false)
                    {
                        c.Password.UseKeyVaultSecret = PasswordEditor.UseSecret;
                    }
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
                // Same guard again; the secret name is copied as typed, with no check against
                // UseKeyVaultSecret.
                if (CurrentConnector as DrupalConnector is DrupalConnector c)
                {
                    if (this.IsClosing == false)
                    {
                        c.Password.KeyVaultSecretName = PasswordEditor.SecretText;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
