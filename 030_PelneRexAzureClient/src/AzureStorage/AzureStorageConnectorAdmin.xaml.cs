/*
 * Provides the WPF admin designer for an Azure Storage content connector, registered as a
 * Resonance plugin. It creates new AzureStorageConnector objects and reports the connector type,
 * name and icon to the base class. When the current connector changes, its access key settings are
 * copied into AccessKeyEditor. Edits in that editor are then written back into the connector's
 * AccessKey, but only while the control is not closing. On load, HasKeyVaultProvider takes its
 * value from the current client session.
 */
using PelneRex.Azure.Shared.AzureStorage;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.ContentConnectorAdmin;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;

namespace PelneRex.Azure.Client.AzureStorage
{
    /// <summary>
    /// Interaction logic for AzureStorageConnectorAdmin.xaml
    /// </summary>
    [ResonancePlugin("49482127-5D42-4417-BF71-E1C250845DFF",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.AzureStorageContentConnectorAdmin",
        IsAdministrationRequired = false,
        Type = "ContentConnectorAdminDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/AzureStorage/images/azurestorage_64.png",
        XAMLFileName = "/PelneRex.Client;component/AzureStorage/AzureStorageConnectorAdmin.xaml")]
    public partial class AzureStorageConnectorAdmin : ContentConnectorAdminBase
    {
        /// <summary>
        /// Holds the value of HasKeyVaultProvider; it stays false until ThisConnector_Loaded copies
        /// the session value.
        /// </summary>
        private bool _hasKeyVaultProvider;

        /// <summary>
        /// Constructor for the <see cref="AzureStorageConnectorAdmin"/>.
        /// </summary>
        public AzureStorageConnectorAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whether the design instance has a key vault provider.
        /// </summary>
        public bool HasKeyVaultProvider
        {
            get
            {
                return _hasKeyVaultProvider;
            }
            set
            {
                // Returning early on an equal value means PropertyChanged fires only on a real
                // change; setting true twice raises it once.
                if (_hasKeyVaultProvider == value)
                {
                    return;
                }
                _hasKeyVaultProvider = value;
                RaisePropertyChanged(nameof(HasKeyVaultProvider));
            }
        }

        /// <summary>
        /// Gets the display name of this content connector type.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // The name comes from the globalization resource class rather than a literal
                // string.
                return global::PelneRex.Plugins.Globalization.Shared.AzureStorage;
            }
        }

        /// <summary>
        /// Gets the icon for this content connector type.
        /// </summary>
        public override string Icon
        {
            get
            {
                // This is the same pack URI as the Icon given in the ResonancePlugin attribute.
                return "pack://application:,,,/PelneRex.Client;component/AzureStorage/images/azurestorage_64.png";
            }
        }

        /// <summary>
        /// Gets the .NET object type that this generates.
        /// </summary>
        public override Type ObjectType
        {
            get
            {
                return typeof(AzureStorageConnector);
            }
        }

        /// <summary>
        /// Create a new instance of the connector object.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                // Any exception from the constructor is passed to the
                // AzureStoragePelneRexException factory, which builds the exception that is thrown
                // instead.
                return new AzureStorageConnector();
            }
            catch (Exception ex)
            {
                throw AzureStoragePelneRexException.FailedToCreateANewAzureStorageConnectorObject(ex);
            }
        }

        /// <summary>
        /// Called when the current connector is changed in the admin control.
        /// </summary>
        protected override void OnCurrentConnectorChanged()
        {
            try
            {
                // A null connector or one of another type leaves the editor untouched, so it keeps
                // showing whatever it held before.
                if (CurrentConnector is not AzureStorageConnector sc)
                {
                    return;
                }

                // Three settings are copied: the clear-text key, whether to use a key vault
                // secret, and that secret's name.
                AccessKeyEditor.Password = sc.AccessKey.ClearTextPassword;
                AccessKeyEditor.UseSecret = sc.AccessKey.UseKeyVaultSecret;
                AccessKeyEditor.SecretText = sc.AccessKey.KeyVaultSecretName;

            }
            catch (Exception ex)
            {
                // Errors are reported through the shared UI exception handler rather than thrown
                // out of the change notification.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
        {
            // This is read once, when the control loads, so it reflects the session at that
            // moment.
            HasKeyVaultProvider = ClientSessionHelper.CurrentSession.HasKeyVaultProvider;
        }

        private void AccessKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // The value is written straight into the AccessKey of the connector held by
                // CurrentConnector; while IsClosing is true, the edit is dropped.
                if (CurrentConnector is AzureStorageConnector sc &&
                    !IsClosing)
                {
                    sc.AccessKey.ClearTextPassword = AccessKeyEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AccessKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is AzureStorageConnector sc &&
                    !IsClosing)
                {
                    // The same closing guard applies to the flag that chooses between the
                    // clear-text key and the key vault secret.
                    sc.AccessKey.UseKeyVaultSecret = AccessKeyEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AccessKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentConnector is AzureStorageConnector sc &&
                    !IsClosing)
                {
                    // The secret name is stored as typed, with no check that it is non-empty.
                    sc.AccessKey.KeyVaultSecretName = AccessKeyEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
