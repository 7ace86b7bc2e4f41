/*
 * Contract for processing one batch of delivery-status events, each wrapped in a ParseResult, with
 * a cancellation token passed to the work.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling.Handlers;

public interface IDeliveryStatusEventHandler
{
    Task HandleAsync(IReadOnlyList<ParseResult<DeliveryStatusEvent>> batch, CancellationToken cancellationToken);
}
