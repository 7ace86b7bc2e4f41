using System;
using System.Globalization;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models;

/// <summary>
/// The idempotency identity of one customer's inbound row. Shape:
/// <c>{ClientId:N}:{ChannelExecutionId}:{RpContactId}</c>, with an optional later-pass tail.
/// <para>
/// The later-pass tail is <c>_</c>-prefixed and is emitted only for passes above the first, so pass
/// one keeps the bare form.
/// </para>
/// </summary>
public abstract record IdempotencyKey
{
    /// <summary>
    /// The private constructor means only the nested records can derive from this type, which keeps
    /// the set of key kinds closed.
    /// </summary>
    private IdempotencyKey(Guid clientId, int channelExecutionId)
    {
        ClientId = clientId;
        ChannelExecutionId = channelExecutionId;
    }

    public Guid ClientId { get; }

    public int ChannelExecutionId { get; }

    /// <summary>The first pass over this contact. Keys with this value omit the tail.</summary>
    public const int FirstPass = 1;

    /// <summary>Joins the base identity to a later pass's number.</summary>
    public const char PassSeparator = '_';

    /// <summary>Marks a seed key in the third segment.</summary>
    public const string SeedMarker = "seeds";

    /// <summary>Marks a test key in the third segment.</summary>
    public const string TestMarker = "test";

    /// <summary>Marks a realtime key in the third segment.</summary>
    public const string RealtimeMarker = "realtime";

    /// <summary>
    /// Pass one, and anything below it, gives the bare identity. This keeps pass-one keys the same
    /// as keys built before passes existed, in shape at least. For example, pass 3 on "1234" gives
    /// "1234_3".
    /// </summary>
    private static string WithPass(string identity, int pass) => pass <= FirstPass
        ? identity
        : $"{identity}{PassSeparator}{pass}";

    /// <summary>One customer's live row: <c>{ClientId:N}:{ChannelExecutionId}:{RpContactId}[_pass]</c>.</summary>
    public sealed record Main : IdempotencyKey
    {
        internal Main(Guid clientId, int channelExecutionId, string rpContactId, int pass = FirstPass)
            : base(clientId, channelExecutionId)
        {
            RpContactId = rpContactId;
            Pass = pass;
        }

        public string RpContactId { get; }

        public int Pass { get; }

        /// <summary>
        /// The ":N" format writes the client id as 32 hex digits without hyphens, which is the form
        /// Parse reads back with TryParseExact.
        /// </summary>
        public override string ToString() => $"{ClientId:N}:{ChannelExecutionId}:{WithPass(RpContactId, Pass)}";
    }

    /// <summary>
    /// A seed row: <c>{ClientId:N}:{ChannelExecutionId}:seeds:{PhoneNumber}[_pass]</c>.
    /// </summary>
    public sealed record Seed : IdempotencyKey
    {
        internal Seed(Guid clientId, int channelExecutionId, string phoneNumber, int pass = FirstPass)
            : base(clientId, channelExecutionId)
        {
            PhoneNumber = phoneNumber;
            Pass = pass;
        }

        public string PhoneNumber { get; }

        public int Pass { get; }

        public override string ToString() => $"{ClientId:N}:{ChannelExecutionId}:{SeedMarker}:{WithPass(PhoneNumber, Pass)}";
    }

    /// <summary>
    /// A realtime row: <c>{ClientId:N}:{ChannelExecutionId}:realtime:{RecordId}:{PhoneNumber}</c>.
    /// </summary>
    public sealed record Realtime : IdempotencyKey
    {
        internal Realtime(Guid clientId, int channelExecutionId, long recordId, string phoneNumber)
            : base(clientId, channelExecutionId)
        {
            RecordId = recordId;
            PhoneNumber = phoneNumber;
        }

        public long RecordId { get; }

        public string PhoneNumber { get; }

        /// <summary>
        /// A realtime key has no pass tail. A repeat is told apart by its record id.
        /// </summary>
        public override string ToString() => $"{ClientId:N}:{ChannelExecutionId}:{RealtimeMarker}:{RecordId}:{PhoneNumber}";
    }

