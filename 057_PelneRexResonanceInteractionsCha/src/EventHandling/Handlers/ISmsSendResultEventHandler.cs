/*
 * Contract for handling one batch of SMS send-result events wrapped in ParseResult items, awaited
 * by the caller and cancellable.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling.Handlers;

public interface ISmsSendResultEventHandler
{
    Task HandleAsync(IReadOnlyList<ParseResult<SmsSendResultEvent>> batch, CancellationToken cancellationToken);
}
