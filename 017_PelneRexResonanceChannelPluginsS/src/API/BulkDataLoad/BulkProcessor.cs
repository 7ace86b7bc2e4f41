/*
 * Builds the Bulk API processor by choosing the default strategy for each job step: creation,
 * batch upload, termination and monitoring. The base class holds the trace flag and API version,
 * and every strategy receives both. Each factory call returns a fresh strategy instance, so no
 * state is shared between calls.
 */
using PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad.Strategies;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// The Bulk API (XML, version <see cref="BulkDataLoadProcessorBase.ApiVersion"/>) job processor.
    /// </summary>
    public class BulkProcessor : BulkDataLoadProcessorBase
    {
        public BulkProcessor(bool traceEnabled, string apiVersion)
            : base(traceEnabled, apiVersion)
        {
        }

        /// <summary>
        /// To change how one step behaves, replace only that step's override.
        /// </summary>
        protected override IJobCreatorStrategy GetJobCreatorStrategy() => new DefaultJobCreatorStrategy(TraceEnabled, ApiVersion);

        protected override IBatchCreatorStrategy GetBatchCreatorStrategy() => new DefaultBatchCreatorStrategy(TraceEnabled, ApiVersion);

        protected override IJobTerminatorStrategy GetJobTerminatorStrategy() => new DefaultJobTerminatorStrategy(TraceEnabled, ApiVersion);

        protected override IJobMonitorshipStrategy GetJobMonitorshipStrategy() => new DefaultJobMonitorshipStrategy(TraceEnabled, ApiVersion);
    }
}
