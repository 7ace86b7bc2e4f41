/*
 * Defines the fixed set of targets that a failed Event Hubs or checkpoint access can name. The
 * private constructor keeps every subtype nested here, so a switch over them sees all four, and
 * Describe gives each one its own phrase for a readiness message.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.EventHub;

/// <summary>
/// Names what was being touched when a failure happened, for operator-facing readiness messages.
/// </summary>
public abstract record EventHubAccessTarget
{
    private EventHubAccessTarget()
    {
    }

    public sealed record HubProperties(string HubName) : EventHubAccessTarget
    {
        public override string Describe() => "reading event hub '" + HubName + "'";
    }

    public sealed record Send(string HubName) : EventHubAccessTarget
    {
        public override string Describe() => "sending to event hub '" + HubName + "'";
    }

    public sealed record Receive(string HubName, string ConsumerGroup) : EventHubAccessTarget
    {
        public override string Describe() =>
            $"receiving from event hub '{HubName}' under consumer group '{ConsumerGroup}'";
    }

    public sealed record CheckpointContainer(Uri ContainerUri) : EventHubAccessTarget
    {
        /// <summary>
        /// Begins with 'to' rather than a verb, unlike the other three phrases.
        /// </summary>
        public override string Describe() => $"to checkpoint container '{ContainerUri}'";
    }

    public abstract string Describe();
}
