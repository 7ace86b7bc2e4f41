/*
 * Bundles an offer ID with the search arguments used to fetch its results.
 */
using PelneRex.Resonance.Process.WorkflowInteraction;
using System;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class OfferExecutionRefreshArgs
    {
        public Guid OfferID { get; set; }

        public OfferResultsSearchArgs OfferResultsSearchArgs { get; set; }
    }
}
