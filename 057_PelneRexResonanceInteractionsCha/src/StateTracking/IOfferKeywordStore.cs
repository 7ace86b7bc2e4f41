/*
 * Asynchronously resolves the offer keywords for one client's channel execution, with
 * cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

public interface IOfferKeywordStore
{
    Task<OfferKeywords> ResolveAsync(System.Guid clientId, int channelExecutionId, CancellationToken cancellationToken);
}