    /// <summary>
    /// A test row: <c>{ClientId:N}:{ChannelExecutionId}:test:{PhoneNumber}[_pass]</c>. The marker keeps
    /// test rows from colliding with live rows.
    /// </summary>
    public sealed record Test : IdempotencyKey
    {
        internal Test(Guid clientId, int channelExecutionId, string phoneNumber, int pass = FirstPass)
            : base(clientId, channelExecutionId)
        {
            PhoneNumber = phoneNumber;
            Pass = pass;
        }

        public string PhoneNumber { get; }

        public int Pass { get; }

        public override string ToString() => $"{ClientId:N}:{ChannelExecutionId}:{TestMarker}:{WithPass(PhoneNumber, Pass)}";
    }

    /// <summary>Generates a main idempotency key from a composite id and a pass.</summary>
    public static BuildIdempotencyKeyResult Build(
        Guid clientId,
        int channelExecutionId,
        string rpContactId,
        int pass = FirstPass)
    {
        // A whitespace-only contact id is rejected as well as null or empty, so the third segment
        // is never blank, which Parse would treat as malformed.
        if (!IsValid(clientId, channelExecutionId, pass) || string.IsNullOrWhiteSpace(rpContactId))
            return new BuildIdempotencyKeyResult.Failure();

        return new BuildIdempotencyKeyResult.Success(
            new Main(clientId, channelExecutionId, rpContactId, pass));
    }

    /// <summary>Generates a seed idempotency key from a client run and phone number.</summary>
    public static BuildIdempotencyKeyResult BuildSeed(
        Guid clientId,
        int channelExecutionId,
        string phoneNumber,
        int pass = FirstPass)
    {
        if (!IsValid(clientId, channelExecutionId, pass) || string.IsNullOrWhiteSpace(phoneNumber))
            return new BuildIdempotencyKeyResult.Failure();

        return new BuildIdempotencyKeyResult.Success(
            new Seed(clientId, channelExecutionId, phoneNumber, pass));
    }

    /// <summary>Generates a realtime idempotency key from a record id and phone number.</summary>
    public static BuildIdempotencyKeyResult BuildRealtime(
        Guid clientId,
        int channelExecutionId,
        long recordId,
        string phoneNumber)
    {
        // Record ids must be positive here, although parsing accepts zero.
        if (!IsValid(clientId, channelExecutionId) || recordId <= 0 || string.IsNullOrWhiteSpace(phoneNumber))
            return new BuildIdempotencyKeyResult.Failure();

        return new BuildIdempotencyKeyResult.Success(
            new Realtime(clientId, channelExecutionId, recordId, phoneNumber));
    }

    /// <summary>Generates a test idempotency key from a client run and phone number.</summary>
    public static BuildIdempotencyKeyResult BuildTest(
        Guid clientId,
        int channelExecutionId,
        string phoneNumber,
        int pass = FirstPass)
    {
        if (!IsValid(clientId, channelExecutionId, pass) || string.IsNullOrWhiteSpace(phoneNumber))
            return new BuildIdempotencyKeyResult.Failure();

        return new BuildIdempotencyKeyResult.Success(
            new Test(clientId, channelExecutionId, phoneNumber, pass));
    }

