using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// Declares a fixed, well-known GUID for every Twilio fulfillment state. Each
/// <see cref="ChannelFulfillmentState"/> sets <c>ID</c> to the matching GUID here.
/// The GUIDs here are fixed; changing them would orphan persisted state rows.
/// </summary>
public static class TwilioFulfillmentStateIds
{
    public static readonly Guid Queued = new Guid("22f02675-b1df-4c8a-8439-641877a853d5");
    public static readonly Guid Sent = new Guid("f5c569f3-d911-4fc5-8c9b-7f354b4f7614");
    public static readonly Guid Delivered = new Guid("d918ff69-c8cd-47f3-8a9a-74a5de98625f");
    public static readonly Guid Read = new Guid("3b2c9f47-6e1a-4d50-9a8b-2f7c4e6d1a93");
    public static readonly Guid Undelivered = new Guid("8189f115-aa05-40b5-a9bc-55585d8b546f");
    public static readonly Guid Failed = new Guid("d90cfba6-7326-4835-aecd-209dd050c4ef");
    public static readonly Guid Canceled = new Guid("7e4a1c08-9b3d-4f62-a15e-6c2d8b0f3e74");
    public static readonly Guid InvalidNumbers = new Guid("812da0f3-4bbd-4a8e-a8c7-ee23fd4c6eb6");
    public static readonly Guid MobileOriginated = new Guid("0b6ea6d7-3ce0-499f-b6fd-66ff8fc2ed45");
    public static readonly Guid Stop = new Guid("4ae1137f-38c1-4eec-90c3-942c87abf723");
    public static readonly Guid StopAll = new Guid("cc752e2a-0c03-48fa-8af5-f63ad0d03575");
    public static readonly Guid Unsubscribe = new Guid("a2fb0366-aca4-4f7c-b919-43fa4f4a7a3d");
    public static readonly Guid Cancel = new Guid("44cba375-cf7a-48de-9dde-158b74458eb5");
    public static readonly Guid End = new Guid("ecd67767-c07f-4351-99ab-dfdedebd2a1f");
    public static readonly Guid Quit = new Guid("5c6b517f-03fb-4c71-b1bc-e9d3aabafb61");
    public static readonly Guid OptOut = new Guid("2c24b656-7421-4d65-a3bd-8a0435708f4c");
    public static readonly Guid Revoke = new Guid("4be6fe17-cf89-4b02-b63b-7e387e1dbc5f");
    public static readonly Guid Start = new Guid("6732e3d5-55e5-4a35-98fa-5627779d71ed");
    public static readonly Guid Yes = new Guid("d252079c-c3f5-4f16-b912-05072d054d3d");
    public static readonly Guid Unstop = new Guid("1213c209-7d84-4c6a-874c-135cded9bc0b");
    public static readonly Guid Help = new Guid("e1564c67-151a-4664-bca7-8136b9defb8f");
    public static readonly Guid Info = new Guid("a447976c-1197-4d31-967f-ac634dd3d665");
    public static readonly Guid SurveyResponse = new Guid("9ea5e370-3f9b-442d-899e-9a7d6cf8ca65");

    /// <summary>
    /// Inbound keyword state NAMES → GUIDs.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, Guid> InboundStateIdsByName = new Dictionary<string, Guid>(StringComparer.Ordinal)
    {
        ["Stop"] = Stop,
        ["StopAll"] = StopAll,
        ["Unsubscribe"] = Unsubscribe,
        ["Cancel"] = Cancel,
        ["End"] = End,
        ["Revoke"] = Revoke,
        ["OptOut"] = OptOut,
        ["Quit"] = Quit,
        ["Start"] = Start,
        ["Yes"] = Yes,
        ["Unstop"] = Unstop,
        ["Help"] = Help,
        ["Info"] = Info,
        ["SurveyResponse"] = SurveyResponse,
        // Any inbound message also maps to the Mobile Originated state.
        ["Mobile Originated"] = MobileOriginated,
    };

    /// <summary>
    /// Must stay below InboundStateIdsByName. Static fields initialise in textual order, so an
    /// earlier position would read a null dictionary and the type initializer would throw.
    /// </summary>
    public static readonly IReadOnlyCollection<string> InboundStateNames = [.. InboundStateIdsByName.Keys];

    /// <summary>
    /// Outbound message-status state NAMES → GUIDs.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, Guid> OutboundStateIdsByName = new Dictionary<string, Guid>(StringComparer.Ordinal)
    {
        ["Queued"] = Queued,
        ["Sent"] = Sent,
        ["Delivered"] = Delivered,
        ["Undelivered"] = Undelivered,
        ["Failed"] = Failed,
        ["Canceled"] = Canceled,
        ["Read"] = Read,
        ["InvalidNumber"] = InvalidNumbers,
    };

    /// <summary>
    /// All SMS fulfillment-state NAMES → GUIDs — the outbound message-status states and the
    /// inbound keyword responses; an inbound entry wins over an outbound one of the same name.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, Guid> AllStateIdsByName = BuildAllStateIdsByName();

    /// <summary>
    /// Like AllStateIdsByName above it, this depends on the two maps being declared earlier in the
    /// file. Reordering the fields makes the type initializer fail.
    /// </summary>
    public static readonly IReadOnlyCollection<string> AllStateNames = [.. AllStateIdsByName.Keys];

    /// <summary>
    /// Outbound entries are copied first so that inbound ones overwrite any duplicate key. With the
    /// current keys no name appears in both maps, because "Cancel" and "Canceled" are distinct
    /// under ordinal comparison. The merged count is therefore 23, made of 8 outbound and 15
    /// inbound names.
    /// </summary>
    private static IReadOnlyDictionary<string, Guid> BuildAllStateIdsByName()
    {
        // Ordinal comparison is case-sensitive, so "stop" or "STOP" finds no entry. Callers must
        // pass the exact casing used here.
        var all = new Dictionary<string, Guid>(StringComparer.Ordinal);
        foreach (var kvp in OutboundStateIdsByName)
        {
            all[kvp.Key] = kvp.Value;
        }
        foreach (var kvp in InboundStateIdsByName)
        {
            all[kvp.Key] = kvp.Value;
        }
        return all;
    }
}
