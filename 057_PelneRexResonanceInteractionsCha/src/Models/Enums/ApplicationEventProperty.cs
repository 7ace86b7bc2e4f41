/*
 * String names for two event properties: the event type and the correlation id.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Enums;

public static class ApplicationEventProperty
{
    public const string EventTypeProperty = "event-type";
    public const string CorrelationIdProperty = "correlation-id";
}