    /// <summary>
    /// Parses an idempotency key back into its components. Four-segment keys are routed off the
    /// marker in the third segment; anything else is read as a main key split on its first two colons.
    /// </summary>
    public static ParseIdempotencyKeyResult Parse(string idempotencyKey)
    {
        // Null is treated like empty, so it yields Malformed rather than throwing.
        var key = idempotencyKey ?? string.Empty;
        if (string.IsNullOrWhiteSpace(key))
            return new ParseIdempotencyKeyResult.Malformed();

        // The limit of four leaves everything after the third colon in the last segment, so a
        // realtime phone number or other tail may itself contain colons.
        var segments = key.Split(':', 4);
        if (segments.Length < 3)
            return new ParseIdempotencyKeyResult.Malformed();

        // Seed and test keys are recognised by their marker only, and their components are not
        // read back.
        if (segments.Length == 4)
        {
            switch (segments[2])
            {
                case SeedMarker:
                    return new ParseIdempotencyKeyResult.Seed();
                case RealtimeMarker:
                    if (!Guid.TryParseExact(segments[0], "N", out var realtimeClientId)
                        || !int.TryParse(segments[1], out var realtimeChannelExecutionId))
                        return new ParseIdempotencyKeyResult.Malformed();

                    return new ParseIdempotencyKeyResult.Realtime(
                        realtimeClientId,
                        realtimeChannelExecutionId,
                        ParseRealtimeRecordId(segments[3]));
                case TestMarker:
                    return new ParseIdempotencyKeyResult.Test();
            }
        }

        // Reached for three-segment keys and for four-segment keys whose third segment is not a
        // known marker. Splitting into at most three keeps any later colons inside the identity.
        var compositeSegments = key.Split(':', 3);
        if (!Guid.TryParseExact(compositeSegments[0], "N", out var clientId))
            return new ParseIdempotencyKeyResult.Malformed();

        if (!int.TryParse(compositeSegments[1], out var channelExecutionId))
            return new ParseIdempotencyKeyResult.Malformed();

        if (string.IsNullOrWhiteSpace(compositeSegments[2]))
            return new ParseIdempotencyKeyResult.Malformed();

        // A main key built with a pass above one round-trips only when its contact id is numeric,
        // as SplitPass requires. For example, "…:42:1234_3" parses to identity "1234" with pass 3,
        // while "…:42:ab_3" keeps "ab_3" as the identity with pass one.
        var (identity, pass) = SplitPass(compositeSegments[2]);

        return new ParseIdempotencyKeyResult.Main(
            new Main(clientId, channelExecutionId, identity, pass));
    }

    /// <summary>
    /// Reads the record id from a realtime tail of the form <c>{RecordId}:{PhoneNumber}</c>. Returns
    /// null when the tail has no phone-number segment or the id is not a non-negative integer.
    /// </summary>
    private static long? ParseRealtimeRecordId(string tail)
    {
        var colon = tail.IndexOf(':');
        // NumberStyles.None admits digits only, so a sign, whitespace or thousands separator makes
        // the id null. The check colon > 0 also rejects an empty id before the colon.
        return colon > 0 && long.TryParse(tail.AsSpan(0, colon), NumberStyles.None, CultureInfo.InvariantCulture, out var id)
            ? id
            : null;
    }

    /// <summary>
    /// Splits an optional <c>_pass</c> tail off the last segment. A tail is taken as a pass only when
    /// the identity before it is numeric and the tail is an integer above the first pass; otherwise the
    /// whole segment is the identity.
    /// </summary>
    private static (string Identity, int Pass) SplitPass(string segment)
    {
        var marker = segment.LastIndexOf(PassSeparator);
        // A separator at the start or end cannot split off a pass, so the whole segment stays the
        // identity at the first pass.
        if (marker <= 0 || marker == segment.Length - 1)
            return (segment, FirstPass);

        var identity = segment[..marker];
        var tail = segment[(marker + 1)..];
        // A tail of 1 or less is never emitted by WithPass, so it is treated as part of the
        // identity rather than as a pass.
        if (!int.TryParse(tail, CultureInfo.InvariantCulture, out var pass) || pass <= FirstPass)
            return (segment, FirstPass);

        if (!long.TryParse(identity, CultureInfo.InvariantCulture, out _))
            return (segment, FirstPass);

        return (identity, pass);
    }

    /// <summary>
    /// True when the client is non-empty, the run id is positive and the pass is at least the first.
    /// </summary>
    private static bool IsValid(Guid clientId, int channelExecutionId, int pass = FirstPass) =>
        clientId != Guid.Empty && channelExecutionId > 0 && pass >= FirstPass;
}
