/*
 * Channel settings the API provider reads: the base URL, the encrypted API key and the channel id.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    public interface IChannelLiveRamp
    {
        string? ApiBaseUrl { get; set; }
        PasswordEncryptor? ApiKey { get; set; }
        string ChannelId { get; }
    }
}
