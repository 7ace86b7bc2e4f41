/*
 * Publishes SMS send events either one at a time or as a sequence, each call cancellable;
 * implementations are disposed asynchronously.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

public interface ISendSmsPublisher : IAsyncDisposable
{
    Task PublishAsync(SmsSendEvent message, CancellationToken cancellationToken);

    Task PublishAsync(IEnumerable<SmsSendEvent> message, CancellationToken cancellationToken);
}
