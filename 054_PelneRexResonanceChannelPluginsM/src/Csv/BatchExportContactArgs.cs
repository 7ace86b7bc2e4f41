/*
 * Arguments for a contact export: the shared batch export state plus an optional offer sampler.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

internal class BatchExportContactArgs : BatchExportBase
{
    public OfferDataSampler? OfferSampler { get; set; }
}
