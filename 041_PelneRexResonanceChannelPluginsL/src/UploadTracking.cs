/*
 * Record of one upload: its execution id, the time it was sent, distribution details, and whether
 * distribution has happened.
 */
namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    public class UploadTracking
    {
        public string? LiveRampNortaliaExecutionId { get; set; }
        public DateTime DateSent { get; set; }
        public DistributeSegmentDetail? Details { get; set; }
        public bool IsDistributed { get; set; }
    }
}
