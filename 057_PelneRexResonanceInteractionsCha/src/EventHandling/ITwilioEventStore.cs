using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling;

/// <summary>
/// Manages the persistent storage of Twilio events operations to tenant-specific databases.
/// </summary>
public interface ITwilioEventStore
{
    /// <summary>
    /// Writes a collection of Twilio events to the NORTALIA_TwilioEvents table in the tenant's database.
    /// </summary>
    Task WriteNortaliaTwilioEventsAsync(Guid clientId, IReadOnlyList<NortaliaTwilioEvent> rows);

    /// <summary>
    /// Records every <c>clientId</c> that <see cref="WriteNortaliaTwilioEventsAsync"/> has been called for.
    /// </summary>
    IReadOnlyCollection<Guid> WrittenTenants { get; }
}
