/*
 * Contract for processing a batch of inbound message events, each in a ParseResult, asynchronously
 * and with a cancellation token.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling.Handlers;

public interface IInboundMessageHandler
{
    Task HandleAsync(IReadOnlyList<ParseResult<InboundMessageEvent>> batch, CancellationToken cancellationToken);
}
