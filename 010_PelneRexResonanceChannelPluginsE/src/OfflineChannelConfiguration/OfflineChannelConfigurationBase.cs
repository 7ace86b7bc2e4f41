/*
 * Base for offline channel configuration requests: each subtype names its operation through
 * OperationType and may carry the channel it applies to.
 */
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.OfflineChannelConfiguration
{
    /// <summary>
    /// Offline channel configuration model.
    /// </summary>
    public abstract class OfflineChannelConfigurationBase
    {
        public abstract string OperationType { get; }

        public IChannel? Channel { get; set; }
    }
}
