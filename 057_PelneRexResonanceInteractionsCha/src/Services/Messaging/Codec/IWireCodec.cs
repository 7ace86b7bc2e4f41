/*
 * Per-message codec: parses a byte span into a ParseResult and serializes a value back to bytes.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

public interface IWireCodec<T>
{
    ParseResult<T> TryParse(ReadOnlySpan<byte> wire);

    byte[] Serialize(T value);
}
