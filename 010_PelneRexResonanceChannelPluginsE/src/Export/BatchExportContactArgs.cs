/*
 * Carries init-only inputs for exporting contacts in batches: an optional offer data sampler, the
 * maximum export batch size and an optional client ID.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    /// <summary>
    /// Batch export contact arguments
    /// </summary>
    internal class BatchExportContactArgs
    {
        public OfferDataSampler? OfferSampler { get; init; }

        public int MaxExportBatchSize { get; init; }

        public Guid? ClientID { get; init; }
    }
}
