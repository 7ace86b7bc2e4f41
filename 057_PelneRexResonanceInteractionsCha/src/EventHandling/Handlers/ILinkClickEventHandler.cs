/*
 * Contract for handling one batch of link-click events wrapped in ParseResult items, awaited by
 * the caller and cancellable through the token.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling.Handlers;

public interface ILinkClickEventHandler
{
    Task HandleAsync(IReadOnlyList<ParseResult<LinkClickEvent>> batch, CancellationToken cancellationToken);
}
