using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models;

/// <summary>
/// The outcome of unpacking an envelope that carries a batch of event payloads.
/// </summary>
public abstract record EnvelopeUnpackResult
{
    /// <summary>The payloads carried by the envelope, in order.</summary>
    public sealed record Lines(IReadOnlyList<byte[]> Items) : EnvelopeUnpackResult;

    /// <summary>
    /// The bytes could not be read as an envelope; <see cref="Reason"/> describes why and
    /// <see cref="Cause"/> holds the underlying exception, if any.
    /// </summary>
    public sealed record Malformed(string Reason, Exception? Cause = null) : EnvelopeUnpackResult;
}
