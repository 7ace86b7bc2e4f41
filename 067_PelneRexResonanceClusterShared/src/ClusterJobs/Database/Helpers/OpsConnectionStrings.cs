/*
 * Groups two settable connection strings into a record compared by value.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public record OpsConnectionStrings
    {
        public string InteractionConnection { get; set; }
        public string AuditConnection { get; set; }
    }
}
