/*
 * Configuration request carrying an authorization code; its OperationType is the class name, which
 * sets it apart from the other offline channel configuration types.
 */
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.OfflineChannelConfiguration
{
    /// <summary>
    /// Offline channel auth configuration model.
    /// </summary>
    public class OfflineChannelAuthConfiguration : OfflineChannelConfigurationBase
    {
        public string? AuthorizationCode { get; set; }

        /// <inherit-doc/>
        public override string OperationType
        {
            get => nameof(OfflineChannelAuthConfiguration);
        }
    }
}
