using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Shared.Seeds;

namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    public class BatchExportContactArgs
    {
        /// <summary>
        /// The file generator writes rows to Amazon Pinpoint files.
        /// </summary>
        public ExportFileGenerator FileGenerator { get; set; }

        /// <summary>
        /// The offer sampler is used while writing rows to Amazon Pinpoint files.
        /// </summary>
        public OfferDataSampler OfferSampler { get; set; }
        /// <summary>
        /// This is the channel execution this export batch belongs to.
        /// </summary>
        public int ChannelExecutionID { get; set; }
        public string ClientID { get; set; }
        /// <summary>
        /// These are the seed contacts carried along with the exported batch.
        /// </summary>
        public List<Seed> Seeds { get; set; }
    }
}
