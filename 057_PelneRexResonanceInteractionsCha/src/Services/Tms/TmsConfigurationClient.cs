/*
 * Fetches the messaging-services configuration as raw JSON text with one GET through the supplied
 * HttpClient, leaving parsing to the caller.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Tms;

/// <summary>
/// Client for fetching messaging services configuration from TMS.
/// </summary>
public class TmsConfigurationClient : ITmsConfigurationClient
{
    public TmsConfigurationClient(HttpClient client, string messagingServicesPath)
    {
        Client = client;
        MessagingServicesPath = messagingServicesPath;
    }

    private HttpClient Client { get; }
    private string MessagingServicesPath { get; }

    /// <summary>
    /// A relative path resolves against the client's BaseAddress, and a non-success status makes
    /// GetStringAsync throw HttpRequestException.
    /// </summary>
    public Task<string> GetMessagingServicesAsJsonAsync(CancellationToken cancellationToken) =>
        Client.GetStringAsync(MessagingServicesPath, cancellationToken);
}
