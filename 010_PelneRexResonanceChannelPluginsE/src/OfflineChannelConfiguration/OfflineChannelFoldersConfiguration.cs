/*
 * Configuration request for folders, identified by its class name as OperationType and carrying an
 * optional folder type string.
 */
namespace PelneRex.Resonance.ChannelPlugins.Eloqua.OfflineChannelConfiguration
{
    /// <summary>
    /// Offline channel folders configuration model.
    /// </summary>
    public class OfflineChannelFoldersConfiguration : OfflineChannelConfigurationBase
    {
        /// <inherit-doc/>
        public override string OperationType
        {
            get => nameof(OfflineChannelFoldersConfiguration);
        }

        public string? FolderType { get; set; }
    }
}
