/*
 * Gives the four campaign actions fixed integer values, zero through three.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api;

public enum CampaignActionType
{
    Approve = 0,
    Launch = 1,
    Proof = 2,
    Change = 3
}
