/*
 * Describes an email send whose activities are exported; SendType is compared with the Campaign
 * and EmailDeployment constants to pick the export filter and fields.
 */
namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    public class EmailSendJob
    {
        public const string Campaign = "Campaign";

        public const string EmailDeployment = "EmailDeployment";

        public string? SendId { get; set; }

        public string? SendType { get; set; }

        public DateTime SendDate { get; set; }

        public int ChannelExecutionId { get; set; }
    }
}
