/*
 * Carries the dataflow, output and workflow IDs, an output name, and a dictionary of extra
 * metadata whose values are typed dynamic.
 */
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.Configuration;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public record OfferHistoryMeta
    {
        public OfferHistoryMeta()
        {
            // Metadata starts empty, so it is never null after construction unless a caller
            // assigns null.
            Metadata = new Dictionary<string, dynamic>();
        }

        public int DataflowID { get; set; }

        public int OutputID { get; set; }

        public int WorkflowID { get; set; }

        public string OutputName { get; set; }

        public Dictionary<string, dynamic> Metadata { get; set; }
    }
}
