/*
 * Pairs a campaign ID with a channel execution object in one plain data holder.
 */
namespace PelneRex.Amazon.Shared.Pinpoint;

public class CampaignExecution
{
    public string CampaignID { get; set; }
    public PelneRex.Shared.DataModels.Client.ChannelExecution ChannelExecutionObject { get; set; } 
}
