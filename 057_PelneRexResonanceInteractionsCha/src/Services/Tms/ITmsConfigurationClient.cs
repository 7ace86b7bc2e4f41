/*
 * Fetches the messaging services configuration as a raw JSON string.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Tms;

public interface ITmsConfigurationClient
{
    Task<string> GetMessagingServicesAsJsonAsync(CancellationToken cancellationToken);
}
