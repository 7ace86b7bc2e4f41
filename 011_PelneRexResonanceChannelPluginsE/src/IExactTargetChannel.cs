/*
 * Describes the connection settings a Marketing Cloud channel exposes: SOAP login and endpoint,
 * secure FTP and external transfer FTP credentials, file encryption choices, OAuth client details
 * and data management options.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget;

using PelneRex.Resonance.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;

public interface IExactTargetChannel : IChannelConnection
{
    string LoginName { get; set; }

    /// <summary>
    /// Login, secure FTP and OAuth secrets are held as PasswordEncryptor values rather than plain
    /// strings.
    /// </summary>
    PasswordEncryptor LoginPassword { get; set; }

    string ServiceAddress { get; set; }

    string SecureFTPHost { get; set; }

    string SecureFTPUserName { get; set; }

    PasswordEncryptor SecureFTPPassword { get; set; }

    bool UseExternalDataTransferFTP { get; set; }

    string ExternalDataTransferFTPKey { get; set; }

    string ExternalDataTransferFTPHost { get; set; }

    string ExternalDataTransferFTPUserName { get; set; }

    string ExternalDataTransferFTPPassword { get; set; }

    bool IsSoapTracingEnabled { get; set; }

    int APICallRetryPeriod { get; set; }

    FTPLocation DataManagementFtpLocation { get; set; }

    bool DataManagementImportFileEnabled { get; set; }

    string StateResultsFolderPath { get; set; }

    ISerializor SelectedDataExtensionDataFolder { get; set; }

    string SelectedDataExtensionDataFolderFormattedName { get; set; }

    bool EncryptExportedFile { get; set; }

    /// <summary>
    /// Holds one of the EncryptionFileType values, Pgp or Gpg.
    /// </summary>
    EncryptionFileType SelectedEncryptionFileType { get; set; }

    EncryptionKeyFile SelectedPublicKeyFile { get; set; }

    string FileTransferActivityName { get; set; }

    bool RemoveDecimalTrailingZeros { get; set; }

    bool UseOAuthAuthentication { get; set; }

    /// <summary>
    /// Read-only, so callers can ask whether OAuth applies, but only UseOAuthAuthentication can be
    /// set through this interface.
    /// </summary>
    bool OAuthAuthenticationEnabled { get; }

    string AccountMid { get; set; }

    string OauthClientId { get; set; }

    PasswordEncryptor OauthClientSecret { get; set; }

    string OauthScope { get; set; }
}
