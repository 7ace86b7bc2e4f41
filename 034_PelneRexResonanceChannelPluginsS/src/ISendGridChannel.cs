/*
 * Declares the settings a SendGrid channel connection exposes. These cover the web API address and
 * key, SMTP and relay options, tracking switches, import sizes, category naming, a retry limit, a
 * secondary password, and external folders for events and mail merge. Two enums follow it.
 */
using System.Collections.ObjectModel;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TextBuilder;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

public interface ISendGridChannel : IChannelConnection, IPluginTrace
{
    string Name { get; set; }

    string WebApiUrl { get; set; }

    /// <summary>
    /// Secrets such as this key are held as PasswordEncryptor values rather than plain strings.
    /// </summary>
    PasswordEncryptor APIKey { get; set; }
    
    string APIKeyID { get; set; }

    bool RemoveDefaultTextFooter { get; set; }

    string CallBackURL { get; set; }

    bool IsSmtpEnabled { get; set; }

    string SMTPServer { get; set; }

    int SMTPPort { get; set; }

    int SMTPTimeout { get; set; }

    bool UseSMTPRelay { get; set; }
    
    int MaxRecipientsPerMessage { get; set; }
    
    int MaxSendThresholds { get; set; }

    /// <summary>
    /// This chooses one of the SmtpRelayAuthenticationType members declared below.
    /// </summary>
    SmtpRelayAuthenticationType RelayServiceAuthenticationType { get; set; }

    string SmtpUserName { get; set; }

    string SMTPRelayUsername { get; set; }

    PasswordEncryptor SMTPRelayPassword { get; set; }

    bool DisabledClickTrack { get; set; }

    bool DisabledOpenTrack { get; set; }

    int ChannelSyncImportFileCount { get; set; }

    int EventImportBatchSize { get; set; }

    bool UseCampaignCategory { get; set; }
    
    CategoryNameConfiguration CurrentCategoryNameConfiguration { get; set; }
    
    /// <summary>
    /// ObservableCollection raises change notifications when items are added or removed, so
    /// anything bound to it sees edits.
    /// </summary>
    ObservableCollection<TextBuilder> CustomFormatCategoryNames { get; set; }
    
    int ApiRateLimitMaximumRetry { get; set; }
    
    bool UseSecondaryPassword { get; set; }

    /// <summary>
    /// This is paired with the UseSecondaryPassword flag above.
    /// </summary>
    PasswordEncryptor SecondaryPassword { get; set; }

    /// <summary>
    /// This is the only method the interface declares beyond those it inherits.
    /// </summary>
    string GetListUnsubscribe();
    
    string EmailUnsubscribeSubject { get; set; }

    ContentManagementFolderSerializor EventsExternalFolder { get; set; }
    
    string EventsExternalRootFolderId { get; set; }
    
    bool SaveMailMerge { get; set; }
    
    ContentManagementFolderSerializor MailMergeExternalFolder { get; set; }
    
    string MailMergeExternalFolderId { get; set; }

}

/// <summary>
/// These members have no explicit values, so they are numbered from zero in declaration order.
/// Inserting a member in the middle shifts the numbers after it, which matters wherever the value
/// is stored as a number.
/// </summary>
public enum ImportEventsType
{
    ExternalContentProvider,
    LocalFileSystem,
}

/// <summary>
/// The same numbering rule applies here: Anonymous is 0 and TransportLayerSecurity is 3.
/// </summary>
public enum SmtpRelayAuthenticationType
{
    Anonymous,
    Credentials,
    WindowsIntegrated,
    /// <summary>The relay accepts the sender by its TLS connection: no user name or password is sent.</summary>
    TransportLayerSecurity,
}
