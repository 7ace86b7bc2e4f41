using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// A job with its batches as the service reported them at one moment.
    /// </summary>
    public class JobMonitorshipResult
    {
        public JobInfo Job { get; set; }

        public IList<BatchInfo> MonitoredBatches { get; set; }
    }
}
