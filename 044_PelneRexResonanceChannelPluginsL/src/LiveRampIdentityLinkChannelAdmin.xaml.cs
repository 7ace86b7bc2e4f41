/*
 * Provides a WPF administration panel for a LiveRamp identity link channel, displayed as "LiveRamp
 * RampID". When the data context becomes a ChannelLiveRampIdentityLink, the panel loads its export
 * template and its SFTP and API credentials into the editors, with IgnoreChangedEvent raised so
 * the template chooser's change event does not write back. After that, every editor change event
 * copies its value into the matching property of the channel returned by CurrentChannel. Unlike
 * the LiveRamp channel panel, SFTP credential edits are stored only on the channel's SftpPassword,
 * and there is no public key handling.
 */
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Plugins;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    /// <summary>
    /// Interaction logic for LiveRampIdentityLinkChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "a4f9b033-73e8-447d-93b1-cff843ad9a1f",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.LiveRampIdentityLinkChannelAdmin",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/LiveRampIdentityLinkChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/liveramp.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class LiveRampIdentityLinkChannelAdmin : ChannelAdminBase
    {
        public LiveRampIdentityLinkChannelAdmin()
        {
            this.InitializeComponent();
            // Chooser changes are processed from the start; the flag is raised only while a new
            // data context is loaded.
            this.IgnoreChangedEvent = false;
        }

        #region ChannelAdminBase support

        public override string DisplayName
        {
            get { return "LiveRamp RampID"; }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/liveramp.png";
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelLiveRampIdentityLink);
            }
        }

        public override string Category
        {
            get { return Plugins.Globalization.Shared.DataOnboarding; }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            // Construction failures propagate as they are, without the wrapping that the LiveRamp
            // channel panel applies.
            return new ChannelLiveRampIdentityLink();
        }

        #endregion

        /// <summary>
        /// Guards StorageItemChooser_ChosenStorageItemChanged only; the credential editor handlers
        /// do not consult it.
        /// </summary>
        private bool IgnoreChangedEvent { get; set; }

        private void ChannelAdminBase_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var newObject = e.NewValue as ChannelLiveRampIdentityLink;
                // A data context of any other type returns early; the finally block still runs and
                // leaves the flag false.
                if (newObject == null)
                {
                    return;
                }

                // Raised before TemplateChooser is set so that the selection made here is not
                // copied back into the channel as a user edit.
                IgnoreChangedEvent = true;

                // Force each editor to remote serializator storage items
                if (newObject.ExportTemplate != null)
                {
                    this.TemplateChooser.SetStorageItemUsingID(newObject.ExportTemplate.ID, false);
                }
                else
                {
                    this.TemplateChooser.ChosenStorageItem = null;
                }

                // Set SFTP properties
                this.SftpPasswordEditor.Password = newObject.SftpPassword.ClearTextPassword;
                this.SftpPasswordEditor.UseSecret = newObject.SftpPassword.UseKeyVaultSecret;
                this.SftpPasswordEditor.SecretText = newObject.SftpPassword.KeyVaultSecretName;

                // Set API properties
                this.ApiKeyEditor.Password = newObject.ApiKey.ClearTextPassword;
                this.ApiKeyEditor.UseSecret = newObject.ApiKey.UseKeyVaultSecret;
                this.ApiKeyEditor.SecretText = newObject.ApiKey.KeyVaultSecretName;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Cleared even when loading throws, so later user selections are not ignored.
                IgnoreChangedEvent = false;
            }
        }

        private void StorageItemChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                // Chooser events raised while the data context is loading are skipped.
                if (this.IgnoreChangedEvent)
                {
                    return;
                }

                var channel = this.CurrentChannel as ChannelLiveRampIdentityLink;
                if (channel == null)
                {
                    return;
                }
                var storageItemChooser = sender as PelneRex.Resonance.ClientFramework.Controls.StorageItemChooser;
                if (storageItemChooser == null)
                {
                    return;
                }

                // Only TemplateChooser is handled. A chosen object that is not an ExportTemplate,
                // or no selection, sets the channel's template to null.
                if (storageItemChooser.Name == "TemplateChooser")
                {
                    var chosenExportTemplate = this.TemplateChooser.GetChosenSerializorObject() as ExportTemplate;
                    if (chosenExportTemplate != null)
                    {
                        channel.ExportTemplate = chosenExportTemplate;
                    }
                    else
                    {
                        channel.ExportTemplate = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SftpPasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelLiveRampIdentityLink channel = this.CurrentChannel as ChannelLiveRampIdentityLink;
                // Edits are dropped while the panel is closing or when the current channel is not
                // a ChannelLiveRampIdentityLink; the value goes only to SftpPassword.
                if (channel != null && !this.IsClosing)
                {
                    channel.SftpPassword.ClearTextPassword = this.SftpPasswordEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SftpPasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelLiveRampIdentityLink channel = this.CurrentChannel as ChannelLiveRampIdentityLink;
                if (channel != null && !this.IsClosing)
                {
                    // Same guard as the password handler; the flag is stored only on the channel's
                    // SFTP credential.
                    channel.SftpPassword.UseKeyVaultSecret = this.SftpPasswordEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SftpPasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelLiveRampIdentityLink channel = this.CurrentChannel as ChannelLiveRampIdentityLink;
                if (channel != null && !this.IsClosing)
                {
                    // The secret name is likewise written only to SftpPassword, with nothing
                    // mirrored into another configuration.
                    channel.SftpPassword.KeyVaultSecretName = this.SftpPasswordEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ApiKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelLiveRampIdentityLink channel = this.CurrentChannel as ChannelLiveRampIdentityLink;
                if (channel != null && !this.IsClosing)
                {
                    // The API key handlers follow the same pattern: check the channel type and
                    // closing state, then copy a single property.
                    channel.ApiKey.ClearTextPassword = this.ApiKeyEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ApiKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelLiveRampIdentityLink channel = this.CurrentChannel as ChannelLiveRampIdentityLink;
                if (channel != null && !this.IsClosing)
                {
                    channel.ApiKey.UseKeyVaultSecret = this.ApiKeyEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ApiKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelLiveRampIdentityLink channel = this.CurrentChannel as ChannelLiveRampIdentityLink;
                if (channel != null && !this.IsClosing)
                {
                    channel.ApiKey.KeyVaultSecretName = this.ApiKeyEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                // As in every handler in this panel, exceptions are reported through the shared UI
                // handler and not rethrown.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
