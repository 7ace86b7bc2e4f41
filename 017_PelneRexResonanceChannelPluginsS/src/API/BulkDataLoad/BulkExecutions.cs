using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// The batches of a job, as added or as last monitored.
    /// </summary>
    public class BulkExecutions : ReadOnlyCollection<BatchInfo>
    {
        public BulkExecutions(IList<BatchInfo> batches)
            : base(batches ?? new List<BatchInfo>())
        {
        }
    }
}
