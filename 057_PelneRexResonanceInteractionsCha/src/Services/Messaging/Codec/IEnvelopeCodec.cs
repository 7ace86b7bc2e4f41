/*
 * Packs several encoded lines into one byte array and unpacks them again. It also exposes the
 * envelope's attribute names and value and the framing bytes added per line.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

public interface IEnvelopeCodec
{
    string EnvelopeAttributeName { get; }
    string EnvelopeAttributeValue { get; }
    string LineCountAttributeName { get; }

    byte[] Pack(IReadOnlyList<byte[]> lines);

    EnvelopeUnpackResult Unpack(byte[] envelope);

    int FramingBytesPerLine { get; }
}
