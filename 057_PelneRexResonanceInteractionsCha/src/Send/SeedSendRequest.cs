/*
 * Carries the inputs for one seed send: client, execution and pass, seed groups, Twilio service
 * and test-mode settings, plus callbacks that supply unsubscribed numbers and turn seeds into SMS
 * send events.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using PelneRex.Resonance.Shared.Seeds;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

internal sealed record SeedSendRequest(
    Guid ClientId,
    int ChannelExecutionId,
    int Pass,
    IReadOnlyList<SeedGroup> SeedGroups,
    bool IsSeedTaskRequired,
    string MessagingServiceSid,
    bool UseTestMode,
    Func<IReadOnlySet<string>> GetUnsubscribeNumbers,
    Func<IReadOnlyList<Seed>, SendChannelContext, IReadOnlyList<SmsSendEvent>> BuildEvents);
