using PelneRex.Resonance.ClientJobs;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// What one poll of a client job returned: its updated summary, its results (when it completed or was
    /// canceled and has results), its log (when it failed), and the tag of the request it answers.
    /// </summary>
    public class ClientJobDetails
    {
        /// <summary>The job's summary as returned by the status call.</summary>
        public ClientJobSummary Summary { get; set; } = null!;

        /// <summary>The job's deserialized results; null when none were fetched.</summary>
        public IClientJobResults? Results { get; set; }

        /// <summary>The job's log text; fetched only when the job failed.</summary>
        public string? ClientJobLog { get; set; }

        /// <summary>The tag of the <see cref="ClientJobRequest"/> this answers; null when none.</summary>
        public string? Parameter { get; set; }
    }
}
