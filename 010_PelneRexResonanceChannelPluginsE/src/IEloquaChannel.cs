/*
 * Defines the settings an Eloqua channel connection carries: service and login endpoints, OAuth
 * client details and tokens, export batch size and import retention, email groups, field mappings,
 * reply-to name and the selected folders for emails, campaigns and dynamic content. It extends
 * IChannelConnection and IPluginTrace, so implementers must supply those members as well.
 */
using System.Collections.Generic;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.HealthCheck;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua
{
    /// <summary>
    /// The channel type which stores the account credentials to connect to Eloqua.
    /// </summary>
    public interface IEloquaChannel : IChannelConnection, IPluginTrace
    {
        string ServiceUrl { get; set; }
        string LoginUrl { get; set; }
        string ClientId { get; set; }
        /// <summary>
        /// The client secret is typed as a PasswordEncryptor rather than a plain string.
        /// </summary>
        PasswordEncryptor ClientSecret { get; set; }
        string RedirectUrl { get; set; }

        /// <summary>
        /// Refresh token to renew OAuth session
        /// </summary>
        string RefreshToken { get; set; }

        int MaxExportBatchSize { get; set; }
        string ImportDefinitionRetentionPeriod { get; set; }
        string EmailGroupId { get; set; }
        List<EmailGroup> EmailGroups { get; set; }
        List<FieldMap> DataFields { get; set; }
        
        /// <summary>
        /// Each folder kind appears twice: as a formatted name string and as the selected folder
        /// held as an ISerializor.
        /// </summary>
        string EmailDataFolderFormattedName { get; set; }
        ISerializor SelectedEmailDataFolder { get; set; }
        string CampaignDataFolderFormattedName { get; set; }
        ISerializor SelectedCampaignDataFolder { get; set; }
        string DynamicContentFolderFormattedName { get; set; }
        ISerializor SelectedDynamicContentFolder { get; set; }

        string ReplyToName { get; set; }
        
        string AccessTokenDetails { get; set; }
    }
}
