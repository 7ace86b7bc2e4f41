using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models;

/// <summary>
/// The correlation token shared by the Twilio SMS send paths (main, seed, test).
/// It round-trips through Twilio as
/// "{clientGuid:N}:{channelExecutionId}" or
/// "{clientGuid:N}:{channelExecutionId}:seeds" / "{clientGuid:N}:{channelExecutionId}:test".
/// Built as a sealed-record hierarchy so callers can switch on Main/Seed/Test.
/// </summary>
public abstract record CorrelationId
{
    private const string SeedSegment = "seeds";

    private const string TestSegment = "test";

    public const string SeedSuffix = ":seeds";

    public const string TestSuffix = ":test";

    /// <summary>
    /// A private constructor means only the nested Main, Seed and Test records can derive from this
    /// type. A switch over those three covers every case.
    /// </summary>
    private CorrelationId(Guid clientId, int channelExecutionId)
    {
        ClientId = clientId;
        ChannelExecutionId = channelExecutionId;
    }

    public Guid ClientId { get; }

    public int ChannelExecutionId { get; }

    /// <summary>
    /// Builds a validated <see cref="CorrelationId.Main"/>. Returns a <see cref="BuildCorrelationIdResult.Failure"/>
    /// when the inputs cannot produce a well-formed correlation ID, so no caller can construct a malformed ID by accident.
    /// </summary>
    public static BuildCorrelationIdResult Build(Guid clientId, int channelExecutionId)
    {
        if (!IsValid(clientId, channelExecutionId))
        {
            return new BuildCorrelationIdResult.Failure();
        }
        return new BuildCorrelationIdResult.Success(new Main(clientId, channelExecutionId));
    }

    /// <summary>
    /// Builds a validated <see cref="CorrelationId.Seed"/> (the ":seeds" variant).
    /// </summary>
    public static BuildCorrelationIdResult BuildSeed(Guid clientId, int channelExecutionId)
    {
        if (!IsValid(clientId, channelExecutionId))
        {
            return new BuildCorrelationIdResult.Failure();
        }
        return new BuildCorrelationIdResult.Success(new Seed(clientId, channelExecutionId));
    }

    /// <summary>
    /// Builds a validated <see cref="CorrelationId.Test"/> (the ":test" variant).
    /// </summary>
    public static BuildCorrelationIdResult BuildTest(Guid clientId, int channelExecutionId)
    {
        if (!IsValid(clientId, channelExecutionId))
        {
            return new BuildCorrelationIdResult.Failure();
        }
        return new BuildCorrelationIdResult.Success(new Test(clientId, channelExecutionId));
    }

    /// <summary>
    /// Parses a wire ID into the correct variant. Returns Malformed for null,
    /// blank, too few/many tokens, a non-Guid or non-int clientId/channelExecutionId,
    /// or a suffix that is not exactly ":seeds" or ":test".
    /// </summary>
    public static ParseCorrelationIdResult Parse(string correlationId)
    {
        if (string.IsNullOrWhiteSpace(correlationId))
        {
            return new ParseCorrelationIdResult.Malformed();
        }

        var firstSplit = correlationId.Split(':');
        // Two tokens give Main and three give a suffixed variant. A Guid in "N" form contains no
        // colons, so splitting on ':' cannot cut the client ID apart.
        if (firstSplit.Length is < 2 or > 3)
        {
            return new ParseCorrelationIdResult.Malformed();
        }

        // Only the 32-hex-digit "N" form is accepted, matching what ToString writes. Hyphenated or
        // braced Guids are treated as malformed.
        if (!Guid.TryParseExact(firstSplit[0], "N", out var clientId))
        {
            return new ParseCorrelationIdResult.Malformed();
        }

        // Example: "<32 hex digits>:42" parses to Main with execution 42, and the same text ending
        // ":seeds" parses to Seed.
        if (!int.TryParse(firstSplit[1], out var channelExecutionId))
        {
            return new ParseCorrelationIdResult.Malformed();
        }

        if (firstSplit.Length == 2)
        {
            return new ParseCorrelationIdResult.Parsed(new Main(clientId, channelExecutionId));
        }

        // The match is ordinal and case-sensitive, so ":Seeds" or ":TEST" is malformed, as is an
        // empty third token such as a trailing ':'.
        return firstSplit[2] switch
        {
            SeedSegment => new ParseCorrelationIdResult.Parsed(new Seed(clientId, channelExecutionId)),
            TestSegment => new ParseCorrelationIdResult.Parsed(new Test(clientId, channelExecutionId)),
            _ => new ParseCorrelationIdResult.Malformed()
        };
    }

    /// <summary>
    /// The rule shared by all three Build methods: a non-empty client Guid and a strictly positive
    /// execution ID. For example, execution 0 or -1 yields Failure.
    /// </summary>
    private static bool IsValid(Guid clientId, int channelExecutionId)
    {
        return clientId != Guid.Empty && channelExecutionId > 0;
    }

    public sealed record Main : CorrelationId
    {
        internal Main(Guid clientId, int channelExecutionId) : base(clientId, channelExecutionId)
        {
        }

        /// <summary>
        /// The wire form read by Parse. For example, execution 42 gives "&lt;client Guid without
        /// hyphens&gt;:42".
        /// </summary>
        public override string ToString() => $"{ClientId:N}:{ChannelExecutionId}";
    }

    public sealed record Seed : CorrelationId
    {
        internal Seed(Guid clientId, int channelExecutionId) : base(clientId, channelExecutionId)
        {
        }

        /// <summary>
        /// Appends ":seeds", which Parse recognises as the third token "seeds".
        /// </summary>
        public override string ToString() => $"{ClientId:N}:{ChannelExecutionId}{SeedSuffix}";
    }

    public sealed record Test : CorrelationId
    {
        internal Test(Guid clientId, int channelExecutionId) : base(clientId, channelExecutionId)
        {
        }

        /// <summary>
        /// Appends ":test", which Parse recognises as the third token "test".
        /// </summary>
        public override string ToString() => $"{ClientId:N}:{ChannelExecutionId}{TestSuffix}";
    }
}
