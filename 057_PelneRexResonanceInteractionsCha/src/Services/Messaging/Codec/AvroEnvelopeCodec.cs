using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

/// <summary>
/// Length-prefixed framing for an event envelope. Each line inside an envelope is
/// preceded by a 4-byte big-endian length prefix (byte count of the line); the
/// prefix lets a consumer split a multi-record envelope back into its
/// constituent lines.
/// </summary>
public sealed class AvroEnvelopeCodec : IEnvelopeCodec
{
    /// <summary>Bytes added per line by the length-prefix framing.</summary>
    private const int LengthPrefixBytes = 4;

    /// <inheritdoc />
    public int FramingBytesPerLine => LengthPrefixBytes;

    /// <inheritdoc />
    public string EnvelopeAttributeName => "envelope";

    /// <inheritdoc />
    public string EnvelopeAttributeValue => "avro-records-v1";

    /// <inheritdoc />
    public string LineCountAttributeName => "envelope-line-count";

    /// <summary>
    /// Concatenates <paramref name="lines"/> into a single envelope payload. Each
    /// line is preceded by a 4-byte big-endian length prefix so multi-record
    /// envelopes can be split cleanly on the consumer side.
    /// </summary>
    public byte[] Pack(IReadOnlyList<byte[]> lines)
    {
        // The buffer is sized exactly up front: one 4-byte prefix per line plus every payload
        // byte. For example, lines of 10 and 0 bytes need 2*4 + 10 = 18 bytes.
        var totalLength = lines.Count * LengthPrefixBytes;
        for (var i = 0; i < lines.Count; i++)
        {
            totalLength += lines[i].Length;
        }

        var buffer = new byte[totalLength];
        var offset = 0;
        for (var i = 0; i < lines.Count; i++)
        {
            var line = lines[i];
            // The prefix holds the line's byte count and excludes itself. A zero-length line still
            // costs 4 bytes, and Unpack returns it as an empty entry.
            BinaryPrimitives.WriteInt32BigEndian(
                buffer.AsSpan(offset, LengthPrefixBytes),
                line.Length);
            offset += LengthPrefixBytes;
            // The copy must follow the prefix advance, so each payload lands right after its own
            // prefix. The final offset equals totalLength.
            line.CopyTo(buffer, offset);
            offset += line.Length;
        }
        return buffer;
    }

    /// <summary>
    /// Decodes a framed envelope payload into its constituent encoded events.
    /// Returns <see cref="EnvelopeUnpackResult.Malformed"/> when a length prefix
    /// is truncated or claims more bytes than the remaining payload.
    /// Zero-length payloads yield an empty <see cref="EnvelopeUnpackResult.Lines"/>
    /// (not an error).
    /// </summary>
    public EnvelopeUnpackResult Unpack(byte[] envelope)
    {
        var lines = new List<byte[]>();
        var offset = 0;
        while (offset < envelope.Length)
        {
            // Fewer than 4 bytes left cannot hold a prefix, so trailing garbage after the last
            // line is reported as malformed rather than ignored.
            if (envelope.Length - offset < LengthPrefixBytes)
            {
                return new EnvelopeUnpackResult.Malformed(
                    $"Truncated envelope: expected {LengthPrefixBytes}-byte length prefix at offset {offset}, found {envelope.Length - offset} byte(s).");
            }

            var length = BinaryPrimitives.ReadInt32BigEndian(envelope.AsSpan(offset, LengthPrefixBytes));
            offset += LengthPrefixBytes;

            // A negative prefix (high bit set) or one larger than the remaining bytes is rejected
            // before slicing, so AsSpan never throws on hostile input.
            if (length < 0 || envelope.Length - offset < length)
            {
                return new EnvelopeUnpackResult.Malformed(
                    $"Truncated envelope: length-prefix {length} at offset {offset - LengthPrefixBytes} exceeds remaining {envelope.Length - offset} byte(s).");
            }

            // Each line is copied out, so the returned arrays do not alias the envelope buffer.
            lines.Add(envelope.AsSpan(offset, length).ToArray());
            offset += length;
        }
        return new EnvelopeUnpackResult.Lines(lines);
    }
}
