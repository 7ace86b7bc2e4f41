using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

/// <summary>
/// Byte budget for an envelope. Computes whether lines fit into an envelope
/// under the budget, given a codec's per-line framing cost.
///
/// Two budget semantics are supported via the <paramref name="base64Encoded"/>
/// flag passed at construction time:
///  - raw bytes
///  - base64-encoded text
/// </summary>
public sealed record EnvelopeBudget
{
    private readonly int _budgetBytes;
    private readonly int _framingBytesPerLine;
    private readonly bool _base64Encoded;

    private EnvelopeBudget(int framingBytesPerLine, int budgetBytes, bool base64Encoded)
    {
        _framingBytesPerLine = framingBytesPerLine;
        _budgetBytes = budgetBytes;
        _base64Encoded = base64Encoded;
    }

    /// <summary>Configured byte budget for unencoded payloads.</summary>
    public int BudgetBytes => _budgetBytes;

    /// <summary>
    /// Maximum number of raw payload bytes (envelope + attributes combined) that
    /// may be packed before base64 encoding inflates the cost past the budget.
    /// Equal to <see cref="BudgetBytes"/> for raw-byte budgets, scaled by 3/4
    /// for base64-encoded budgets.
    /// </summary>
    public int MaxPackedBytes =>
        _base64Encoded
            ? _budgetBytes / 4 * 3
            : _budgetBytes;

    private int FramingBytesPerLine => _framingBytesPerLine;

    private bool Base64Encoded => _base64Encoded;

    /// <summary>Creates a budget that tracks raw envelope bytes.</summary>
    public static EnvelopeBudget ForBytes(IEnvelopeCodec codec, int budgetBytes) =>
        new(codec.FramingBytesPerLine, budgetBytes, base64Encoded: false);

    /// <summary>Creates a budget for base64-encoded transport payloads.</summary>
    public static EnvelopeBudget ForBase64Text(IEnvelopeCodec codec, int budgetBytes) =>
        new(codec.FramingBytesPerLine, budgetBytes, base64Encoded: true);

    /// <summary>
    /// The same budget, named for what it counts: <paramref name="encodedBudgetBytes"/> is the
    /// base64 text's byte budget. Generic only so it stands beside the (codec, int) form; a call
    /// by position takes that form.
    /// </summary>
    public static EnvelopeBudget ForBase64Text<TCodec>(TCodec codec, int encodedBudgetBytes)
        where TCodec : IEnvelopeCodec =>
        ForBase64Text((IEnvelopeCodec)codec, encodedBudgetBytes);

    /// <summary>
    /// Returns the transport byte cost of <paramref name="lineCount"/> lines with
    /// <paramref name="lineBytes"/> of encoded event payload.
    /// </summary>
    public int LengthFor(int lineCount, int lineBytes)
    {
        // This counts only line framing and payload, not attributes. Callers compare
        // MaxPackedBytes separately for attribute overhead.
        var raw = (lineCount * _framingBytesPerLine) + lineBytes;
        return _base64Encoded
            ? Base64Length(raw)
            : raw;
    }

    /// <summary>
    /// Returns <see langword="true"/> when adding the described lines would exceed the configured budget.
    /// </summary>
    public bool WouldExceed(int lineCount, int lineBytes) =>
        LengthFor(lineCount, lineBytes) > _budgetBytes;

    /// <summary>
    /// Padded base64 length is ceil(n/3)*4. For example, 7 raw bytes take 12 characters and 0 bytes
    /// take 0. The int arithmetic overflows near int.MaxValue/4*3 raw bytes.
    /// </summary>
    private static int Base64Length(int rawBytes) =>
        ((rawBytes + 2) / 3) * 4;
}
