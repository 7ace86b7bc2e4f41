using PelneRex.Resonance.ClientJobs;
using System;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// A client job queued for polling (e.g. a widget's asynchronous refresh): the job's summary as last known,
    /// the page of results to fetch when it finishes, and a caller-chosen tag (such as "clusteredAudience")
    /// that travels with the job so the results go back to the same target.
    /// </summary>
    public class ClientJobRequest
    {
        public ClientJobRequest(ClientJobSummary summary)
        {
            this.Summary = summary ?? throw new ArgumentNullException(nameof(summary));
        }

        /// <summary>The job's summary when it was queued (its JobID identifies the job to poll).</summary>
        public ClientJobSummary Summary { get; set; }

        /// <summary>Page of results to fetch; results pages start at 1.</summary>
        public int PageNumber { get; set; } = 1;

        /// <summary>Caller's tag, handed back with the job's details; null when none.</summary>
        public string? Parameter { get; set; }
    }
}
