using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Misc
{
    /// <summary>
    /// Encapsulates the job to issue a warning or inform of an issue with a configured well known item.
    /// </summary>
    public class WarningBreakpointJob : ConfigurationJob
    {
        /// <summary>
        /// Executes the warning job; no action is taken.
        /// </summary>
        public override void Execute()
        {
        }
    }
}
