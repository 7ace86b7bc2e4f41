/*
 * Holds a name and description, plus IsDocDBEnabled stored as a string rather than a bool.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public class PermissionInserts
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string IsDocDBEnabled { get; set; }
    }
}
