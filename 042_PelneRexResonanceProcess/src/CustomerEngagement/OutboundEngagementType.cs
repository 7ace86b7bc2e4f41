/*
 * How an outbound engagement starts: on demand, on a schedule, or on an event.
 */
namespace PelneRex.Resonance.Process.CustomerEngagement;

public enum OutboundEngagementType
{
    OnDemand,
    Scheduled,
    OnEvent
}
