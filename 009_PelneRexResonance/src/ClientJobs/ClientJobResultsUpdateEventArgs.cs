using System;

namespace PelneRex.Resonance.ClientJobs
{
    /// <summary>
    /// Raised by a client job when it has new results to show before it completes.
    /// </summary>
    public class ClientJobResultsUpdateEventArgs : EventArgs
    {
        public ClientJobResultsUpdateEventArgs(IClientJobResults results, bool isPartialResults = false)
        {
            Results = results;
            IsPartialResults = isPartialResults;
        }

        /// <summary>True while the job still runs (more results follow).</summary>
        public bool IsPartialResults { get; }

        public IClientJobResults Results { get; }
    }
}
