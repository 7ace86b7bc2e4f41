/*
 * Kind of outbound activity: a message list, an offer, or an export.
 */
namespace PelneRex.Resonance.Process.CustomerEngagement;

public enum OutboundActivityType
{
    MessageList,
    Offer,
    Export
}
