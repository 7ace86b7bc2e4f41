/*
 * Provides a WPF administration panel for a LiveRamp channel, plus a value converter that shows
 * its file-type enum values as text labels. When the data context becomes a ChannelLiveRamp, the
 * panel loads the channel's export template and both credential sets into the editors, with
 * IgnoreChangedEvent raised so the template chooser does not write its selection back. After that,
 * each editor's change event copies its value into the channel returned by CurrentChannel. SFTP
 * credential edits are also mirrored into the target file configuration's FTP location password
 * when one exists, and the public key buttons set or clear the PGP key held in that configuration.
 */
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    /// <summary>
    /// Maps FileTypeEnum values to the labels in LiveRampChannelAdmin.FileTypeSelector for binding,
    /// and maps labels back to enum values.
    /// </summary>
    [ValueConversion(typeof(FileTypeEnum), typeof(string))]
    public class FileTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a FileTypeEnum that has an entry is translated, e.g. FileTypeEnum.UsPii becomes
            // "US PII"; any other input, including null or an enum value without an entry, is
            // returned unchanged.
            if (value is FileTypeEnum)
            {
                FileTypeEnum fileTypeEnum = (FileTypeEnum)value;
                string result;
                if (LiveRampChannelAdmin.FileTypeSelector.TryGetValue(fileTypeEnum, out result))
                {
                    return result;
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A string is converted only when it is one of the dictionary's labels, e.g. "EU PII"
            // yields FileTypeEnum.EuPii; any other value is passed back as it came in.
            if (value is string s && LiveRampChannelAdmin.FileTypeSelector.ContainsValue(s))
            {
                return LiveRampChannelAdmin.FileTypeSelector
                    .Where(item => string.Equals(item.Value, s, StringComparison.InvariantCultureIgnoreCase))
                    .Select(item => item.Key)
                    .FirstOrDefault();
            }
            return value;
        }
    }

    /// <summary>
    /// Interaction logic for LiveRampChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "964e9189-ea8f-4d91-b684-15beb730a8fb",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.LiveRampChannelAdmin",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/LiveRampChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/liveramp.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class LiveRampChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// Label table shared with FileTypeConverter; its two entries decide which file types get a
        /// text label and which strings ConvertBack can turn back into an enum.
        /// </summary>
        public static readonly Dictionary<FileTypeEnum, string> FileTypeSelector = new Dictionary<FileTypeEnum, string>
        {
            {FileTypeEnum.UsPii, "US PII"},
            {FileTypeEnum.EuPii, "EU PII"},
        };

        public LiveRampChannelAdmin()
        {
            // Builds the XAML-defined controls, so TemplateChooser and the password editors exist
            // before any handler touches them.
            this.InitializeComponent();
            // Template chooser changes are processed from the start; only
            // ChannelAdminBase_DataContextChanged turns this off, and only temporarily.
            this.IgnoreChangedEvent = false;
        }

        #region ChannelAdminBase support

        public override string DisplayName
        {
            get { return Plugins.Globalization.Shared.LiveRamp; }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/liveramp.png";
            }
        }

        public override string Category
        {
            get { return Plugins.Globalization.Shared.DataOnboarding; }
        }
        public override ISerializor CreateNewObjectInstance()
        {
            // Any exception raised while constructing the channel is rethrown as the
            // LiveRamp-specific exception, with the original exception passed to it.
            try
            {
                return new ChannelLiveRamp();
            }
            catch (Exception ex)
            {
                throw LiveRampPelneRexException.FailedToCreateANewChannelLiveRampChannelObject(ex);
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelLiveRamp);
            }
        }

        #endregion

        /// <summary>
        /// True only while ChannelAdminBase_DataContextChanged pushes a new channel into the
        /// editors. Only the template chooser handler checks it; the credential editor handlers do
        /// not.
        /// </summary>
        private bool IgnoreChangedEvent { get; set; }

        private void StorageItemChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                // Programmatic chooser updates made while the data context loads are not treated
                // as user edits.
                if (this.IgnoreChangedEvent)
                {
                    return;
                }

                var channel = this.CurrentChannel as ChannelLiveRamp;
                if (channel == null)
                {
                    return;
                }
                var storageItemChooser = sender as PelneRex.Resonance.ClientFramework.Controls.StorageItemChooser;
                if (storageItemChooser == null)
                {
                    return;
                }

                // Only the chooser named TemplateChooser is handled. A chosen object that is not
                // an ExportTemplate, or no selection at all, clears the channel's template to
                // null.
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
                // Exceptions from UI events are reported through the shared handler rather than
                // propagated to the caller.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ChannelAdminBase_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var newObject = e.NewValue as ChannelLiveRamp;
                // A data context that is not a ChannelLiveRamp leaves the editors untouched,
                // though the finally block still resets the flag.
                if (newObject != null)
                {
                    // Raised before TemplateChooser is set so that its change event ignores this
                    // programmatic selection; the finally block clears it even if loading throws.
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
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                IgnoreChangedEvent = false;
            }
        }

        private void SftpPasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelLiveRamp channel = this.CurrentChannel as ChannelLiveRamp;
                // Edits are ignored while the panel is closing or when no LiveRamp channel is
                // current.
                if (channel != null && !this.IsClosing)
                {
                    channel.SftpPassword.ClearTextPassword = this.SftpPasswordEditor.Password;
                    // The SFTP password is copied into the target file configuration's FTP
                    // location password as well, so both hold the same value; this step is skipped
                    // if either object is missing.
                    if (channel.TargetFileConfiguration?.FTPLocation != null)
                    {
                        channel.TargetFileConfiguration.FTPLocation.Password.ClearTextPassword = this.SftpPasswordEditor.Password;
                    }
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
                ChannelLiveRamp channel = this.CurrentChannel as ChannelLiveRamp;
                if (channel != null && !this.IsClosing)
                {
                    channel.SftpPassword.UseKeyVaultSecret = this.SftpPasswordEditor.UseSecret;
                    // Same mirroring as in the password handler, applied to the flag that selects
                    // the key vault secret.
                    if (channel.TargetFileConfiguration?.FTPLocation != null)
                    {
                        channel.TargetFileConfiguration.FTPLocation.Password.UseKeyVaultSecret = this.SftpPasswordEditor.UseSecret;
                    }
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
                ChannelLiveRamp channel = this.CurrentChannel as ChannelLiveRamp;
                if (channel != null && !this.IsClosing)
                {
                    channel.SftpPassword.KeyVaultSecretName = this.SftpPasswordEditor.SecretText;
                    // The key vault secret name is also mirrored into the FTP location password
                    // when that location exists.
                    if (channel.TargetFileConfiguration?.FTPLocation != null)
                    {
                        channel.TargetFileConfiguration.FTPLocation.Password.KeyVaultSecretName = this.SftpPasswordEditor.SecretText;
                    }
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
                ChannelLiveRamp channel = this.CurrentChannel as ChannelLiveRamp;
                if (channel != null && !this.IsClosing)
                {
                    // API key edits go only to channel.ApiKey; unlike the SFTP handlers, nothing
                    // is mirrored elsewhere.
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
                ChannelLiveRamp channel = this.CurrentChannel as ChannelLiveRamp;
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
                ChannelLiveRamp channel = this.CurrentChannel as ChannelLiveRamp;
                if (channel != null && !this.IsClosing)
                {
                    channel.ApiKey.KeyVaultSecretName = this.ApiKeyEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ClearPublicKeyFileButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var channel = this.CurrentChannel as ChannelLiveRamp;
                // Returns silently when there is no channel or target configuration; otherwise the
                // key file name and the stored Base64 key are cleared together.
                if (channel == null || channel.TargetFileConfiguration == null)
                {
                    return;
                }

                channel.TargetFileConfiguration.PGPPublicKeyFileName = null;
                channel.TargetFileConfiguration.PGPRawPublicKeyBase64 = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AddPublicKeyFileButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Control_AddPublicKeyFile catches its own exceptions, so this handler only sees
                // failures raised outside it.
                Control_AddPublicKeyFile();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Control_AddPublicKeyFile()
        {
            try
            {
                ChannelLiveRamp channel = this.CurrentChannel as ChannelLiveRamp;
                if (channel != null && channel.TargetFileConfiguration != null)
                {
                    // A modal single-file dialog. FilterIndex is 1-based, so the PGP certificate
                    // filter (.asc, .gpg, .pgp) is preselected while the all-files filter stays
                    // available.
                    System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog()
                    {
                        CheckFileExists = true,
                        CheckPathExists = true,
                        Multiselect = false,
                        Title = PelneRex.Plugins.Globalization.Shared.OpenPublicKeyFile,
                        Filter =
                        "PGP Certificates|*.asc;*.gpg;*.pgp|" +
                        PelneRex.Plugins.Globalization.Shared.AllFiles + "|*.*",
                        FilterIndex = 1
                    };
                    // Only a confirmed choice reaches SetPGPPublicKey, which receives the chosen
                    // file path; cancelling leaves the configuration unchanged.
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The target configuration is read again after the modal dialog returns,
                        // just before the key is set.
                        if (channel.TargetFileConfiguration != null)
                        {
                            channel.TargetFileConfiguration.SetPGPPublicKey(dlg.FileName);
                        }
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
