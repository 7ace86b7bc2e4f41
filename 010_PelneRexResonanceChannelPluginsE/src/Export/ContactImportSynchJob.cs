/*
 * Pairs an import ID and a sync ID with the channel execution number and channel ID they belong
 * to.
 */
namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    public class ContactImportSynchJob
    {
        public string? ImportId { get; set; }

        public string? SynchId { get; set; }

        public int ChannelExecutionId { get; set; }

        public Guid ChannelId { get; set; }
    }
}
