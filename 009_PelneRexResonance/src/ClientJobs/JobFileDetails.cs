using System;

namespace PelneRex.Resonance.ClientJobs
{
    /// <summary>
    /// Identifies the item whose file a client job produces. Left empty when the job has no item.
    /// </summary>
    public class JobFileDetails
    {
        public Guid ID { get; set; }

        public string Name { get; set; }
    }
}
