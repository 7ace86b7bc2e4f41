/*
 * Pairs a message text with an InfoMessageLevel.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public class InfoMessage
    {
        public string Message { get; set; }
        public InfoMessageLevel Level { get; set; }
    }
}
