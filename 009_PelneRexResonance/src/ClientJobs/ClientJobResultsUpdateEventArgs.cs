using System;

namespace PelneRex.Resonance.ClientJobs
{
    /// <summary>
    /// Raised by a client job when it has new results to show before it completes.
    /// </summary>
    public class ClientJobResultsUpdateEventArgs : EventArgs
    {
        public ClientJobResultsUpdateEventArgs(IClientJobResults results)
        {
            Results = results;
        }

        public IClientJobResults Results { get; }
    }
}
